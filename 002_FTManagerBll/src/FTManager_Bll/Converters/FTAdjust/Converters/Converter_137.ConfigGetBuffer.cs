using FTManager_Bll.FTAdjust;
using FTManager_Bll.Util;
using System;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_137 : IConverter
    {
        #region Properties


        #endregion 

        #region Get Buffer

        /// <summary>
        /// Writes the configuration block strictly in the order the device reads it. Each field's
        /// position comes only from how many bytes were written before it, so inserting, removing
        /// or reordering a field shifts every later field. Any exception thrown while building is
        /// passed on to the caller, and no partial buffer is returned.
        /// </summary>
        private ByteArray ConfigGetBuffer()
        {
            var buffer = new ByteArray();
            try
            {
                // The flag words are packed by their own helpers and written as whole words in the
                // slots shown.
                buffer.Add(EngineFlags_GetBuffer()); //WORD a

                // Injection
                buffer.Add(InjAngleTable_GetBuffer());                                           //INJ_ANGLE_TABLE
                // Each "/ step" turns a user value into integer steps. Convert.ToInt16(double)
                // rounds to the nearest integer, with ties going to the even one. This absorbs
                // float error: 0.3 / 0.1 evaluates to 2.9999999999999996 and is written as 3.
                // Results outside -32768..32767 throw OverflowException.
                buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));               //WORD           b
                buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));                           //WORD   c
                buffer.Add(IgnAngleTable_GetBuffer());                                           //ALLWORD d
                buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));                          //WORD   e

                // Wheel
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));                           //WORD          f
                // Unsigned like WheelType: values above 32767 are accepted here, where the signed
                // fields would throw.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));                          //WORD          g
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));                             //WORD   h
                buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));           //WORD           i
                // Thousandths scaling limits the usable input to roughly ±32.767 before Int16
                // overflows.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));                 //WORD           j
                buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));              //WORD           k
                buffer.Add(WheelGapTable_GetBuffer());                                           //GP_FALHA_TABLE

                //Flags
                buffer.Add(EditionModeFlags_GetBuffer());     //WORD

                //Sensors & Control
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));                     //WORD          m
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));                               //WORD          n
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));                             //WORD          o
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));                        //WORD          p
                // Signed tenths are written as they are, so a value of -2.5 becomes -25.
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));               //WORD          q 
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));                  //WORD          r
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));                  //WORD          s
                // The launch flags sit between the two-step values and the bank output numbers, so
                // moving them would misplace both neighbours.
                buffer.Add(LaunchControlFlags_GetBuffer());
                buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
                buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));

                // Firing Order
                for (int r = 0; r < Ajuste.Config.FiringOrder.Length; r++)      //WORD [12]  t
                    buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[r]));

                // Throttle Body                                                //WORD   u
                buffer.Add(ThrottleEtcFlags_GetBuffer());

                // Tenths scaling: 85.5 becomes 855. Percentages up to 100 fit easily, but anything
                // above 3276.7 overflows.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));   //WORD    v
                // These gains are written without scaling, so any fractional part is rounded away.
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));               //WORD w
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));               //WORD x
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));               //WORD y
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));               //WORD z
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));               //WORD aa
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));               //WORD ab
                buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));               //WORD ac
                // Burnout                                                 AD4
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));               //WORD  ad
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));               //WORD ae
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));               //WORD  af
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));               //WORD  ag
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));               //WORD   ah
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));               //WORD  ai
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));               //WORD  ak
                buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));               //WORD  al

                // Pedal                                                AD5
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));                //WORD  am
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));                //WORD  an
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));                //WORD  ao
                buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));                //WORD  ap

                //Idle Control AD6
                buffer.Add(IdleFlags_GetBuffer()); //WORD aq
                buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));                   //WORD ar
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));          //WORD as
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));         //WORD at
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));          //WORD au
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));          //WORD av

                //Fast Injection
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));   //WORD aw
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));  //WORD ax
                buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));     //WORD ay

                //StartUp AD7
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));           //WORD az
                buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));    //WORD ba

                //Injection AD8
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));   //WORD bb
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));   //WORD bc

                //Gear Detection
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));        //WORD bd

                //Auxout AD9
                buffer.Add(AuxOutFlags_GetBuffer());                                //WORD be

                //Eletro
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));        //WORD bf
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));        //WORD bg
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));      //WORD bh
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));        //WORD bi
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));        //WORD bj
                buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));      //WORD bk

                //Map limiter
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));      //WORD bl
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));      //WORD bm

                // Peak DropOut AD10
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));                 //BYTE bn
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));                 //BYTE bo

                // Cam bias and peak are also one byte each, so this group takes four bytes in
                // total.
                buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));                   //BYTE bp
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));                   //BYTE bq

                //Injection Trim
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001)); //WORD  bz
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001)); //WORD  ca

                // AC AD11
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS / 0.1)); //WORD  cb
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));      //WORD  cc
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));       //WORD  cd
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich / 0.1));             //WORD  ce
                buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));                    //WORD  cf

                // VTEC AD12
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM)); //WORD  cg
                buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));  //WORD  ch

                // Boost
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 / 0.1));     //WORD  ci       
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 / 0.1));   //WORD  cj
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));                //WORD  ck

                // Rev Limiter
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));        //WORD  cl
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));               //WORD  cm
                buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));       //WORD  cn

                //Nitro
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 / 0.1));     //WORD  co       
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 / 0.1));   //WORD  cp
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));                //WORD  cq
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));      //WORD cr

                //Burnout
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));           //WORD  cs
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));         //WORD  ct
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));     //WORD  cu
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));     //WORD  cv
                buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));       //WORD  cz

                //Safety AD13
                buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));           //WORD  cx
                buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));  //WORD  cy

                //Alertas
                buffer.Add(AlertasFlags_GetBuffer());                                //WORD  da

                // Idle
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));    //WORD db
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));          //WORD dc
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));                //WORD dd
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));      //WORD de

                // The idle PID gains are unscaled like the throttle gains, so fractional parts are
                // lost to rounding.
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));          //WORD df
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));          //WORD dg
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));          //WORD dh

                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));          //WORD di
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));                //WORD dj
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));          //WORD dk
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));            //WORD dl


                //Retry Idle Speed Control
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));       //WORD dm
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));          //WORD dn
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));                 //WORD do
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));            //WORD dp
                buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));        //WORD dq

                //Compensations
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));              //WORD dr
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));     //WORD ds
                buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));     //WORD dt
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));          //WORD du

                //Wheel AD15
                buffer.Add(WheelFlags_GetBuffer());                               //WORD dv 
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));      //WORD dw            
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));       //WORD dx
                // Tyre dimensions on this line and the ones below are written in tenths. For
                // example, 15.5 becomes 155.
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));        //WORD dy
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));           //WORD dz
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));   //WORD ea

                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));       //WORD eb            
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));        //WORD ec
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));         //WORD ed
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));            //WORD ee
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));    //WORD ef


                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));   //WORD eg          
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));    //WORD eh
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));   //WORD ei
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));    //WORD ej
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));   //WORD ek
                // The ratio is written in hundredths. For example, 3.73 becomes 373.
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio / 0.01));         //WORD el

                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));   //WORD em       
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));    //WORD en
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));       //WORD eo
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));   //WORD ep

                //Gear Control
                buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));    //WORD eq
                // The length of GearRPMDrop sets how many words are written. The expected count is
                // six, and the same length rule applies as for the firing order.
                for (int d = 0; d < Ajuste.Config.GearRPMDrop.Length; d++)      //WORD [6]  er..ev
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[d]));

                // Delays are written in hundredths. For example, 0.15 becomes 15, and the largest
                // value that fits is 327.67.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay / 0.01));           //WORD ew
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));         //WORD ex

                // Each gear ratio is written in hundredths. For example, 3.55 becomes 355.
                for (int s = 0; s < Ajuste.Config.GearSpeedRatio.Length; s++)   //WORD [6] ey..fd
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[s] / 0.01));

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));  //WORD fe
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));         //WORD ff
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));         //WORD fg

                // The gear ramps come from their own helper with no fixed word label. The size of
                // what it writes decides where the three-step fields land.
                buffer.Add(GearRamps_GetBuffer());                                     

                //Three Step
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));  //WORD fh
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));              //WORD fi
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));                     //WORD fj
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));          //WORD fk
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard / 0.1));     //WORD fl
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));        //WORD fm
                buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));        //WORD fn
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));         //WORD fo

                //Gear Detection
                for (int s = 0; s < Ajuste.Config.GearAnalogLevels.Length; s++)   //WORD [6] fp..fy
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[s] / 0.01));

                //Peak DropOut
                buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));          //BYTE fz
                buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));            //BYTE ga


                //Gear RPM Shift Alert
                for (int s = 0; s < Ajuste.Config.ShiftAlertOutRpmGear.Length; s++)   //WORD [6] gb..gg
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[s]));

                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));             //WORD gh

                //ProNitro
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));        //WORD gi

                //Closed Loop
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp / 0.1));        //WORD gj
                // Unlike the other gains, these closed-loop gains are written in tenths. For
                // example, 1.5 becomes 15.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP / 0.1));          //WORD gk
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI / 0.1));          //WORD gl
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD / 0.1));          //WORD gm
                // The cut target is written in thousandths. For example, 0.85 becomes 850.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget / 0.001)); //WORD gn

                // Fuel Flows
                double injAfactor = 1;
                double injBfactor = 1;
                // The decimal-count flag picks the scale per bank: 2 means hundredths (×100), 1
                // means tenths (×10), and any other value leaves the flow unscaled (×1). For
                // example, 45.67 with a count of 2 is written as 4567. With a count of 1 it is
                // written as 457, because Convert.ToInt16 rounds to the nearest integer.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2) injAfactor = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1) injAfactor = 10;
                // Bank B uses the same rule as bank A, read from its own flag, so the two banks
                // can use different decimal counts.
                if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2) injBfactor = 100; else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1) injBfactor = 10;


                // The factor must match the flag the device reads back. With a factor of 100, any
                // flow above 327.67 exceeds Int16 and Convert.ToInt16 throws OverflowException.
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * injAfactor));       //WORD go 
                buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * injBfactor));       //WORD gp

                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));       //WORD gq
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));         //WORD gr
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));         //WORD gs

                buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));       //WORD gt

                //Gear RPM Shift Alert
                // Gear 1 Axis 2
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));         //WORD gu
                // This array is expected to hold seven entries, one more than the six-element gear
                // arrays above. The layout depends on the length matching.
                for (int s = 0; s < Ajuste.Config.ShiftAlertRpmGear.Length; s++)   //WORD [7] gv..hb
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[s]));
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));       //WORD hc
                // This target is also written in thousandths, so 0.9 becomes 900.
                buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget / 0.001));          //WORD hd
                // Unsigned like the wheel type, so a negative sensor selection throws instead of
                // wrapping.
                buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));                      //WORD he
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));                  //WORD hf

                //ProNitro
                buffer.Add(ProNitroFlags_GetBuffer());                                          //WORD hg
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));            //WORD hh
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));           //WORD hi

                // Injection stage delays are written in hundredths. For example, 0.25 becomes 25,
                // and the expected length is six.
                for (int s = 0; s < Ajuste.Config.ProNitroInjStagesDelay.Length; s++)   // WORD[6] hj..ho
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[s] / 0.01));

                // Ignition stage delays use the same hundredths scaling and the same expected
                // length as the injection delays above.
                for (int s = 0; s < Ajuste.Config.ProNitroIgnStagesDelay.Length; s++)   // WORD[6] hp..hu
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[s] / 0.01));

                buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));     // WORD hv

                buffer.Add(AuxOutFlags2_GetBuffer());                                        // WORD hw   

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));          // WORD hx
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));        // WORD hy
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));       // WORD hz
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));                    // WORD ia
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));          // WORD ib
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));         // WORD ic
                buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));              // WORD id

                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));                      // WORD ie
                buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));                // WORD if

                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));         // WORD ig
                buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));         // WORD ih

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));         // WORD ii

                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));         // WORD ij
                buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));         // WORD ik

                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));         // WORD il
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));         // WORD im
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));         // WORD in

                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));         // WORD io
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));         // WORD ip

                // Return delays are also written in hundredths, with six entries expected.
                for (int s = 0; s < Ajuste.Config.ProNitroReturnDelay.Length; s++)   // WORD[6] iq..iv
                    buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[s] / 0.01));

                buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));         // WORD iw

                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));         // WORD ix
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));         // WORD iy
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));         // WORD iz
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));         // WORD ja

                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));         // WORD jb
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));         // WORD jc
                buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));         // WORD jd

                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));         // WORD je
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));         // WORD jf
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));         // WORD jg
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));         // WORD jh

                //Rev Limiter
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));         // WORD ji
                buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));         // WORD jj
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));         // WORD jk
                buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));         // WORD jl

                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));         // WORD jm
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));         // WORD jn
                buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));         // WORD jo
                buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));         // WORD jp

                //Two Step and D
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));          // WORD jq
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));         // WORD jr
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));         // WORD js
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));         // WORD jt

                //Injections
                buffer.Add(InjLambdaSensorsFlags_GetBuffer());                           // WORD ju

                //Gear Change
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));  // WORD jv
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01)); // WORD jw
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1)); // WORD jx
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));   // WORD jy

                //Wastegate
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001)); // WORD jz
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));    // WORD ka
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));  // WORD kb
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));  // WORD kc
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));  // WORD kd
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));      // WORD ke
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));  // WORD kf
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));  // WORD kg
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));  // WORD kh
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));  // WORD ki
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));               // WORD kj
                // The gains use thousandths like the pressures, so fractional gains keep three
                // decimal places.
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));            // WORD kk
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));            // WORD kl
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));            // WORD km
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press / 0.001));  // WORD kn
                buffer.Add(WstgtFlags_GetBuffer());                                         // WORD ko
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));      // WORD kp
                buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));      // WORD kq

                //Gear Control
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));           // WORD kr
                // Each of the three GearCtrl arrays is written in full before the next array
                // starts. They are grouped array by array, not gear by gear, with seven entries
                // expected in each.
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Duration.Length; x++)            // WORD [7] ks..kx
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[x]));
                // Only the ignition array is scaled to tenths. The duration and level arrays are
                // written as whole numbers.
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Ign.Length; x++)                 // WORD [7] ky..ld
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[x] / 0.1));
                for (int x = 0; x < Ajuste.Config.GearCtrl_Cut_Level.Length; x++)               // WORD [7] le..lj
                    buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[x]));

                // Gear Stage detection
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));            // WORD lk
                // The lock time is written in hundredths, while the forces on the next lines use
                // thousandths.
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));  // WORD ll
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));  // WORD lm
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));  // WORD ln

                buffer.Add(AuxOutFlags3_GetBuffer());                                        // WORD lo   

                // Two Step Launch
                buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay));           // WORD lp

                // Transbreak
                buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));    // WORD lq
                buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));        // WORD lr

                //Alert
                buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));        // WORD ls
                buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));        // WORD lt
            }
            catch (Exception ex) { throw ex; }

            // The buffer is returned only when every field was written.
            return buffer;

        }

        #endregion 
    }
}
