/*
 * Serializes the settings in Ajuste.Config into one flat ByteArray, appending value after value in
 * a fixed order, so each setting's byte position is set purely by where it is added. Fractional
 * settings become integers by dividing by a resolution step (0.1, 0.01 or 0.001) and passing the
 * result to Convert.ToInt16. Many counts, RPMs and gains go in unscaled. Grouped settings come
 * from the class's *_GetBuffer helpers, whose bytes are spliced in where they are called, and two
 * bit masks are packed inline from bool arrays. A value that does not fit its target integer type
 * makes Convert throw, and no buffer is returned.
 */
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
using System.Collections;
using System.Linq;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_164 : IConverter
    {
        /// <summary>
        /// The buffer has no tags or lengths, only position. Adding, removing or reordering any Add
        /// call shifts every later value. Any loop sized by an array's Length changes the total
        /// size when that array's length changes.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            // Bytes accumulate in call order and the buffer is handed back only at the end, so an
            // exception at any step leaves the caller with no partial result.
            ByteArray b = new ByteArray();

            //====================================================[150 firmware]
            b.Add(EngineFlags_GetBuffer());									//uint16_t
            // Each *_GetBuffer helper contributes a ready-made block of bytes at this exact point.
            // The trailing comment gives the layout the block is expected to occupy, here sixteen
            // 16-bit words.
            b.Add(InjAngleTable_GetBuffer());								//uint16_t[16]
            // Convert.ToInt16 rounds to the nearest integer, with ties going to the even one,
            // rather than truncating. For example, 12.34 / 0.01 evaluates to about 1233.9999 in
            // floating point and is written as 1234, where a plain cast would give 1233. With this
            // 0.01 step, inputs above 327.67 throw OverflowException.
            b.Add(Convert.ToInt16((Ajuste.Config.RotaryTimeSplit / 0.01)));	//uint16_t
            // Unscaled values are written as they are. For example, a HardCutRPM of 8500 goes in
            // as 8500, and anything outside -32768..32767 throws.
            b.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));				//uint16_t

            b.Add(IgnAngleTable_GetBuffer());								//uint16_t[16]
            b.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));				//uint16_t

            // This value goes through Convert.ToUInt16 instead of ToInt16, so its numeric value
            // must lie in 0..65535. A negative value throws rather than wrapping.
            b.Add(Convert.ToUInt16(Ajuste.Config.WheelType));				//enum
            b.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));				//uint16_t
            b.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));					//uint16_t
            // A 0.1 step keeps one decimal place: an angle of 6.5 becomes 65, and 6.57 becomes
            // 65.7, which rounds to 66.
            b.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));//uint16_t
            // A 0.001 step keeps three decimals: 1.5 becomes 1500. The largest value that fits is
            // 32.767, so this scale leaves much less headroom than the 0.1 fields.
            b.Add(Convert.ToInt16((Ajuste.Config.GapThreshold / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TeethOneAlignment / 0.1)));//uint16_t
            // The trailing comment expects 64 words for this block, the largest fixed-size block
            // in the sequence.
            b.Add(WheelGapTable_GetBuffer());								//uint16_t[64]
            b.Add(EditionModeFlags_GetBuffer());							//uint16_t
            // MaxPress uses the same 0.001 scaling, so 3.2 becomes 3200, and anything above 32.767
            // aborts the whole serialization.
            b.Add(Convert.ToInt16((Ajuste.Config.MaxPress / 0.001)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.MaxRPM)));					//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.StartRPM)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepCutRPM)));			//uint16_t
            // The two-step block mixes scales: the cut RPM on the line above is raw, while retard,
            // ignition degrees and enrichment are each divided by 0.1.
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepTPSRetard / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepIgnDeg / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepEnrich / 0.1)));	//uint16_t
            b.Add(LaunchControlFlags_GetBuffer());							//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.BankAOutNum)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.BankBOutNum)));			//uint16_t
            // Each firing-order entry becomes one word, in index order. Because the loop runs to
            // the array's Length, an array other than the six entries noted changes the block size
            // and moves every later field.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.FiringOrder[i])));		//uint16_t[6]
            b.Add(ThrottleEtcFlags_GetBuffer());							//uint16_t
            // With one decimal kept, an opening of 85.5 is written as 855.
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_MaxTpsOpen / 0.1)));	//uint16_t
            // The PID gains here are written without scaling. If they hold fractional values, the
            // fraction is rounded away by round-half-to-even: 2.5 becomes 2, 3.5 becomes 4, and
            // 2.6 becomes 3.
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_1_KP)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_1_KI)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_1_KD)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_Code)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_2_KP)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_2_KI)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ETC_2_KD)));				//uint16_t
            // The eight limit values that follow are written raw, in Max-then-Min order for each
            // of the four pairs. Swapping a pair's order changes which value lands in which slot.
            b.Add(Convert.ToInt16((Ajuste.Config.Borb1AMax)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Borb1AMin)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Borb1BMax)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Borb1BMin)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Borb2AMax)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Borb2AMin)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Borb2BMax)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Borb2BMin)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.PedalAMax)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.PedalAMin)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.PedalBMax)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.PedalBMin)));			    //uint16_t
            // The idle flag block sits between the pedal limits and the idle settings. Moving it
            // would shift both neighbouring groups.
            b.Add(IdleFlags_GetBuffer());								    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.MaxStep)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdlePWMFrequency)));	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleReactionLevel)));		//uint16_t
            // The signed conversion accepts negative results, so an IdleIgnMin of -5.0 becomes
            // -50, stored as a signed 16-bit value.
            b.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMax /0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleIgnMin /0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_0/0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.FastInjDeltaMaxTps_50/0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.FastInjColdPercent / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.StartUpIgnition / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.StartUpInjectionTpsMax /0.1)));//uint16_t

            // Dead times keep three decimals, so 1.25 becomes 1250. Values above 32.767 throw.
            b.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_A / 0.001)));  //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.InjDeadTime_B / 0.001)));  //uint16_t

            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOutRPM)));		//uint16_t
            // The aux-output flag block comes before the related temperature and fuel-compensation
            // values that follow it.
            b.Add(AuxOutFlags_GetBuffer());									//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_1 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_1 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_1 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.EletroHiTemp_2 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.EletroLoTemp_2 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.EletroFuelComp_2 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.MapOutputHi / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.MapOutputLo / 0.001)));	//uint16_t
            // Unlike the surrounding fields, these four values take one byte each. Convert.ToByte
            // accepts only 0..255, so 256 or -1 throws rather than wrapping. They also make the
            // total byte count differ from a multiple of the word count of the other fields.
            b.Add(Convert.ToByte((Ajuste.Config.WheelBias)));				//uint8_t
            b.Add(Convert.ToByte((Ajuste.Config.WheelPeak)));				//uint8_t
            b.Add(Convert.ToByte((Ajuste.Config.CamBias)));					//uint8_t
            b.Add(Convert.ToByte((Ajuste.Config.CamPeak)));					//uint8_t
            b.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_LoMap / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.InjCylTrim_HiMap / 0.001)));	//uint16_t
            // The AC group mixes one TPS value scaled by 0.1 with raw RPM values and a raw delay.
            // The enrichment value is scaled by 0.1 again.
            b.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAbaixoDe_RPM)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AC_DeligarAcimaDe_RPM)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AC_Enrich / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AC_Delay)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.VTEC_AcionarAbaixoDe_RPM)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.VTEC_AcionarAcimaDe_RPM)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_0 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost_TpsOut_100 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost_PWM)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepCutLag_RPM)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.CutOff_RPM)));				//uint16_t
            // CutOff_Delay keeps one decimal, while the CutOff_RPM above it is raw.
            b.Add(Convert.ToInt16((Ajuste.Config.CutOff_Delay / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_0 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro_TpsOut_100 / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro_PWM)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro_TempMin / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Burnout_CutRPM)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Burnout_LimitRPM)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Burnout_IgnDeg/ 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Burnout_Enrich / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Burnout_DisableRPM)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.SecureRPMLimit)));			//uint16_t
            // A 0.1 step here as elsewhere: an increment of 0.5 becomes 5.
            b.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));//uint16t
            // The alert flag block is placed between the boost increment and the idle position
            // settings.
            b.Add(AlertasFlags_GetBuffer());								//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdlePositionReference / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleLoadPosComp / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleLoadRPMComp)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleLoadAdvanceComp / 0.1)));//uint16_t
            // The idle PID gains are also written unscaled, unlike the traction-control gains
            // further down, which are divided by 0.001.
            b.Add(Convert.ToInt16((Ajuste.Config.IdlePID_KP)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdlePID_KI)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdlePID_KD)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleTargetAproachRate)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleRPMDeadBand)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleMaxDeltaTargetRpm)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleBoundaryCtrlRpm)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleStartUp / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleTemp / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleRPM)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleRPMRetry)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.AuxOutIdleEnrich / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleControlSpeed)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleEletro1LoadComp / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IdleEletro2LoadComp / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IgnSystemDelay /0.1)));	//uint16_t
            // The wheel flag block comes ahead of the front and rear wheel dimensions that follow.
            b.Add(WheelFlags_GetBuffer());									//uint16_t   
			// In each wheel group, teeth and width are raw, while height, rim and slick height are
			// divided by 0.1. For example, a rim of 17 becomes 170.
			b.Add(Convert.ToInt16((Ajuste.Config.WheelFrontTeeths)));     	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelFrontWidth)));     	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelFrontHeight /0.1)));     	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelFrontRim/0.1)));     	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelFrontSlickHeight / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelRearTeeths)));     	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelRearWidth)));     	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelRearHeight / 0.1)));     	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelRearRim/0.1)));     	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelRearSlickHeight / 0.1))); //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftTeeths)));     	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost1BladeQtde)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost1RPMDivider)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost2BladeQtde)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost2RPMDivider)));			//uint16_t
            // A ratio of 3.73 divided by 0.01 gives 373. Two decimals are kept, and ratios above
            // 327.67 throw.
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftRatio / 0.01)));     //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelWidth)));     	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelHeight / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelRim / 0.1)));   //uint16t
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftWheelSlickHeight / 0.1)));   //uint16t
            b.Add(Convert.ToInt16((Ajuste.Config.InputShaftTeeths)));     	    //uint16_t
            // One raw word is written per gear, sized by the array's Length, with twelve entries
            // noted.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.GearRPMDrop[i])));  		//uint16_t[12]
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeDelay / 0.01)));     //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearLaunchDelay / 0.01)));     //uint16_t
            // Each gear ratio keeps two decimals, so 2.97 becomes 297. The count follows the
            // array's Length, not GearQtde.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.GearSpeedRatio[i] / 0.01)));//uint16_t[12]
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeRetardTPS / 0.1)));  //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IgnMaxTiming / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IgnMinTiming / 0.1)));			//uint16_t
            // The gear ramp block is spliced in between the ignition timing limits and the
            // three-step settings.
            b.Add(GearRamps_GetBuffer());										//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStepStartPress / 0.001)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStepCutRPM)));			//uint16_t
            // GearQtde is only written as a value. None of the per-gear loops in this method uses
            // it to limit how many entries they emit.
            b.Add(Convert.ToInt16((Ajuste.Config.GearQtde)));					//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStepCutLag_RPM)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStepTPSRetard / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStepIgnDeg / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStepEnrich / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepStartVelocity)));		//uint16_t
            // Analog gear levels keep two decimals, so 2.5 becomes 250. Five entries are noted.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.GearAnalogLevels[i] / 0.01)));//uint16_t[5]
            // These two single bytes are separate from WheelPeak and CamPeak written earlier. Each
            // also must be in 0..255.
            b.Add(Convert.ToByte((Ajuste.Config.WheelPeakLo)));				//uint8_t
            b.Add(Convert.ToByte((Ajuste.Config.CamPeakLo)));					//uint8_t
            // This array is distinct from ShiftAlertRpmGear further down. Both are written raw
            // with twelve entries noted.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertOutRpmGear[i])));//uint16_t[12]
            // A first-gear time of 1.25 becomes 125 under the 0.01 step.
            b.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01)));   //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ProNitro_Stages)));			//uint16_t
            // The lambda closed-loop temperature and gains all keep one decimal, so a KP of 1.5
            // becomes 15. The cut target on the following lines keeps three decimals.
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_Temp /0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KP /0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KI/0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_KD/0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_CutTarget/ 0.001)));//uint16_t

            // Both multipliers start at 1 so that any DecQtty other than 1 or 2, including 0,
            // writes the flow with no decimals kept.
            double mult_a = 1;
            double mult_b = 1;
            // The decimal count comes from AuxOutFlags2, the same object later serialized by
            // AuxOutFlags2_GetBuffer. Within one buffer, the scaling applied here therefore
            // matches the flag sent alongside it.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                mult_a = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                mult_a = 10;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                mult_b = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                mult_b = 10;

            // This multiplies rather than divides. With two decimals, a flow of 123.45 becomes
            // 12345. With one decimal it becomes 1234.5, which rounds to 1234. With none it
            // becomes 123. Under ×100, flows above 327.67 throw.
            b.Add(Convert.ToInt16((Ajuste.Config.InjBankA_TotalFlow * mult_a)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.InjBankB_TotalFlow * mult_b)));//uint16_t

            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_LoopTime)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_RpmInf)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_RpmSup)));	//uint16_t
            // FuelType goes through the signed conversion, unlike WheelType and TwoStepSensor,
            // which use ToUInt16.
            b.Add(Convert.ToInt16(Ajuste.Config.FuelType));					    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertRPM)));				//uint16_t
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.ShiftAlertRpmGear[i])));	//uint16_t[12]
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_RangeDivider)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001)));	//uint16_t
            // The enum is sent through its numeric value and must be in 0..65535.
            b.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));				//enum
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepSensorValue)));			//uint16_t
            b.Add(ProNitroFlags_GetBuffer());									//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ProNitroTpsOnAbove/0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ProNitroTpsOffBelow /0.1)));	//uint16_t
            // Injection stage delays come first, then ignition stage delays. Both keep two
            // decimals, and each is expected to hold sixteen entries. The sizes follow each
            // array's Length.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01)));	//uint16_t[16]
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01)));	//uint16_t[16]
            b.Add(Convert.ToInt16((Ajuste.Config.IdlePositionReferenceHot / 0.1)));	//uint16_t
            // This is where the flag object that chose mult_a and mult_b above is itself written.
            b.Add(AuxOutFlags2_GetBuffer());										//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearRpmDropTimeout / 0.01)));		//uint16_t
            // For the time-based output, time and pulse are scaled by 0.01 and TPS by 0.1. RPM,
            // drive-shaft and speed thresholds are raw.
            b.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Time /0.01)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Pulse / 0.01)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_RPM)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_TPS / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_DriveShaft)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TimeBasedOutput_Speed)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.MapOutput_RPM)));					//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.MapOutput_TPS / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepPWM / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Boost2StepPWM / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeTpsEnrich / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepEnrich / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2StepRetard / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroRpmMin)));					//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroRpmMax)));					//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroRetRampTime / 0.01)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_Time / 0.01)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_Pulse / 0.01)));		//uint16_t
            // Return delays keep two decimals, so 0.35 becomes 35. Sixteen entries are noted.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)
                b.Add(Convert.ToInt16((Ajuste.Config.ProNitroReturnDelay[i] / 0.01)));		//uint16_t[16]
            b.Add(Convert.ToInt16((Ajuste.Config.CamSyncPosition / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageHeight / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageYawrate / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageRetard / 0.1)));	//uint16_t
            // Retard ramp and cut duration use the 0.01 step, while heights, yaw rates and retard
            // use 0.1.
            b.Add(Convert.ToInt16((Ajuste.Config.WheelieRetardStageRetRamp / 0.01)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelieCutStageHeight / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelieCutStageYawrate / 0.1)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WheelieCutStageDuration / 0.01)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroInjOffDelay / 0.01)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroInjOffRamp / 0.01)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroIgnOffDelay / 0.01)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroIgnOffRamp / 0.01)));			//uint16_t
            // The cut level and range values in this run are written raw.
            b.Add(Convert.ToInt16((Ajuste.Config.IgnitionMaxCutLevel)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.IgnitionMaxCutRange)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroInjStartDelay / 0.01)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.NitroIgnStartDelay / 0.01)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.CrankShaftRevLimiterRpmRange)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftRevLimiterRpmRange)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.DriveShaftSpdLimiterSpdRange)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.CrankShaftRevRetardRpmRange)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepLockTime / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepLockRpmMin)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepMaxCutLevel)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStepMaxCutRange)));				//uint16_t
            // The lambda-sensor flag block precedes the power-reduction timings.
            b.Add(InjLambdaSensorsFlags_GetBuffer());								//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_CutLevel)));//uint16_t
            // Pressure targets keep three decimals, so 1.8 becomes 1800. The 32.767 ceiling
            // applies to every Wstgt target and limit.
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_Single / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_MinTPS_Value / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_MinMAP_Value / 0.001)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Progout_MinTPS / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Off_Delay / 0.01)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_Burnout / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_TwoStep / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Target_ThreeStep / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Boostp_Increment / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Output_Freq)));				//uint16_t
            // These gains keep three decimals, so 0.25 becomes 250. A gain of 33 or more would
            // throw.
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_P_Gain/ 0.001)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_I_Gain/ 0.001)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_D_Gain/ 0.001)));				//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001)));	//uint16_t
            b.Add(WstgtFlags_GetBuffer());												//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Max_MapPress / 0.001)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_MinTps_Val / 0.1)));			//uint16_t
            // The three per-gear arrays are written whole, one after another: all durations, then
            // all ignition values, then all levels. They are not interleaved gear by gear.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)		//uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_Cut_Duration[i])));
            // Ignition values per gear keep one decimal. Only this middle array of the three is
            // scaled.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)				//uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_Cut_Ign[i] / 0.1)));
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)			//uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.GearCtrl_Cut_Level[i])));
            b.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Gain)));  			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01)));	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001)));//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001)));//uint16_t
            // The third aux-output flag block is followed by the launch delay, which keeps three
            // decimals.
            b.Add(AuxOutFlags3_GetBuffer());											    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Lauch_Delay / 0.001)));    	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TransbreakPulse_PWM / 0.1)));	    	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TransbreakPulse_FREQ)));	    	    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ALERT_EGT_HI_VAL / 0.1)));		    	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ALERT_EGT_LO_VAL / 0.1)));		        //uint16_t

            // Sixteen bits start cleared. Each bool sets the bit at its own index, so enabled
            // stages beyond the array's end stay 0. An array longer than 16 makes Set throw
            // ArgumentOutOfRangeException.
            BitArray bitProNitro = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bitProNitro.Set((i), Ajuste.Config.ProNitro_Stages_EN[i]);
            byte[] proNitroBytes = new byte[2];
            // BitArray.CopyTo packs bits 0–7 into the first byte, with bit 0 as its lowest bit,
            // and bits 8–15 into the second byte.
            bitProNitro.CopyTo(proNitroBytes, 0);										//uint16_t
            // Reversing the two bytes places the byte holding bits 8–15 first. For example, with
            // stages 0 and 9 enabled, CopyTo yields {0x01, 0x02}, and the buffer receives {0x02,
            // 0x01}, the word 0x0201 written high byte first.
            b.Add(proNitroBytes.Reverse().ToArray());

            b.Add(Convert.ToInt16((Ajuste.Config.Accelerometer_Gain / 0.01)));		    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GenPwmOut_MapMin_Val / 0.001)));		//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_Fast_Single / 0.001)));	//uint16_t
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)		//uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001)));
            b.Add(Convert.ToInt16((Ajuste.Config.FuelPump_Pulse_Time / 0.01)));	    	//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.RPMBasedOut_RPM_Value)));		        //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.WSTGT_Target_PreLaunch / 0.001)));	    //uint16_t
            b.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));	    			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.DiffCtrl_Speed_Max)));	    			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.LineLock_FREQ)));	    			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.CamSync_Teeth_Window)));	    			//uint16_t
            // The changer mask is packed the same way as the nitro stage mask: at most 16 entries,
            // with unset bits clear and the high byte written first.
            BitArray bitChanger = new BitArray(16, false);
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bitChanger.Set((i), Ajuste.Config.Adjust_Changer_EN[i]);
            byte[] changerBytes = new byte[2];
            bitChanger.CopyTo(changerBytes, 0);										//uint16_t
            b.Add(changerBytes.Reverse().ToArray());
            // Power-reduction durations, ignition values and cut levels are again written as three
            // consecutive whole arrays. Only the ignition array is scaled, by 0.1.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)		//uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Dur[i])));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)		//uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1)));
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)		//uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.GearChangeOut_PowerRed_Cut[i])));
            // Detect delays are written raw, one per gear.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)		        //uint16_t[12]
                b.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Delay[i])));
            b.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Speed_Value)));			    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Cut_Value)));			        //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.PitLimit_Etc_Max / 0.1)));			        //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Map_Average_Samples)));			        //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Map_DigFilter_FC)));			            //uint16_t
            // The Q factor keeps two decimals, so 0.71 becomes 71.
            b.Add(Convert.ToInt16((Ajuste.Config.Map_DigFilter_QFactor / 0.01)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Transbreak_Timeout_Value / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Transbreak_AddSafe_Attempts)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Transbreak_AddSafe_PWM / 0.1)));			//uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Eletro1_PWM_Freq)));			            //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1)));			    //uint16_t
            b.Add(AuxOutFlags4_GetBuffer());                                                //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Inj_Lambda_FastProt_Time)));               //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Speed_Wheel_Lock / 0.01)));                //uint16_t
            // The traction-control flag block leads the traction settings that follow, up to and
            // including its PID loop time.
            b.Add(TractionCtrlFlags_GetBuffer());                                           //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_RPM_Min)));                   //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Slip_Min / 0.1)));            //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Speed_Min)));                 //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Speed_Max)));                 //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_GearChange_Lock / 0.1)));     //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ValidLaunch_Lock / 0.1)));    //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Tables_Qtty)));               //uint16_t
            // Unlike the other loops, this one runs to a fixed Config constant, so the block size
            // never depends on the array. TractionCtrl_Analog_Levels must hold at least that many
            // entries or indexing throws, and any extra entries are ignored. Levels keep three
            // decimals.
            for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)          //uint16_t[6]
                b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Analog_Levels[i] / 0.001)));
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Reaction_Level)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1)));       //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ActMax_Cut)));                //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1)));          //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Max_ETC / 0.1)));                  //uint16_t
            // Eight generic-output blocks are written in index order 1 to 8. Each call receives
            // one output's settings object.
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));                  //uint16_t
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));                  //uint16_t
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));                  //uint16_t
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));                  //uint16_t
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));                  //uint16_t
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));                  //uint16_t
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));                  //uint16_t
            b.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));                  //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1)));      //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1)));       //uint16_t
            // These PID gains keep three decimals, so 0.05 becomes 50, unlike the raw ETC and idle
            // gains earlier.
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Cut_P / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Cut_I / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Cut_D / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Ret_P / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Ret_I / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_Ret_D / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ETC_P / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ETC_I / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_ETC_D / 0.001)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TractionCtrl_PID_Loop_Time)));             //uint16_t
            // The lock time keeps one decimal, while the minimum RPM is raw.
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStep_LockTime / 0.1)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.ThreeStep_LockRPM_Min)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Ret_Level)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Ret_Range)));             //uint16_t
            // The retard limit keeps one decimal, while the level and range above it are raw.
            b.Add(Convert.ToInt16((Ajuste.Config.TwoStep_Ret_Limit / 0.1)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearDetect_Analog_Window / 0.001)));             //uint16_t

            //====================================================[151 firmware]
            b.Add(Convert.ToInt16((Ajuste.Config.FlexFuel_Safe_Mixture / 0.1)));            //uint16_t

            //====================================================[152 firmware]
            b.Add(Convert.ToInt16((Ajuste.Config.Flow_Pump_A_K)));                          //uint16_t
            // The pump and return constants are written raw, in the order pump A, pump B, return
            // A, return B.
            b.Add(Convert.ToInt16((Ajuste.Config.Flow_Pump_B_K)));                          //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Flow_Return_A_K)));                        //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Flow_Return_B_K)));                        //uint16_t

            // The eight mechanical fuel stage blocks follow in stage order. Each helper gets a
            // single stage's settings.
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));
            b.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));

            // Dead zones use a 0.1 step, and the last-gear timeout uses 0.01.
            b.Add(Convert.ToInt16((Ajuste.Config.InjFast_TPS_DeadZone / 0.1)));            //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.InjDecay_TPS_DeadZone / 0.1)));           //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01))); //uint16_t

            // This second nitro group repeats the scaling pattern of the first: TPS points,
            // two-step PWM, enrichment, retard and temperature by 0.1, PWM and RPM limits raw, and
            // all delays and ramps by 0.01.
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_TpsOut_0 / 0.1)));               //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_TpsOut_100 / 0.1)));             //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_PWM)));                          //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_Temp_Min / 0.1)));               //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_2stepPWM / 0.1)));               //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_2stepEnrich / 0.1)));            //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_2stepRetard / 0.1)));            //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_RpmMin)));                       //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_RpmMax)));                       //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_RetRampTime / 0.01)));           //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_InjOffDelay / 0.01)));           //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_InjOffRamp / 0.01)));            //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_IgnOffDelay / 0.01)));           //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_IgnOffRamp / 0.01)));            //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_InjStartDelay / 0.01)));         //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Nitro2_IgnStartDelay / 0.01)));         //uint16_t
            // Launch block time keeps two decimals.
            b.Add(Convert.ToInt16((Ajuste.Config.GearController_Launch_Block / 0.01)));  //uint16_t

            // The four valve-timing blocks run intake 1, exhaust 1, intake 2, exhaust 2. Each is
            // noted as three words.
            b.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));                          //uint16_t[3]
            b.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));                          //uint16_t[3]
            b.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));                          //uint16_t[3]
            b.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));                          //uint16_t[3]

            // Both tooth counts are raw. The engine-side count comes first.
            b.Add(Convert.ToInt16((Ajuste.Config.FlyWheelRPM_Eng_Teeth)));               //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.FlyWheelRPM_Main_Teeth)));              //uint16_t

            // The opening keeps one decimal, while the timeout is raw.
            b.Add(Convert.ToInt16((Ajuste.Config.Blip_ETC_Opening /0.1)));               //uint16_t
            b.Add(Convert.ToInt16((Ajuste.Config.Blip_Timeout)));                        //uint16_t

            // The cam-sync teeth table is passed in explicitly and noted as sixteen words.
            b.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));         //uint16_t[16]

            // The tolerance keeps one decimal, so 2.5 becomes 25.
            b.Add(Convert.ToInt16((Ajuste.Config.CamSync_Teeth_Tolerance /0.1)));        //uint16_t

            // The four cam-sensor blocks use the same intake/exhaust, bank 1/bank 2 order as the
            // valve-timing blocks. Each is noted as two words.
            b.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));                //uint16_t[2]
            b.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));                //uint16_t[2]
            b.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));                //uint16_t[2]
            b.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));                //uint16_t[2]

            // The caller receives every appended byte in sequence. Its length is the sum of all
            // fixed fields, all helper blocks and all array-sized loops.
            return b;
        }
    }
}
