using System;
using System.Collections.Generic;
using System.Linq;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_177 : IConverter
	{
		/// <summary>
		/// Builds the whole configuration block in one fixed order. The device reads fields by
		/// position, so adding, removing or moving any Add call shifts every later field. Field
		/// widths matter too: most values go in as Int16, a few as UInt16 or single bytes, and
		/// changing a conversion changes the size of the block.
		/// </summary>
		private ByteArray ConfigGetBuffer()
		{
            ByteArray buffer = new ByteArray();

            // The block starts with the engine flags. This method writes no count, tag or
            // checksum, so each field is known only by its position.
            buffer.Add(EngineFlags_GetBuffer());
            // The table helpers return their own byte runs. Whatever size InjAngleTable_GetBuffer
            // returns decides where RotaryTimeSplit lands.
            buffer.Add(InjAngleTable_GetBuffer());                      //	Injection
            // Scaled fields are sent as whole counts of their step: value / step, rounded by
            // Convert to the nearest integer, with ties going to the even one. For example 1.23 /
            // 0.01 gives 123. Convert throws OverflowException when the scaled result falls
            // outside -32768..32767, so at step 0.01 the stored value must stay within about
            // ±327.67.
            buffer.Add(Convert.ToInt16(Ajuste.Config.RotaryTimeSplit / 0.01));
            // RPM values go out unscaled, one count per RPM, so the signed field caps them at
            // 32767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.HardCutRPM));
            buffer.Add(IgnAngleTable_GetBuffer());                      //	Ignition
            buffer.Add(Convert.ToInt16(Ajuste.Config.NoCilindros));

            // Sent as UInt16 rather than Int16, so it accepts values from 0 to 65535, and a
            // negative value throws instead of being written.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelType));
            // Like WheelType, the tooth count goes out unsigned, so a negative count throws.
            // GapTeeth on the next line is signed.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.WheelTeeth));                    //	Sensors
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapTeeth));
            // Dividing by a step is not exact in binary floating point: 0.3 / 0.1 gives
            // 2.9999999999999996. Convert rounds that to 3, whereas a cast to short would truncate
            // it to 2, so swapping Convert for a cast would push such values down one step. At a
            // 0.1 step the Int16 range covers about ±3276.7.
            buffer.Add(Convert.ToInt16(Ajuste.Config.AdditionalToothAngle / 0.1));
            // At step 0.001 the Int16 range only covers about ±32.767, so a larger value makes the
            // whole serialization throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GapThreshold / 0.001));
            // Alignment angles use a 0.1 step, so 12.5 goes out as 125.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TeethOneAlignment / 0.1));
            buffer.Add(WheelGapTable_GetBuffer());
            buffer.Add(EditionModeFlags_GetBuffer());

            // Pressure is sent in steps of 0.001, so 2.5 is written as 2500. Values above 32.767
            // overflow Int16 and throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxPress / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxRPM));                               //	Limits
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartRPM));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutRPM));
            // TPS percentages use a 0.1 step, so 35.5 goes out as 355.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepTPSRetard / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepIgnDeg / 0.1));                  //	2 step
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepEnrich / 0.1));
            buffer.Add(LaunchControlFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankAOutNum));
            buffer.Add(Convert.ToInt16(Ajuste.Config.BankBOutNum));                          //	Gasoline Port Division
            // Writes one Int16 for every entry the array holds, with no fixed count here. The
            // array length must therefore match what the device expects, or every later field is
            // shifted.
            for (int i = 0; i < Ajuste.Config.FiringOrder.Length; i++)                       //	to allow more cylinders
                buffer.Add(Convert.ToInt16(Ajuste.Config.FiringOrder[i]));
            buffer.Add(ThrottleEtcFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_MaxTpsOpen / 0.1));
            // These PID gains are converted without a step. If a property holds a fraction,
            // Convert rounds it to a whole number before sending, so 2.4 goes out as 2. The
            // reverse-action set below uses the same format.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KP));                             //	PID 1  
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KI));                             //	direct action 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_1_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_Code));
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KP));                             //  PID 2  
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KI));                             //	reverse action 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ETC_2_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1AMin));                            //	ETC 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMax));                            //	Throttle 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb1BMin));                            //	Params
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2AMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.Borb2BMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalAMin));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMax));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PedalBMin));
            buffer.Add(IdleFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.MaxStep));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePWMFrequency));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleReactionLevel));
            // These ignition limits are signed at a 0.1 step, so a minimum of -5.0 goes out as
            // -50. The maximum is written before the minimum.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMax / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleIgnMin / 0.1));                     
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_0 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjDeltaMaxTps_50 / 0.1));          //	Fast injection
            buffer.Add(Convert.ToInt16(Ajuste.Config.FastInjColdPercent / 0.1));

            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpIgnition / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.StartUpInjectionTpsMax / 0.1));
            // Dead times use a 0.001 step, so 1.25 becomes 1250, and anything beyond about ±32.767
            // throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_A / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDeadTime_B / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOutRPM));
            buffer.Add(AuxOutFlags_GetBuffer());

            // Temperatures use a 0.1 step in a signed field, so negative values are fine: 95.5
            // becomes 955 and -10.5 becomes -105.
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_1 / 0.1));                  //  electric
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_1 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroHiTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroLoTemp_2 / 0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.EletroFuelComp_2 / 0.1));

            // At a 0.001 step, the output pressures are limited to about ±32.767, the same range
            // as MaxPress.
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputHi / 0.001));
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutputLo / 0.001));                   
            // These four go in as single bytes, so each value must be between 0 and 255 or Convert
            // throws. Changing them to Int16 would add one byte per field and shift everything
            // after.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeak));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamBias));
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeak));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_LoMap / 0.001));              //	Fuel partialisation per cylinder 
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjCylTrim_HiMap / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_TPS/0.1));	      //Deligar tps	2012-10-26
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAbaixoDe_RPM));	      //Deligar Rpm min
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_DeligarAcimaDe_RPM));	      //Deligar rpm máx
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Enrich/0.1));	              //enrich
            buffer.Add(Convert.ToInt16(Ajuste.Config.AC_Delay));	              //delay

            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAbaixoDe_RPM));	      //VTEC on blow RPM	2012-11-08
            buffer.Add(Convert.ToInt16(Ajuste.Config.VTEC_AcionarAcimaDe_RPM));	      //VTEC on above RPM

            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_0 /0.1));	      //BOOST min tps 0%	2012-12-20
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_TpsOut_100 /0.1));	      //BOOST min tps 100%
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost_PWM));             //BOOST pwm frequency

            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepCutLag_RPM));	      //2STEP lag rpm max 2013-01-23
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_RPM));                    //Cut-off RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.CutOff_Delay / 0.1));            //Cutoff delay

            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_0 /0.1));	      //NITRO min tps 0%	2013-03-01
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TpsOut_100 /0.1));	      	//nitro min tps 100%
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_PWM));	                      //nitro pwm 2013-01-23
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro_TempMin / 0.1));           //nitro min temp	2013-04-02

            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_CutRPM));	              //burnout rev cut RPM		2013-04-27
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_LimitRPM));	              //burnout rev limiter rpm
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_IgnDeg / 0.1));         	  //burnout rev ign adjust
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_Enrich / 0.1));          	  //burn out enrich factor
            buffer.Add(Convert.ToInt16(Ajuste.Config.Burnout_DisableRPM));	              //burnout disable after

            buffer.Add(Convert.ToInt16(Ajuste.Config.SecureRPMLimit));	              //secure RPM	2013-07-20

            buffer.Add(Convert.ToInt16(Ajuste.Config.BOOST_IncreaseButtonValue / 0.1));   //boost increase button value in TPS %	2014-02-05
            
            // Flag groups are packed by their own helper methods. Their byte size and position
            // must stay where the device expects them.
            buffer.Add(AlertasFlags_GetBuffer());                                         //alertas etc  2014-08-26

            // Throttle reference positions use a 0.1 step, the same as the startup positions
            // written later for the ETC.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReference / 0.1));			//IDLE Pos ref cold	2016-01-04
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadPosComp / 0.1));			//IDLE load comp
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadRPMComp));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleLoadAdvanceComp / 0.1));
            // The idle PID gains use the same unscaled format as the ETC gains. Any fractional
            // part is rounded away, and only whole values in -32768..32767 fit.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KP));				//IDLE PID
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KI));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePID_KD));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleTargetAproachRate));			//IDLE accel down percent at 0 rpm delta
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleRPMDeadBand));			//IDLE rpm dead band
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleMaxDeltaTargetRpm));			//IDLE max delta rpm
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleBoundaryCtrlRpm));			//IDLE Boundary rpm for control
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleStartUp / 0.1));			//startup coll tempereture for idle control
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleTemp / 0.1));			//idle control clear on engine tempereture
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPM));			//idle control engaged on rpm
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleRPMRetry));			//idle control retry on rpm
            buffer.Add(Convert.ToInt16(Ajuste.Config.AuxOutIdleEnrich / 0.1));			//idle control enrichment
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleControlSpeed));			//Idle Control, car speed in km/h to allow idle control
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro1LoadComp / 0.1));		//idle control comp electro fan 1
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdleEletro2LoadComp / 0.1));		//idle control comp electro fan 2

            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnSystemDelay / 0.1));			//ignition system compensation
            buffer.Add(WheelFlags_GetBuffer());								//wheel flags
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontTeeths));			        //Front Wheel Teeths
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontWidth));				//front wheel width
            // Height, rim and slick height use a 0.1 step, while the tooth count and width on the
            // lines before go out unscaled. A fractional width is therefore rounded to a whole
            // number, and a fractional height is not.
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontHeight / 0.1));			//front wheel height
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontRim / 0.1));			//front wheel rim
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelFrontSlickHeight / 0.1));			//front wheel slick height
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearTeeths));			        //Rear Wheel Teeths
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearWidth));				//rear wheel width
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearHeight / 0.1));			//rear wheel height
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearRim / 0.1));			        //rear wheel rim
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelRearSlickHeight / 0.1));			//rear wheel slick height
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftTeeths));			        //espinha perfilada dentes
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1BladeQtde));			        //compressor pás número
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost1RPMDivider));			        //compressor reducao
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2BladeQtde));			        //compressor pás número
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2RPMDivider));			        //compressor reducao
            // The ratio uses a 0.01 step, so 3.73 becomes 373, and a third decimal is rounded
            // away.
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRatio/0.01));			//espinha perfilada relação
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelWidth));                           //drive shaft wheel width
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelHeight / 0.1));                    //drive shaft height
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelRim / 0.1));			//drive shaft wheel rim
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftWheelSlickHeight / 0.1));               //drive shaft wheel slick height
            buffer.Add(Convert.ToInt16(Ajuste.Config.InputShaftTeeths));			        //eixo de entrada dentes
            // The number of drop entries written is the array length, so resizing the array
            // changes the offsets of every later field.
            for (int i = 0; i < Ajuste.Config.GearRPMDrop.Length; i++)                                 //Gear RPM drop
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearRPMDrop[i]));			        //RPM Drop array 2014-07-17
            // Percentages at a 0.01 step can only reach about ±327.67, and 12.5 goes out as 1250.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeDelay/0.01));			//gear change delay percent
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearLaunchDelay / 0.01));			//gear launch delay percent
            // Each ratio is scaled by 0.01, so 3.45 becomes 345. Entries above 327.67 overflow
            // Int16 and throw.
            for (int i = 0; i < Ajuste.Config.GearSpeedRatio.Length; i++)                              //Gear Speed Ratio
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearSpeedRatio[i]/0.01));			//Gear speed ratio array 2014-07-25
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeRetardTPS / 0.1));	                //retard disable on tps
            // Timing limits use the same signed 0.1 step, so a minimum timing of -10.0 is sent as
            // -100.
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMaxTiming / 0.1));			//ignition max timing
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnMinTiming / 0.1));			//ignition min timing

            buffer.Add(GearRamps_GetBuffer());									//gear controller on TPS groups	

            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepStartPress / 0.001));	      	 // three step start map pressure
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutRPM));		                 // three step start cut rpm
            // This count goes out as a plain field, and no loop in this method uses it. The gear
            // arrays are written by their own lengths, so a GearQtde of 4 does not shorten a
            // GearRPMDrop array of 6 entries.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearQtde));			                 // number of gears applicable on gear controller
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepCutLag_RPM));                          // three step start cut lag
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepTPSRetard/0.1));							//startup ignition retard at launch
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepIgnDeg / 0.1));								//ignition startup control
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStepEnrich / 0.1));								//startup inject enriching
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepStartVelocity));		        //2 step launch control start speed	

            // Each analog level is scaled by 0.01 and written once per array element. The number
            // of entries sets the offset of the two single-byte fields that follow.
            for (int i = 0; i < Ajuste.Config.GearAnalogLevels.Length; i++)                            //Gear analog level
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearAnalogLevels[i] / 0.01));                 //analog maximum levels
            // Sent as single bytes, so these values must be between 0 and 255.
            buffer.Add(Convert.ToByte(Ajuste.Config.WheelPeakLo));                                //wheel max speed limit starting point 2015-09-23
            buffer.Add(Convert.ToByte(Ajuste.Config.CamPeakLo));                                  //cam max speed limit starting point 2015-09-23
            // One RPM threshold is written per array element, unscaled. The array length moves the
            // first-gear timeout and everything after it.
            for (int i = 0; i < Ajuste.Config.ShiftAlertOutRpmGear.Length; i++)                        //Gear RPM shift alert out
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutRpmGear[i]));                 //RPM trash hold for shift alert out 2015-09-11
            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertOutFirstGearTime / 0.01));                 //Gear 1st gear trigger timeout for shift alert out 2015-09-11
            // The stage count is a separate field. The stage delay arrays and the 16-bit enable
            // field further on are sized by their arrays and by the fixed 16 bits, not by this
            // value.
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitro_Stages));                                           //**PRO NITRO NUMBER OF STAGES 2015-09-20
            // The lambda loop gains use a 0.1 step. The wastegate and traction control gains use
            // 0.001, and the ETC and idle gains go out unscaled. Copying a line between these
            // groups changes the scale by a factor of 10 to 1000. For example, a KP of 1.5 is sent
            // as 15 here but as 1500 at a 0.001 step.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_Temp/0.1));                                 //**Lambda Loop Engine temperature for control loop 2015-10-01
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KP/0.1));                                   //**Lambda Loop PID parameters 2015-10-01
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KI/0.1));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_KD/0.1));
            // The cutoff threshold uses a 0.001 step, unlike the 0.1 gains just above it, so 0.05
            // becomes 50.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_CutTarget/0.001));                          //**Lambda Loop Cutoff Threshold
            // The two bank flow totals are scaled by a factor that depends on how many decimals
            // each bank uses, not by a fixed step. Decimal count 2 multiplies by 100, count 1
            // multiplies by 10, and any other value leaves the flow unscaled.
            double TempFactor_PosA = 1;
            double TempFactor_PosB = 1;
            if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 2)
                TempFactor_PosA = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty == 1)
                TempFactor_PosA = 10;
            // Bank B's factor is chosen on its own, so the two banks can use different scales
            // within the same block.
            if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 2)
                TempFactor_PosB = 100;
            else if (Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty == 1)
                TempFactor_PosB = 10;
            // With a decimal count of 2, a flow of 123.45 is written as 12345. The same flow with
            // a count of 1 becomes 1234, because 1234.5 rounds to the even neighbour. Scaled
            // values above 32767 throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankA_TotalFlow * TempFactor_PosA));
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjBankB_TotalFlow * TempFactor_PosB));

            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_LoopTime));                                   //**Lambda Loop PID Loop Time
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmInf));                                     //**rpm inf for last PID loop
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RpmSup));                                     //**rpm sup for last PID loop

            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelType));                         //fuel type

            buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRPM));                        //2015-10-21 SHIFT ALERT MAX RPM
            // The per-gear RPM list follows the single maximum and is sized only by its array. It
            // is written independently of ShiftAlertOutRpmGear above.
            for (int i = 0; i < Ajuste.Config.ShiftAlertRpmGear.Length; i++)                           //2015-10-21 SHIFT ALERT RPM PER GEAR
                buffer.Add(Convert.ToInt16(Ajuste.Config.ShiftAlertRpmGear[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_RangeDivider));                       //Lambda closed loop range divider
            // This TPS threshold uses a 0.001 step, while most TPS values in the block use 0.1. So
            // 1.5 becomes 1500 here but 15 in the other TPS fields.
            buffer.Add(Convert.ToInt16(Ajuste.Config.LambdaClosedLoop_TpsIdleTarget/0.001));                //tps idle threshold for closed loop activation
            // The sensor ID is sent unsigned, so a negative value throws.
            buffer.Add(Convert.ToUInt16(Ajuste.Config.TwoStepSensor));                    //Two Step sensor ID
            // Unlike the sensor ID before it, this value is signed, so negative values are
            // accepted down to -32768.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepSensorValue));                       //Two Step Launch sensor value
            buffer.Add(ProNitroFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOnAbove / 0.1));                //ProNitro TPS on above value
            buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroTpsOffBelow / 0.1));                //ProNitro TPS off below value
            // The injection delays are written in full before the ignition delays, each at a 0.01
            // step. The two arrays may differ in length, but each length moves everything after
            // it.
            for (int i = 0; i < Ajuste.Config.ProNitroInjStagesDelay.Length; i++)                //PRO NITRO INJECTION STAGES DELAYS
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroInjStagesDelay[i] / 0.01));
            for (int i = 0; i < Ajuste.Config.ProNitroIgnStagesDelay.Length; i++)                //PRO NITRO IGNITION STAGES DELAYS
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroIgnStagesDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.IdlePositionReferenceHot / 0.1));           //Idle Table 2 Ref Hot

            // The decimal counts that chose the bank flow scale earlier live in AuxOutFlags2. So
            // the two flow totals are written before the flags that record their scale, and a
            // reader has to look ahead to this group to interpret them.
            buffer.Add(AuxOutFlags2_GetBuffer());								 //Idle Table 2 Flags

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearRpmDropTimeout / 0.01));                                //Gear Controller RPM Drop timeout
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Time / 0.01));                              //Time Based Output delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Pulse / 0.01));                             //Time Based Output pulse
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_RPM));                                      //Time Based Output RPM limit
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_TPS / 0.1));                                //Time Based Output TPS limit
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_DriveShaft));                               //Time Based Output Drive Shaft 2016-06-29
            buffer.Add(Convert.ToInt16(Ajuste.Config.TimeBasedOutput_Speed));                                    //Time Based Output Speed 2016-06-29
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_RPM));                                            //Map Based Output RPM limit 2016-07-07
            buffer.Add(Convert.ToInt16(Ajuste.Config.MapOutput_TPS / 0.1));                                      //Map Based Output TPS limit 2016-07-07
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepPWM / 0.1));                                      //Nitro 2-step boost PWM 2016-07-07
            buffer.Add(Convert.ToInt16(Ajuste.Config.Boost2StepPWM / 0.1));                                      //Boost PWM 2-step 2016-07-07
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeTpsEnrich / 0.1));                                //Gear Controller TPS enrichment
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepEnrich / 0.1));                                   //Nitro Two step enrich
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2StepRetard / 0.1));                                   //Nitro two step retard
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMin));                                              //Nitro minimum RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRpmMax));                                              //Nitro maximum RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroRetRampTime / 0.01));                                  //Nitro retard ramp time
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Time / 0.01));                                //Gear Change Out time
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_Pulse / 0.01));                               //Gear Change Out pulse
            // One entry is written per array element, at a 0.01 step. The array length sets the
            // offset of CamSyncPosition and everything after it.
            for (int i = 0; i < Ajuste.Config.ProNitroReturnDelay.Length; i++)                                   //Pro Nitro Return delay time
                buffer.Add(Convert.ToInt16(Ajuste.Config.ProNitroReturnDelay[i] / 0.01));
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSyncPosition / 0.1));                                    //CamSync Position
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageHeight / 0.1));                           //Wheelie Protection Retard Stage Height
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageYawrate / 0.1));                          //Wheelie Protection Retard Stage Yawrate
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetard / 0.1));                           //Wheelie Protection Retard Stage Retard Value
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieRetardStageRetRamp / 0.01));                         //Wheelie Protection Retard Stage Retard Ramp Time
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageHeight / 0.1));                              //Wheelie Protection Cut Stage Height
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageYawrate / 0.1));                             //Wheelie Protection Cut Stage Yawrate
            buffer.Add(Convert.ToInt16(Ajuste.Config.WheelieCutStageDuration / 0.01));                           //Wheelie Protection Cut Stage Test Duration
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffDelay / 0.01));                                  //Nitro Injection Cut Off Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjOffRamp / 0.01));                                   //Nitro Injection Cut Off Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffDelay / 0.01));                                  //Nitro Ignition Cut Off Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnOffRamp / 0.01));                                   //Nitro Ignition Cut Off Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutLevel));                                      //Ignition Max Cut Level
            buffer.Add(Convert.ToInt16(Ajuste.Config.IgnitionMaxCutRange));                                      //Ignition Max Cut Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroInjStartDelay / 0.01));                                //Nitro Injection Start Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.NitroIgnStartDelay / 0.01));                                //Nitro Ignition Start Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevLimiterRpmRange));                             //CrankShaft Rev Limiter RPM Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftRevLimiterRpmRange));                             //DriveShaft Rev Limiter RPM Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.DriveShaftSpdLimiterSpdRange));                             //DriveShaft Limiter Speed Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.CrankShaftRevRetardRpmRange));
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockTime / 0.1));                                    //Two Step launch control Star time
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepLockRpmMin));                                        //Two Step launch control Start engine RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutLevel));                                       //Two Step launch control Max rev cut level
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStepMaxCutRange));                                       //Two Step launch control Max rev cut range
            // Each flag group comes from its own helper, and its length must stay fixed, since
            // everything after it is read by offset.
            buffer.Add(InjLambdaSensorsFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Delay / 0.01));                     //Gear ChangeOut powerReduction Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Duration / 0.01));                     //Gear ChangeOut powerReduction Pulse time
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Timing / 0.1));                     //Gear ChangeOut powerReduction Timing Table level
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_CutLevel));                     //Gear ChangeOut powerReduction Max Rev cut level
            // The wastegate target pressures use a 0.001 step, so 1.8 goes out as 1800. The four
            // targets that follow share the same cap of about 32.767.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Single / 0.001));                              //WasteGate Control Target Pressure Single Level
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinTPS_Value / 0.1));                                 //WasteGate Control Min Throttle to Control
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_MinMAP_Value / 0.001));                               //WasteGate Control Min Map Pressure to Control
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MinTPS / 0.1));                               //WasteGate Control Min TPS for activation
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Progout_MaxTPS / 0.1));                               //WasteGate Control Max TPS for activation
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Off_Delay / 0.01));                                   //WasteGate Control Off Delay zero %
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_Burnout / 0.001));                             //WasteGate Control Target Pressure Burnout
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_TwoStep / 0.001));                             //WasteGate Control Target Pressure Two Step
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Target_ThreeStep / 0.001));                           //WasteGate Control Target Pressure Three Step
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Boostp_Increment / 0.001));                           //WasteGate Control Target Pressure Increment Boost Pressure
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Output_Freq));                                        //WasteGate Control Output PWM Frequency
            // At a 0.001 step, a gain of 1.25 goes out as 1250, and any gain above about 32.767
            // throws.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_P_Gain / 0.001));                                      //WasteGate Control PID_P_Gain
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_I_Gain / 0.001));                                      //WasteGate Control PID_I_Gain
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_D_Gain / 0.001));                                      //WasteGate Control PID_D_Gain
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Co2Bottle_Press /0.001));                             //WasteGate Control Co2 Bottle Rage Maximum Pressure
            buffer.Add(WstgtFlags_GetBuffer());
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress / 0.001));                               //WasteGate Control Limit Max MAP pressure
            buffer.Add(Convert.ToInt16(Ajuste.Config.Wstgt_Max_MapPress_TwoStep / 0.001));                       //WasteGate Control Limit Max MAP pressure on twostep
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_MinTps_Val / 0.1));                                //2017-04-14 MIN TPS threshold for gear controller
    
            // The three gear cut arrays are written one after another, each in full. The block
            // therefore holds every duration first, then every retard, then every cut level, not
            // one group of three per gear. Each array's own length decides where the next one
            // starts, so if their lengths drift apart, the later arrays land at the wrong offsets
            // without any exception being thrown.
            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Duration.Length; i++)                                 //Gear Cut Array parameter DURAÇÃO
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Duration[i]));                       

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Ign.Length; i++)                                      //Gear Cut Array parameter IGNITION RETARD
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Ign[i]/0.1));

            for (int i = 0; i < Ajuste.Config.GearCtrl_Cut_Level.Length; i++)                                    //Gear Cut Array parameter MAX REV LIMITER CUT LEVEL
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearCtrl_Cut_Level[i]));

            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Gain));						//gear detect accel calibration
            // The lock time uses a 0.01 step, while the two force thresholds after it use 0.001.
            // So 0.5 s is sent as 50, but a 0.5 force threshold is sent as 500.
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Lock_Time / 0.01));			//gear detect lock time interval
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Forward / 0.001));     //gear detect hihg g force threshold
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Stgage_Force_Backwrd / 0.001));     //gear detect backward g force threshold
            buffer.Add(AuxOutFlags3_GetBuffer());//aux flags 3 

            // This delay uses a 0.001 step, while most delays in the block use 0.01. So 0.5 goes
            // out as 500, not 50, and values past about 32.767 throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Lauch_Delay / 0.001));                                     //2step launch activation delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_PWM / 0.1));                                       //safe transbreak pulse pwm
            buffer.Add(Convert.ToInt16(Ajuste.Config.TransbreakPulse_FREQ));                                            //safe transbreak pwm frequency

            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_HI_VAL / 0.1));                                             //EGT high threshold to off injection on protect flag
            buffer.Add(Convert.ToInt16(Ajuste.Config.ALERT_EGT_LO_VAL / 0.1));                                             //EGT close threshold to turn on injection

            //Bit array for proNitro enable
            BitArray bitArray_ProNitroStages = new BitArray(16);
            // The stage enables are packed into a 16-bit field. Bit i holds entry i, so
            // BitArray.Set throws ArgumentOutOfRangeException if the array has more than 16
            // entries. Any bit without an entry stays cleared.
            for (int i = 0; i < Ajuste.Config.ProNitro_Stages_EN.Length; i++)
                bitArray_ProNitroStages.Set(i, Ajuste.Config.ProNitro_Stages_EN[i]);

            // Copy the bit array to bytes
            byte[] bytes_ProNitroStages = new byte[2];
            // BitArray.CopyTo puts bits 0-7 in byte 0 and bits 8-15 in byte 1, with the lowest bit
            // first. Reversing the two bytes sends bits 8-15 first. For example, enabling only
            // stage 0 gives 0x01,0x00, which is sent as 0x00,0x01.
            bitArray_ProNitroStages.CopyTo(bytes_ProNitroStages, 0);
            buffer.Add(bytes_ProNitroStages.Reverse().ToArray());                                            // ProNitro Stages Enable

            buffer.Add(Convert.ToInt16(Ajuste.Config.Accelerometer_Gain / 0.01));  // Accelerometer Gain

            buffer.Add(Convert.ToInt16(Ajuste.Config.GenPwmOut_MapMin_Val / 0.001));  					// Gen PWM Out On map
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Single / 0.001));  				// Single Level WST Range.
            // The per-gear targets use the same 0.001 pressure step as the single-level target
            // above, so each stays within about ±32.767. One entry is written per array element,
            // and that length moves every later field.
            for (int i = 0; i < Ajuste.Config.WSTGT_Target_Fast_Gear.Length; i++)                                        // Gear Range WST Level
                buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_Fast_Gear[i] / 0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.FuelPump_Pulse_Time / 0.01));  					// Pump Pulse duration time
            buffer.Add(Convert.ToInt16(Ajuste.Config.RPMBasedOut_RPM_Value));  							// RPM Throushold for RPM Based Out
            buffer.Add(Convert.ToInt16(Ajuste.Config.WSTGT_Target_PreLaunch / 0.001));  				// Pre-Launch WST Level.

            buffer.Add(Convert.ToInt16(Ajuste.Config.Accel_Filter_Level));  							// Accelerometer filter

            buffer.Add(Convert.ToInt16(Ajuste.Config.DiffCtrl_Speed_Max));  							// Differential Control - 2018-04-26
            buffer.Add(Convert.ToInt16(Ajuste.Config.LineLock_FREQ));

            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Window));  							// Cam Sync Teeth Window - 2018-04-26

            //Bit array for gear changer flag
            BitArray bitArray_GearChanger = new BitArray(16);
            // Uses the same 16-bit packing as the stage enables: at most 16 entries, and missing
            // bits are left cleared.
            for (int i = 0; i < Ajuste.Config.Adjust_Changer_EN.Length; i++)
                bitArray_GearChanger.Set(i, Ajuste.Config.Adjust_Changer_EN[i]);
            // Copy the bit array to bytes
            byte[] bytes_GearChanger = new byte[2];
            // The same byte reversal applies here, so the high byte of the 16 flags goes out
            // first.
            bitArray_GearChanger.CopyTo(bytes_GearChanger, 0);
            buffer.Add(bytes_GearChanger.Reverse().ToArray());												 // 2019-06-17 GearChangerFlags

            // The power reduction arrays use the same layout as the gear cut arrays above: all
            // durations, then all retards, then all cut levels. Each is sized by its own array
            // length rather than by a shared gear count.
            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Dur.Length; i++)							//Gear Cut Array parameter DURAÇÃO
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Dur[i]));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Ign.Length; i++)							//Gear Cut Array parameter IGNITION RETARD
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Ign[i] / 0.1));

            for (int i = 0; i < Ajuste.Config.GearChangeOut_PowerRed_Cut.Length; i++)							//Gear Cut Array parameter MAX REV LIMITER CUT LEVEL
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeOut_PowerRed_Cut[i]));

            // The delays are written unscaled, one per array element. The pit limiter fields that
            // follow sit right after the last entry.
            for (int i = 0; i < Ajuste.Config.GearDetect_Delay.Length; i++)										//Gear detect Array parameter delay between cuts
                buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Delay[i]));
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Speed_Value));							//Pit Speed Limiter speed value
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Cut_Value));							//Pit Speed Limiter speed cut value
            buffer.Add(Convert.ToInt16(Ajuste.Config.PitLimit_Etc_Max/0.1));							//Pit Speed Limiter speed etc max value
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_Average_Samples));							//Map sensor sample average
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_FC));								//Map Digital filter - Fc frequency
            // At a 0.01 step, only two decimals survive. A Q factor of 0.707 goes out as 71, and a
            // reader gets back 0.71.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Map_DigFilter_QFactor/0.01));						//Map Digital filter - Q factor
            // The timeout uses a 0.1 step, so 2.5 becomes 25. The attempt count after it goes out
            // unscaled.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_Timeout_Value/0.1));						//Transbreak Timeout enable and value
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_Attempts));					//Transbreak Add Safe Pulses - number of attmpts
            buffer.Add(Convert.ToInt16(Ajuste.Config.Transbreak_AddSafe_PWM/0.1));						//Transbreak Add Safe Pulses - pwm duty value
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Freq));								//Electro 1 PWM Frequency
            buffer.Add(Convert.ToInt16(Ajuste.Config.Eletro1_PWM_Duty_AC / 0.1));						//Electro 1 PWM Duty with AC

            buffer.Add(AuxOutFlags4_GetBuffer());																		//AuxOutFlags4

            buffer.Add(Convert.ToInt16(Ajuste.Config.Inj_Lambda_FastProt_Time));									//Bank A Injection Fast activity protection timeout
            // The lock window uses a 0.01 step, so 0.25 becomes 25.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Speed_Wheel_Lock/0.01));											//Wheel Speed Radial unbalance locking time window

            buffer.Add(TractionCtrlFlags_GetBuffer());																//Traction Control RPM Control Flags
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_RPM_Min));									//Traction Control RPM Minimum Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Slip_Min / 0.1));									//Traction Control Minimum Cut Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Min));									//Traction Control Speed Minimum Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Speed_Max));									//Traction Control Speed Maximum Range
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_GearChange_Lock/0.1));							//Traction Control Gear Chanegover Lock time
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ValidLaunch_Lock/0.1));						//Traction Control Valid Launch Hold time
            // The table count does not size the analog levels that follow. Those always go out at
            // the fixed TRACTIONCTRL_ANALOG_LEVELS_LENGTH, whatever this value holds.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Tables_Qtty));									//Traction Control TPS x RPM table qtty

            // This loop runs for the fixed TRACTIONCTRL_ANALOG_LEVELS_LENGTH, not for the array
            // length, so the field always has the same size. The array must hold at least that
            // many entries or indexing throws. Any extra entries are never sent.
            for (int i = 0; i < Config.TRACTIONCTRL_ANALOG_LEVELS_LENGTH; i++)											//Traction Control table analog levels
                buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Analog_Levels[i]/0.001));

            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Reaction_Level));                    // Traction Control Reaction Level
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Retard / 0.1));                    // Traction Control Action Improvement Table Retard maximum retard.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_Cut));                        // Traction Control Action Improvement Table RPM Cut Maximum
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ActMax_ETC / 0.1));                    // Traction Control Action Improvement Table ETC Increment Maximum			

            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Max_ETC / 0.1));                    // 2 Step ETC Maximum Increment for the 2 step etc return Table			

            // The eight generic outputs each get their own serialized block, written in order from
            // 1 to 8. Changing that order moves each output's configuration into another output's
            // slot.
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_1));                                             //Generic Out 1 Config
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_2));                                             //Generic Out 2 Config
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_3));                                             //Generic Out 3 Config
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_4));                                             //Generic Out 4 Config
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_5));                                             //Generic Out 5 Config
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_6));                                             //Generic Out 6 Config
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_7));                                             //Generic Out 7 Config
            buffer.Add(GenericOutput_GetBuffer(Ajuste.Config.GenericOutput_8));                                             //Generic Out 8 Config

            // These startup positions use the same 0.1 step as the other throttle positions, and
            // the cold table is written before the hot one.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Cold_ETC / 0.1));                       //Idle-Control: Throttle reference position for engine startup Table 01(Cold)
            buffer.Add(Convert.ToInt16(Ajuste.Config.Idle_Start_Pos_Ref_Hot_ETC / 0.1));                        //Idle-Control: Throttle reference position for engine startup Table 02(Hot)

            // The traction control gains use a 0.001 step, so 0.25 becomes 250, and gains above
            // about 32.767 throw.
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_P / 0.001));                //TractionControl: Cut PID loop factor P
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_I / 0.001));                //TractionControl: Cut PID loop factor I
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Cut_D / 0.001));                //TractionControl: Cut PID loop factor D
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_P / 0.001));                //TractionControl: Ignition Retard PID loop factor P
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_I / 0.001));                //TractionControl: Ignition Retard PID loop factor I
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_Ret_D / 0.001));                //TractionControl: Ignition Retard PID loop factor D
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_P / 0.001));                //TractionControl: ETC PID loop factor P
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_I / 0.001));                //TractionControl: ETC PID loop factor I
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_ETC_D / 0.001));                //TractionControl: ETC PID loop factor D
            buffer.Add(Convert.ToInt16(Ajuste.Config.TractionCtrl_PID_Loop_Time));                //TractionControl: PID loop time 
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockTime / 0.1));                      //Three-Step: Launch Control Lock Time
            buffer.Add(Convert.ToInt16(Ajuste.Config.ThreeStep_LockRPM_Min));                         //Three-Step: Launch Control Lock RPM Minimum
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Level));                         //Two-Step: Retard lower parameter index to activation
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Range));                         //Two-Step: Retard Parameter range
            buffer.Add(Convert.ToInt16(Ajuste.Config.TwoStep_Ret_Limit / 0.1));                   //Two-Step: Retard max set-point to limit RPM at the end ideal condition
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearDetect_Analog_Window / 0.001));				//Gear Controller: Analog stop window after gear shift start detection	
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlexFuel_Safe_Mixture / 0.1));                   //FlexFuel: Safe Protection mixture
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_A_K));                                 //Fuel Flow: K specific constant for pump A flow Calc
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Pump_B_K));                                 //Fuel Flow: K specific constant for pump B flow Calc
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_A_K));                               //Fuel Flow: K specific constant for Return A flow Calc 
            buffer.Add(Convert.ToInt16(Ajuste.Config.Flow_Return_B_K));                               //Fuel Flow: K specific constant for Return B flow Calc                                          

            // The mechanical fuel stages follow in order from 1 to 8, and each slot's position is
            // fixed.
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_1));                       //Mechanical Fuel System Stage 1
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_2));                       //Mechanical Fuel System Stage 2
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_3));                       //Mechanical Fuel System Stage 3
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_4));                       //Mechanical Fuel System Stage 4
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_5));                       //Mechanical Fuel System Stage 5
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_6));                       //Mechanical Fuel System Stage 6
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_7));                       //Mechanical Fuel System Stage 7
            buffer.Add(MechFuelStage_GetBuffer(Ajuste.Config.MechFuelStage_8));                       //Mechanical Fuel System Stage 8   

            buffer.Add(Convert.ToInt16(Ajuste.Config.InjFast_TPS_DeadZone / 0.1));                     //InjectionFast TPS dead zone threshold
            buffer.Add(Convert.ToInt16(Ajuste.Config.InjDecay_TPS_DeadZone / 0.1));                    //InjectionDecay TPS dead zone threshold
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearChangeout_LastGear_Timeout / 0.01));                      // 2021-07-14 GearchangeOut Last Gear Timeout
            // The second nitro group keeps the first group's steps field by field. It uses 0.1 for
            // TPS, temperature and the two-step values, 0.01 for the ramp and delay times, and no
            // step for the PWM frequency and the RPM limits. It sits near the end of the block,
            // not next to the first group.
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_0 / 0.1));//NITRO min tps 0%	2013-03-01
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_TpsOut_100 / 0.1));	      	        //nitro min tps 100%
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_PWM));	                      //nitro pwm 2013-01-23
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_Temp_Min / 0.1));           //nitro min temp	2013-04-02
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepPWM / 0.1));                      //Nitro 2-step boost PWM 2021-07-14
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepEnrich / 0.1));                   //Nitro Two step enrich
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_2stepRetard / 0.1));                   //Nitro two step retard
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMin));                              //Nitro minimum RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RpmMax));                              //Nitro maximum RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_RetRampTime / 0.01));                  //Nitro retard ramp time
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffDelay / 0.01));                  //Nitro Injection Cut Off Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjOffRamp / 0.01));                   //Nitro Injection Cut Off Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffDelay / 0.01));                  //Nitro Ignition Cut Off Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnOffRamp / 0.01));                   //Nitro Ignition Cut Off Ramp
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_InjStartDelay / 0.01));                //Nitro Injection Start Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.Nitro2_IgnStartDelay / 0.01));                  //Nitro Ignition Start Delay
            buffer.Add(Convert.ToInt16(Ajuste.Config.GearController_Launch_Block / 0.01));             //Gear Controller - Launch block window
            // The four VVTI blocks are written in a fixed order: intake 1, exhaust 1, intake 2,
            // exhaust 2. The cam sensor blocks below follow the same order.
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_1));                                      //VVTI Intake 1
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_1));                                      //VVTI Exaust 1
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Intake_2));                                      //VVTI Intake 2
            buffer.Add(VVTI_GetBuffer(Ajuste.Config.VVTI_Exaust_2));                                      //VVTI Exaust 2
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Eng_Teeth));                          // FlyWheel Speed Input Teeth - Engine RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.FlyWheelRPM_Main_Teeth));                         //FlyWheel Speed Input Teeth - Main Shaft RPM
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_ETC_Opening / 0.1));                          //Blip ETC Opening					
            buffer.Add(Convert.ToInt16(Ajuste.Config.Blip_Timeout));                                   // Blip Shutdown timeout 					
            // The table is serialized by its own helper. Its length changes the offset of the
            // tolerance and cam sensor fields that follow.
            buffer.Add(CamSyncTeethTable_GetBuffer(Ajuste.Config.CamSyncTeethTable));                       //CamSync Teeth Table
            buffer.Add(Convert.ToInt16(Ajuste.Config.CamSync_Teeth_Tolerance / 0.1));                       //CamSync Teeth Tolerance

            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_1));                                      //Cam Sensor Intake 1
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_1));                                      //Cam Sensor Exaust 1
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Intake_2));                                      //Cam Sensor Intake 2
            buffer.Add(CamSensor_GetBuffer(Ajuste.Config.CamSensor_Exaust_2));                                      //Cam Sensor Exaust 2


            // Returns the full block in its final order. Any exception thrown above means no block
            // is produced.
            return buffer;
        }
        
	}
}
