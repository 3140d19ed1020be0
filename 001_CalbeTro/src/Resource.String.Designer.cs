#pragma warning disable 1591

namespace CalbeTro {
	public partial class Resource {
		
		public partial class String {
			
			// aapt resource value: 0x7f1106a4
			public const int app_name = 2131297956;
			
			// aapt resource value: 0x7f1106a5
			public const int channel_list = 2131297957;
			
			// aapt resource value: 0x7f1106a6
			public const int common_google_play_services_enable_button = 2131297958;
			
			// aapt resource value: 0x7f1106a7
			public const int common_google_play_services_enable_text = 2131297959;
			
			// aapt resource value: 0x7f1106a8
			public const int common_google_play_services_enable_title = 2131297960;
			
			// aapt resource value: 0x7f1106a9
			public const int common_google_play_services_install_button = 2131297961;
			
			// aapt resource value: 0x7f1106aa
			public const int common_google_play_services_install_text = 2131297962;
			
			// aapt resource value: 0x7f1106ab
			public const int common_google_play_services_install_title = 2131297963;
			
			// aapt resource value: 0x7f1106ac
			public const int common_google_play_services_notification_channel_name = 2131297964;
			
			// aapt resource value: 0x7f1106ad
			public const int common_google_play_services_notification_ticker = 2131297965;
			
			// aapt resource value: 0x7f1106ae
			public const int common_google_play_services_unknown_issue = 2131297966;
			
			// aapt resource value: 0x7f1106af
			public const int common_google_play_services_unsupported_text = 2131297967;
			
			// aapt resource value: 0x7f1106b0
			public const int common_google_play_services_update_button = 2131297968;
			
			// aapt resource value: 0x7f1106b1
			public const int common_google_play_services_update_text = 2131297969;
			
			// aapt resource value: 0x7f1106b2
			public const int common_google_play_services_update_title = 2131297970;
			
			// aapt resource value: 0x7f1106b3
			public const int common_google_play_services_updating_text = 2131297971;
			
			// aapt resource value: 0x7f1106b4
			public const int common_google_play_services_wear_update_text = 2131297972;
			
			// aapt resource value: 0x7f1106b5
			public const int common_open_on_phone = 2131297973;
			
			// aapt resource value: 0x7f1106b6
			public const int common_signin_button_text = 2131297974;
			
			// aapt resource value: 0x7f1106b7
			public const int common_signin_button_text_long = 2131297975;
			
			// aapt resource value: 0x7f1106b8
			public const int copy_toast_msg = 2131297976;
			
			// aapt resource value: 0x7f1106b9
			public const int default_web_client_id = 2131297977;
			
			// aapt resource value: 0x7f1106ba
			public const int fallback_menu_item_copy_link = 2131297978;
			
			// aapt resource value: 0x7f1106bb
			public const int fallback_menu_item_open_in_browser = 2131297979;
			
			// aapt resource value: 0x7f1106bc
			public const int fallback_menu_item_share_link = 2131297980;
			
			// aapt resource value: 0x7f1106bd
			public const int firebase_database_url = 2131297981;
			
			// aapt resource value: 0x7f1106be
			public const int gcm_defaultSenderId = 2131297982;
			
			// aapt resource value: 0x7f1106bf
			public const int google_api_key = 2131297983;
			
			// aapt resource value: 0x7f1106c0
			public const int google_app_id = 2131297984;
			
			// aapt resource value: 0x7f1106c1
			public const int google_crash_reporting_api_key = 2131297985;
			
			// aapt resource value: 0x7f1106c2
			public const int google_storage_bucket = 2131297986;
			
			// aapt resource value: 0x7f1106c3
			public const int main_title = 2131297987;
			
			// aapt resource value: 0x7f11000e
			public const int MeasureTypeEnum_AccelDataXIndex = 2131296270;
			
			// aapt resource value: 0x7f11000f
			public const int MeasureTypeEnum_AccelDataXRAW_Index = 2131296271;
			
			// aapt resource value: 0x7f110010
			public const int MeasureTypeEnum_AccelDataYIndex = 2131296272;
			
			// aapt resource value: 0x7f110011
			public const int MeasureTypeEnum_AccelDataYRAW_Index = 2131296273;
			
			// aapt resource value: 0x7f110012
			public const int MeasureTypeEnum_AccelDataZIndex = 2131296274;
			
			// aapt resource value: 0x7f110013
			public const int MeasureTypeEnum_AccelDataZRAW_Index = 2131296275;
			
			// aapt resource value: 0x7f110014
			public const int MeasureTypeEnum_AccelGIndex = 2131296276;
			
			// aapt resource value: 0x7f110015
			public const int MeasureTypeEnum_Accel_100HZ_Math = 2131296277;
			
			// aapt resource value: 0x7f110016
			public const int MeasureTypeEnum_Accel_200HZ_Math = 2131296278;
			
			// aapt resource value: 0x7f110017
			public const int MeasureTypeEnum_Accel_25HZ_Math = 2131296279;
			
			// aapt resource value: 0x7f110018
			public const int MeasureTypeEnum_Accel_50HZ_Math = 2131296280;
			
			// aapt resource value: 0x7f110019
			public const int MeasureTypeEnum_Accel_5HZ_Math = 2131296281;
			
			// aapt resource value: 0x7f110001
			public const int MeasureTypeEnum_ACCXIndex = 2131296257;
			
			// aapt resource value: 0x7f110002
			public const int MeasureTypeEnum_ACCYIndex = 2131296258;
			
			// aapt resource value: 0x7f110003
			public const int MeasureTypeEnum_ACCZIndex = 2131296259;
			
			// aapt resource value: 0x7f110004
			public const int MeasureTypeEnum_ACInputIndex = 2131296260;
			
			// aapt resource value: 0x7f110005
			public const int MeasureTypeEnum_ACOut_Enrich_Index = 2131296261;
			
			// aapt resource value: 0x7f11001a
			public const int MeasureTypeEnum_ActiveAdjust_Digital_Index = 2131296282;
			
			// aapt resource value: 0x7f11001b
			public const int MeasureTypeEnum_ActualGearAnalogIndex = 2131296283;
			
			// aapt resource value: 0x7f11001c
			public const int MeasureTypeEnum_ActualGearIndex = 2131296284;
			
			// aapt resource value: 0x7f11001d
			public const int MeasureTypeEnum_ActualGearPulseIndex = 2131296285;
			
			// aapt resource value: 0x7f110006
			public const int MeasureTypeEnum_AC_In_Digital_Index = 2131296262;
			
			// aapt resource value: 0x7f110007
			public const int MeasureTypeEnum_AC_Out_Digital_Index = 2131296263;
			
			// aapt resource value: 0x7f11001e
			public const int MeasureTypeEnum_AdjustChangerBtn_Index = 2131296286;
			
			// aapt resource value: 0x7f11001f
			public const int MeasureTypeEnum_Adjust_1_Btn_Index = 2131296287;
			
			// aapt resource value: 0x7f110020
			public const int MeasureTypeEnum_Adjust_2_Btn_Index = 2131296288;
			
			// aapt resource value: 0x7f110021
			public const int MeasureTypeEnum_Adjust_3_Btn_Index = 2131296289;
			
			// aapt resource value: 0x7f110022
			public const int MeasureTypeEnum_Adjust_4_Btn_Index = 2131296290;
			
			// aapt resource value: 0x7f110023
			public const int MeasureTypeEnum_Adjust_5_Btn_Index = 2131296291;
			
			// aapt resource value: 0x7f110024
			public const int MeasureTypeEnum_AdvancedDiag_LostPulse = 2131296292;
			
			// aapt resource value: 0x7f110025
			public const int MeasureTypeEnum_AdvancedDiag_PhaseTimeOut = 2131296293;
			
			// aapt resource value: 0x7f110026
			public const int MeasureTypeEnum_AdvancedDiag_PulseIgnoredByFilter = 2131296294;
			
			// aapt resource value: 0x7f110027
			public const int MeasureTypeEnum_AdvancedDiag_WheelTeethTimeOut = 2131296295;
			
			// aapt resource value: 0x7f110028
			public const int MeasureTypeEnum_AdvancedDiag_WheelTimeOut = 2131296296;
			
			// aapt resource value: 0x7f110029
			public const int MeasureTypeEnum_AirCompressor_ON_Digital_Index = 2131296297;
			
			// aapt resource value: 0x7f11002a
			public const int MeasureTypeEnum_AirTempIndex = 2131296298;
			
			// aapt resource value: 0x7f110008
			public const int MeasureTypeEnum_ALS_AuxOutput_Digital_Index = 2131296264;
			
			// aapt resource value: 0x7f110009
			public const int MeasureTypeEnum_ALS_Button_Digital_Index = 2131296265;
			
			// aapt resource value: 0x7f11000a
			public const int MeasureTypeEnum_ALS_Enabled_Digital_Index = 2131296266;
			
			// aapt resource value: 0x7f11000b
			public const int MeasureTypeEnum_ALS_Ign_RetardIndex = 2131296267;
			
			// aapt resource value: 0x7f11000c
			public const int MeasureTypeEnum_ALS_Inj_EnrichmentIndex = 2131296268;
			
			// aapt resource value: 0x7f11000d
			public const int MeasureTypeEnum_ALS_Switch_Index = 2131296269;
			
			// aapt resource value: 0x7f11002b
			public const int MeasureTypeEnum_AutoGearBox_PWM_1Index = 2131296299;
			
			// aapt resource value: 0x7f11002c
			public const int MeasureTypeEnum_AutoGearBox_PWM_2Index = 2131296300;
			
			// aapt resource value: 0x7f11002d
			public const int MeasureTypeEnum_AutoGearBox_PWM_3Index = 2131296301;
			
			// aapt resource value: 0x7f11002e
			public const int MeasureTypeEnum_AutoGearBox_PWM_4Index = 2131296302;
			
			// aapt resource value: 0x7f11002f
			public const int MeasureTypeEnum_AutoGearBox_PWM_5Index = 2131296303;
			
			// aapt resource value: 0x7f110030
			public const int MeasureTypeEnum_AutoGearBox_PWM_6Index = 2131296304;
			
			// aapt resource value: 0x7f110031
			public const int MeasureTypeEnum_AutoGearBox_PWM_7Index = 2131296305;
			
			// aapt resource value: 0x7f110032
			public const int MeasureTypeEnum_AutoGearBox_PWM_8Index = 2131296306;
			
			// aapt resource value: 0x7f110033
			public const int MeasureTypeEnum_AutoGearBox_PWM_AccIndex = 2131296307;
			
			// aapt resource value: 0x7f110034
			public const int MeasureTypeEnum_AutoGearBox_PWM_LnPIndex = 2131296308;
			
			// aapt resource value: 0x7f110035
			public const int MeasureTypeEnum_AuxPump_Digital_Index = 2131296309;
			
			// aapt resource value: 0x7f110036
			public const int MeasureTypeEnum_BackPressure_Index = 2131296310;
			
			// aapt resource value: 0x7f110037
			public const int MeasureTypeEnum_Batery_ChargeIndex = 2131296311;
			
			// aapt resource value: 0x7f110038
			public const int MeasureTypeEnum_Batery_CurrentIndex = 2131296312;
			
			// aapt resource value: 0x7f110039
			public const int MeasureTypeEnum_Batery_TemperatureIndex = 2131296313;
			
			// aapt resource value: 0x7f11003a
			public const int MeasureTypeEnum_Batery_VoltageIndex = 2131296314;
			
			// aapt resource value: 0x7f11003b
			public const int MeasureTypeEnum_Blip_Digital_Index = 2131296315;
			
			// aapt resource value: 0x7f11003c
			public const int MeasureTypeEnum_Blip_Out_Digital_Index = 2131296316;
			
			// aapt resource value: 0x7f11003d
			public const int MeasureTypeEnum_Blip_SwichIndex = 2131296317;
			
			// aapt resource value: 0x7f11003e
			public const int MeasureTypeEnum_BoardTemp1Index = 2131296318;
			
			// aapt resource value: 0x7f11003f
			public const int MeasureTypeEnum_BoardTemp2Index = 2131296319;
			
			// aapt resource value: 0x7f110040
			public const int MeasureTypeEnum_Boost1RPMIndex = 2131296320;
			
			// aapt resource value: 0x7f110041
			public const int MeasureTypeEnum_Boost2RPMIndex = 2131296321;
			
			// aapt resource value: 0x7f110042
			public const int MeasureTypeEnum_BoostCtrler_PressureIndex = 2131296322;
			
			// aapt resource value: 0x7f110043
			public const int MeasureTypeEnum_BoostCtrler_Target_PressureIndex = 2131296323;
			
			// aapt resource value: 0x7f110044
			public const int MeasureTypeEnum_BoostIndex = 2131296324;
			
			// aapt resource value: 0x7f110045
			public const int MeasureTypeEnum_BoostInputIndex = 2131296325;
			
			// aapt resource value: 0x7f110046
			public const int MeasureTypeEnum_Boost_EnrichIndex = 2131296326;
			
			// aapt resource value: 0x7f110047
			public const int MeasureTypeEnum_Boost_FuelFlow_Math = 2131296327;
			
			// aapt resource value: 0x7f110048
			public const int MeasureTypeEnum_Boost_RetardIndex = 2131296328;
			
			// aapt resource value: 0x7f110049
			public const int MeasureTypeEnum_Borb1AIndex = 2131296329;
			
			// aapt resource value: 0x7f11004a
			public const int MeasureTypeEnum_Borb1APWMIndex = 2131296330;
			
			// aapt resource value: 0x7f11004b
			public const int MeasureTypeEnum_Borb1BIndex = 2131296331;
			
			// aapt resource value: 0x7f11004c
			public const int MeasureTypeEnum_Borb1BPWMIndex = 2131296332;
			
			// aapt resource value: 0x7f11004d
			public const int MeasureTypeEnum_Borb2AIndex = 2131296333;
			
			// aapt resource value: 0x7f11004e
			public const int MeasureTypeEnum_Borb2APWMIndex = 2131296334;
			
			// aapt resource value: 0x7f11004f
			public const int MeasureTypeEnum_Borb2BIndex = 2131296335;
			
			// aapt resource value: 0x7f110050
			public const int MeasureTypeEnum_Borb2BPWMIndex = 2131296336;
			
			// aapt resource value: 0x7f110051
			public const int MeasureTypeEnum_Borb2_Sent_Index = 2131296337;
			
			// aapt resource value: 0x7f110052
			public const int MeasureTypeEnum_Borb_Sent_Index = 2131296338;
			
			// aapt resource value: 0x7f110053
			public const int MeasureTypeEnum_Bracket_BumpDnBtn_Digital_Index = 2131296339;
			
			// aapt resource value: 0x7f110054
			public const int MeasureTypeEnum_Bracket_BumpDnBtn_Index = 2131296340;
			
			// aapt resource value: 0x7f110055
			public const int MeasureTypeEnum_Bracket_BumpUpBtn_Digital_Index = 2131296341;
			
			// aapt resource value: 0x7f110056
			public const int MeasureTypeEnum_Bracket_BumpUpBtn_Index = 2131296342;
			
			// aapt resource value: 0x7f110057
			public const int MeasureTypeEnum_Bracket_Out_Digital_Index = 2131296343;
			
			// aapt resource value: 0x7f110058
			public const int MeasureTypeEnum_Bracket_PreLaunch_Digital_Index = 2131296344;
			
			// aapt resource value: 0x7f110059
			public const int MeasureTypeEnum_Bracket_PreStagingBtn_Index = 2131296345;
			
			// aapt resource value: 0x7f11005a
			public const int MeasureTypeEnum_Bracket_PreStaging_Digital_Index = 2131296346;
			
			// aapt resource value: 0x7f11005b
			public const int MeasureTypeEnum_Bracket_SuperBumpBtn_Digital_Index = 2131296347;
			
			// aapt resource value: 0x7f11005c
			public const int MeasureTypeEnum_Bracket_SuperBumpBtn_Index = 2131296348;
			
			// aapt resource value: 0x7f11005d
			public const int MeasureTypeEnum_BrakeON_Digital_Index = 2131296349;
			
			// aapt resource value: 0x7f11005e
			public const int MeasureTypeEnum_BrakePressureIndex = 2131296350;
			
			// aapt resource value: 0x7f11005f
			public const int MeasureTypeEnum_Brake_SwitchIndex = 2131296351;
			
			// aapt resource value: 0x7f110060
			public const int MeasureTypeEnum_BurnOutIndex = 2131296352;
			
			// aapt resource value: 0x7f110062
			public const int MeasureTypeEnum_BurnoutMasterSignalIndex = 2131296354;
			
			// aapt resource value: 0x7f110061
			public const int MeasureTypeEnum_BurnOut_Digital_Index = 2131296353;
			
			// aapt resource value: 0x7f110063
			public const int MeasureTypeEnum_Burnout_Output_Digital_Index = 2131296355;
			
			// aapt resource value: 0x7f110064
			public const int MeasureTypeEnum_Burnout_SwitchIndex = 2131296356;
			
			// aapt resource value: 0x7f110079
			public const int MeasureTypeEnum_CamSyncAngleIndex = 2131296377;
			
			// aapt resource value: 0x7f11007a
			public const int MeasureTypeEnum_CamSyncSensorRPMIndex = 2131296378;
			
			// aapt resource value: 0x7f11007b
			public const int MeasureTypeEnum_CamSync_DecoderOK_Digital_Index = 2131296379;
			
			// aapt resource value: 0x7f110065
			public const int MeasureTypeEnum_CAN_TwoStep_SignalIndex = 2131296357;
			
			// aapt resource value: 0x7f11007c
			public const int MeasureTypeEnum_ClutchIndex = 2131296380;
			
			// aapt resource value: 0x7f11007d
			public const int MeasureTypeEnum_ClutchPositionIndex = 2131296381;
			
			// aapt resource value: 0x7f11007e
			public const int MeasureTypeEnum_ClutchPressureIndex = 2131296382;
			
			// aapt resource value: 0x7f11007f
			public const int MeasureTypeEnum_Clutch_Slip_Math = 2131296383;
			
			// aapt resource value: 0x7f110082
			public const int MeasureTypeEnum_CompAir_Press_Index = 2131296386;
			
			// aapt resource value: 0x7f110080
			public const int MeasureTypeEnum_ComVarIndex = 2131296384;
			
			// aapt resource value: 0x7f110081
			public const int MeasureTypeEnum_ComVar_Digital_Index = 2131296385;
			
			// aapt resource value: 0x7f110066
			public const int MeasureTypeEnum_CPUTempIndex = 2131296358;
			
			// aapt resource value: 0x7f110083
			public const int MeasureTypeEnum_CustomData10Index = 2131296387;
			
			// aapt resource value: 0x7f110084
			public const int MeasureTypeEnum_CustomData11Index = 2131296388;
			
			// aapt resource value: 0x7f110085
			public const int MeasureTypeEnum_CustomData12Index = 2131296389;
			
			// aapt resource value: 0x7f110086
			public const int MeasureTypeEnum_CustomData13Index = 2131296390;
			
			// aapt resource value: 0x7f110087
			public const int MeasureTypeEnum_CustomData14Index = 2131296391;
			
			// aapt resource value: 0x7f110088
			public const int MeasureTypeEnum_CustomData15Index = 2131296392;
			
			// aapt resource value: 0x7f110089
			public const int MeasureTypeEnum_CustomData16Index = 2131296393;
			
			// aapt resource value: 0x7f11008a
			public const int MeasureTypeEnum_CustomData17Index = 2131296394;
			
			// aapt resource value: 0x7f11008b
			public const int MeasureTypeEnum_CustomData18Index = 2131296395;
			
			// aapt resource value: 0x7f11008c
			public const int MeasureTypeEnum_CustomData19Index = 2131296396;
			
			// aapt resource value: 0x7f11008d
			public const int MeasureTypeEnum_CustomData1Index = 2131296397;
			
			// aapt resource value: 0x7f11008e
			public const int MeasureTypeEnum_CustomData20Index = 2131296398;
			
			// aapt resource value: 0x7f11008f
			public const int MeasureTypeEnum_CustomData2Index = 2131296399;
			
			// aapt resource value: 0x7f110090
			public const int MeasureTypeEnum_CustomData3Index = 2131296400;
			
			// aapt resource value: 0x7f110091
			public const int MeasureTypeEnum_CustomData4Index = 2131296401;
			
			// aapt resource value: 0x7f110092
			public const int MeasureTypeEnum_CustomData5Index = 2131296402;
			
			// aapt resource value: 0x7f110093
			public const int MeasureTypeEnum_CustomData6Index = 2131296403;
			
			// aapt resource value: 0x7f110094
			public const int MeasureTypeEnum_CustomData7Index = 2131296404;
			
			// aapt resource value: 0x7f110095
			public const int MeasureTypeEnum_CustomData8Index = 2131296405;
			
			// aapt resource value: 0x7f110096
			public const int MeasureTypeEnum_CustomData9Index = 2131296406;
			
			// aapt resource value: 0x7f110097
			public const int MeasureTypeEnum_CutOffInj_DigitalIndex = 2131296407;
			
			// aapt resource value: 0x7f110098
			public const int MeasureTypeEnum_CutOff_Digital_Index = 2131296408;
			
			// aapt resource value: 0x7f110067
			public const int MeasureTypeEnum_CUT_ALS_CTRL = 2131296359;
			
			// aapt resource value: 0x7f110068
			public const int MeasureTypeEnum_CUT_BURNOUT_CUT_RPM_Index = 2131296360;
			
			// aapt resource value: 0x7f110069
			public const int MeasureTypeEnum_CUT_BURNOUT_LIMIT_RPM_Index = 2131296361;
			
			// aapt resource value: 0x7f11006a
			public const int MeasureTypeEnum_CUT_DAVIS_CTRL = 2131296362;
			
			// aapt resource value: 0x7f11006b
			public const int MeasureTypeEnum_CUT_DRVSHFTLIMITER_Index = 2131296363;
			
			// aapt resource value: 0x7f11006c
			public const int MeasureTypeEnum_CUT_EXTERN_LIMIT_Index = 2131296364;
			
			// aapt resource value: 0x7f11006d
			public const int MeasureTypeEnum_CUT_GEARCHANGEOUT_CTRL = 2131296365;
			
			// aapt resource value: 0x7f11006e
			public const int MeasureTypeEnum_CUT_GEARCHANGE_CTRL = 2131296366;
			
			// aapt resource value: 0x7f11006f
			public const int MeasureTypeEnum_CUT_GEARCHGMNGR_CTRL = 2131296367;
			
			// aapt resource value: 0x7f110070
			public const int MeasureTypeEnum_CUT_HARD_CUT_RPM_Index = 2131296368;
			
			// aapt resource value: 0x7f110071
			public const int MeasureTypeEnum_CUT_MSDCUTSECURE_RPM_Index = 2131296369;
			
			// aapt resource value: 0x7f110072
			public const int MeasureTypeEnum_CUT_PITLIMIT_CTRL = 2131296370;
			
			// aapt resource value: 0x7f110073
			public const int MeasureTypeEnum_CUT_REVLIMITER_CTRL_Index = 2131296371;
			
			// aapt resource value: 0x7f110074
			public const int MeasureTypeEnum_CUT_SECURE_MODE_RPM_Index = 2131296372;
			
			// aapt resource value: 0x7f110075
			public const int MeasureTypeEnum_CUT_THREESTEP_CUT_RPM_Index = 2131296373;
			
			// aapt resource value: 0x7f110076
			public const int MeasureTypeEnum_CUT_TRACTION_CTRL = 2131296374;
			
			// aapt resource value: 0x7f110077
			public const int MeasureTypeEnum_CUT_TWOSTEP_CUT_RPM_Index = 2131296375;
			
			// aapt resource value: 0x7f110078
			public const int MeasureTypeEnum_CUT_WHEELIE_CTRL = 2131296376;
			
			// aapt resource value: 0x7f110099
			public const int MeasureTypeEnum_Cylinder_10_EGTIndex = 2131296409;
			
			// aapt resource value: 0x7f11009a
			public const int MeasureTypeEnum_Cylinder_10_O2Index = 2131296410;
			
			// aapt resource value: 0x7f11009b
			public const int MeasureTypeEnum_Cylinder_11_EGTIndex = 2131296411;
			
			// aapt resource value: 0x7f11009c
			public const int MeasureTypeEnum_Cylinder_11_O2Index = 2131296412;
			
			// aapt resource value: 0x7f11009d
			public const int MeasureTypeEnum_Cylinder_12_EGTIndex = 2131296413;
			
			// aapt resource value: 0x7f11009e
			public const int MeasureTypeEnum_Cylinder_12_O2Index = 2131296414;
			
			// aapt resource value: 0x7f11009f
			public const int MeasureTypeEnum_Cylinder_1_EGTIndex = 2131296415;
			
			// aapt resource value: 0x7f1100a0
			public const int MeasureTypeEnum_Cylinder_1_O2Index = 2131296416;
			
			// aapt resource value: 0x7f1100a1
			public const int MeasureTypeEnum_Cylinder_2_EGTIndex = 2131296417;
			
			// aapt resource value: 0x7f1100a2
			public const int MeasureTypeEnum_Cylinder_2_O2Index = 2131296418;
			
			// aapt resource value: 0x7f1100a3
			public const int MeasureTypeEnum_Cylinder_3_EGTIndex = 2131296419;
			
			// aapt resource value: 0x7f1100a4
			public const int MeasureTypeEnum_Cylinder_3_O2Index = 2131296420;
			
			// aapt resource value: 0x7f1100a5
			public const int MeasureTypeEnum_Cylinder_4_EGTIndex = 2131296421;
			
			// aapt resource value: 0x7f1100a6
			public const int MeasureTypeEnum_Cylinder_4_O2Index = 2131296422;
			
			// aapt resource value: 0x7f1100a7
			public const int MeasureTypeEnum_Cylinder_5_EGTIndex = 2131296423;
			
			// aapt resource value: 0x7f1100a8
			public const int MeasureTypeEnum_Cylinder_5_O2Index = 2131296424;
			
			// aapt resource value: 0x7f1100a9
			public const int MeasureTypeEnum_Cylinder_6_EGTIndex = 2131296425;
			
			// aapt resource value: 0x7f1100aa
			public const int MeasureTypeEnum_Cylinder_6_O2Index = 2131296426;
			
			// aapt resource value: 0x7f1100ab
			public const int MeasureTypeEnum_Cylinder_7_EGTIndex = 2131296427;
			
			// aapt resource value: 0x7f1100ac
			public const int MeasureTypeEnum_Cylinder_7_O2Index = 2131296428;
			
			// aapt resource value: 0x7f1100ad
			public const int MeasureTypeEnum_Cylinder_8_EGTIndex = 2131296429;
			
			// aapt resource value: 0x7f1100ae
			public const int MeasureTypeEnum_Cylinder_8_O2Index = 2131296430;
			
			// aapt resource value: 0x7f1100af
			public const int MeasureTypeEnum_Cylinder_9_EGTIndex = 2131296431;
			
			// aapt resource value: 0x7f1100b0
			public const int MeasureTypeEnum_Cylinder_9_O2Index = 2131296432;
			
			// aapt resource value: 0x7f1100b6
			public const int MeasureTypeEnum_DashBtn_SwitchIndex = 2131296438;
			
			// aapt resource value: 0x7f1100b1
			public const int MeasureTypeEnum_DASH_ITEM_DATA_EV_METRICS_LAST_CHARGE_EFFICIENCY = 2131296433;
			
			// aapt resource value: 0x7f1100b2
			public const int MeasureTypeEnum_DASH_ITEM_EV_ENERGY = 2131296434;
			
			// aapt resource value: 0x7f1100b3
			public const int MeasureTypeEnum_DASH_ITEM_EV_METRICS_CUR_EFFICIENCY = 2131296435;
			
			// aapt resource value: 0x7f1100b4
			public const int MeasureTypeEnum_DASH_ITEM_EV_METRICS_LAST_TRIP_EFFICIENCY = 2131296436;
			
			// aapt resource value: 0x7f1100b7
			public const int MeasureTypeEnum_Datalogger_SwitchIndex = 2131296439;
			
			// aapt resource value: 0x7f1100b5
			public const int MeasureTypeEnum_DATA_ITEM_EV_POWER = 2131296437;
			
			// aapt resource value: 0x7f1100b8
			public const int MeasureTypeEnum_DavisProfiler_CutSgnlIndex = 2131296440;
			
			// aapt resource value: 0x7f1100ba
			public const int MeasureTypeEnum_DavisProfiler_RetardIndex = 2131296442;
			
			// aapt resource value: 0x7f1100b9
			public const int MeasureTypeEnum_DavisProfiler_RetSgnlIndex = 2131296441;
			
			// aapt resource value: 0x7f1100bb
			public const int MeasureTypeEnum_DayNight_SwitchIndex = 2131296443;
			
			// aapt resource value: 0x7f1100bc
			public const int MeasureTypeEnum_DeadTimeBankAIndex = 2131296444;
			
			// aapt resource value: 0x7f1100bd
			public const int MeasureTypeEnum_DeadTimeBankBIndex = 2131296445;
			
			// aapt resource value: 0x7f1100be
			public const int MeasureTypeEnum_DecayInj_DigitalIndex = 2131296446;
			
			// aapt resource value: 0x7f1100bf
			public const int MeasureTypeEnum_DeltaTPS_Index = 2131296447;
			
			// aapt resource value: 0x7f1100c0
			public const int MeasureTypeEnum_DiffCtrl_EngPosition_1Index = 2131296448;
			
			// aapt resource value: 0x7f1100c1
			public const int MeasureTypeEnum_DiffCtrl_EngPosition_2Index = 2131296449;
			
			// aapt resource value: 0x7f1100c2
			public const int MeasureTypeEnum_DiffCtrl_EngPosition_3Index = 2131296450;
			
			// aapt resource value: 0x7f1100c3
			public const int MeasureTypeEnum_DiffCtrl_EngPosition_4Index = 2131296451;
			
			// aapt resource value: 0x7f1100c4
			public const int MeasureTypeEnum_DiffCtrl_EngPosition_5Index = 2131296452;
			
			// aapt resource value: 0x7f1100c5
			public const int MeasureTypeEnum_DiffCtrl_SelPosition_1Index = 2131296453;
			
			// aapt resource value: 0x7f1100c6
			public const int MeasureTypeEnum_DiffCtrl_SelPosition_2Index = 2131296454;
			
			// aapt resource value: 0x7f1100c7
			public const int MeasureTypeEnum_DiffSpeed_Math = 2131296455;
			
			// aapt resource value: 0x7f1100c8
			public const int MeasureTypeEnum_DigitalChannel4Index = 2131296456;
			
			// aapt resource value: 0x7f1100c9
			public const int MeasureTypeEnum_DigitalVeldeNix_HiPowerMode = 2131296457;
			
			// aapt resource value: 0x7f1100ca
			public const int MeasureTypeEnum_DigitalVeldeNix_PowerLevelSignal = 2131296458;
			
			// aapt resource value: 0x7f1100cb
			public const int MeasureTypeEnum_DigitalVeldeNix_TriggerDetected = 2131296459;
			
			// aapt resource value: 0x7f1100cc
			public const int MeasureTypeEnum_Disabled_EGTIndex = 2131296460;
			
			// aapt resource value: 0x7f1100cd
			public const int MeasureTypeEnum_Disabled_O2Index = 2131296461;
			
			// aapt resource value: 0x7f1100ce
			public const int MeasureTypeEnum_DisplayRPMIndex = 2131296462;
			
			// aapt resource value: 0x7f1100cf
			public const int MeasureTypeEnum_DistanceAccelCalcIndex = 2131296463;
			
			// aapt resource value: 0x7f1100d0
			public const int MeasureTypeEnum_Distance_Math = 2131296464;
			
			// aapt resource value: 0x7f1100d1
			public const int MeasureTypeEnum_DownShift_BtnIndex = 2131296465;
			
			// aapt resource value: 0x7f1100d2
			public const int MeasureTypeEnum_DownShift_Digital_Index = 2131296466;
			
			// aapt resource value: 0x7f1100d3
			public const int MeasureTypeEnum_Downshift_Request_Index = 2131296467;
			
			// aapt resource value: 0x7f1100d4
			public const int MeasureTypeEnum_Downshift_Validated_Index = 2131296468;
			
			// aapt resource value: 0x7f1100d5
			public const int MeasureTypeEnum_DriveShaftRPMIndex = 2131296469;
			
			// aapt resource value: 0x7f1100d6
			public const int MeasureTypeEnum_DryNitro1Index = 2131296470;
			
			// aapt resource value: 0x7f1100d7
			public const int MeasureTypeEnum_DryNitro2Index = 2131296471;
			
			// aapt resource value: 0x7f1100d8
			public const int MeasureTypeEnum_DutyBankA = 2131296472;
			
			// aapt resource value: 0x7f1100d9
			public const int MeasureTypeEnum_DutyBankB = 2131296473;
			
			// aapt resource value: 0x7f1100da
			public const int MeasureTypeEnum_DutyInjCil10BankAIndex = 2131296474;
			
			// aapt resource value: 0x7f1100db
			public const int MeasureTypeEnum_DutyInjCil10BankBIndex = 2131296475;
			
			// aapt resource value: 0x7f1100dc
			public const int MeasureTypeEnum_DutyInjCil11BankAIndex = 2131296476;
			
			// aapt resource value: 0x7f1100dd
			public const int MeasureTypeEnum_DutyInjCil11BankBIndex = 2131296477;
			
			// aapt resource value: 0x7f1100de
			public const int MeasureTypeEnum_DutyInjCil12BankAIndex = 2131296478;
			
			// aapt resource value: 0x7f1100df
			public const int MeasureTypeEnum_DutyInjCil12BankBIndex = 2131296479;
			
			// aapt resource value: 0x7f1100e0
			public const int MeasureTypeEnum_DutyInjCil1BankAIndex = 2131296480;
			
			// aapt resource value: 0x7f1100e1
			public const int MeasureTypeEnum_DutyInjCil1BankBIndex = 2131296481;
			
			// aapt resource value: 0x7f1100e2
			public const int MeasureTypeEnum_DutyInjCil2BankAIndex = 2131296482;
			
			// aapt resource value: 0x7f1100e3
			public const int MeasureTypeEnum_DutyInjCil2BankBIndex = 2131296483;
			
			// aapt resource value: 0x7f1100e4
			public const int MeasureTypeEnum_DutyInjCil3BankAIndex = 2131296484;
			
			// aapt resource value: 0x7f1100e5
			public const int MeasureTypeEnum_DutyInjCil3BankBIndex = 2131296485;
			
			// aapt resource value: 0x7f1100e6
			public const int MeasureTypeEnum_DutyInjCil4BankAIndex = 2131296486;
			
			// aapt resource value: 0x7f1100e7
			public const int MeasureTypeEnum_DutyInjCil4BankBIndex = 2131296487;
			
			// aapt resource value: 0x7f1100e8
			public const int MeasureTypeEnum_DutyInjCil5BankAIndex = 2131296488;
			
			// aapt resource value: 0x7f1100e9
			public const int MeasureTypeEnum_DutyInjCil5BankBIndex = 2131296489;
			
			// aapt resource value: 0x7f1100ea
			public const int MeasureTypeEnum_DutyInjCil6BankAIndex = 2131296490;
			
			// aapt resource value: 0x7f1100eb
			public const int MeasureTypeEnum_DutyInjCil6BankBIndex = 2131296491;
			
			// aapt resource value: 0x7f1100ec
			public const int MeasureTypeEnum_DutyInjCil7BankAIndex = 2131296492;
			
			// aapt resource value: 0x7f1100ed
			public const int MeasureTypeEnum_DutyInjCil7BankBIndex = 2131296493;
			
			// aapt resource value: 0x7f1100ee
			public const int MeasureTypeEnum_DutyInjCil8BankAIndex = 2131296494;
			
			// aapt resource value: 0x7f1100ef
			public const int MeasureTypeEnum_DutyInjCil8BankBIndex = 2131296495;
			
			// aapt resource value: 0x7f1100f0
			public const int MeasureTypeEnum_DutyInjCil9BankAIndex = 2131296496;
			
			// aapt resource value: 0x7f1100f1
			public const int MeasureTypeEnum_DutyInjCil9BankBIndex = 2131296497;
			
			// aapt resource value: 0x7f1100f2
			public const int MeasureTypeEnum_DutyNitroEnrichByPWM_AIndex = 2131296498;
			
			// aapt resource value: 0x7f1100f3
			public const int MeasureTypeEnum_DutyNitroEnrichByPWM_BIndex = 2131296499;
			
			// aapt resource value: 0x7f1100f5
			public const int MeasureTypeEnum_EGate1_DutyCycle_Index = 2131296501;
			
			// aapt resource value: 0x7f1100f6
			public const int MeasureTypeEnum_EGate1_Flow_Index = 2131296502;
			
			// aapt resource value: 0x7f110463
			public const int MeasureTypeEnum_eGate1_InitialPosDiff_Index = 2131297379;
			
			// aapt resource value: 0x7f1100f7
			public const int MeasureTypeEnum_EGate1_PosTarget_Index = 2131296503;
			
			// aapt resource value: 0x7f1100f8
			public const int MeasureTypeEnum_EGate1_Pos_Index = 2131296504;
			
			// aapt resource value: 0x7f1100f9
			public const int MeasureTypeEnum_EGate1_PreLoadOn_Digital_Index = 2131296505;
			
			// aapt resource value: 0x7f110158
			public const int MeasureTypeEnum_Egate1_ProtectOn_Digital_Index = 2131296600;
			
			// aapt resource value: 0x7f1100fa
			public const int MeasureTypeEnum_EGate1_SpeedRate_Index = 2131296506;
			
			// aapt resource value: 0x7f1100fb
			public const int MeasureTypeEnum_EGate1_Temp_Index = 2131296507;
			
			// aapt resource value: 0x7f1100fc
			public const int MeasureTypeEnum_EGate2_DutyCycle_Index = 2131296508;
			
			// aapt resource value: 0x7f1100fd
			public const int MeasureTypeEnum_EGate2_Flow_Index = 2131296509;
			
			// aapt resource value: 0x7f110464
			public const int MeasureTypeEnum_eGate2_InitialPosDiff_Index = 2131297380;
			
			// aapt resource value: 0x7f1100fe
			public const int MeasureTypeEnum_EGate2_PosTarget_Index = 2131296510;
			
			// aapt resource value: 0x7f1100ff
			public const int MeasureTypeEnum_EGate2_Pos_Index = 2131296511;
			
			// aapt resource value: 0x7f110100
			public const int MeasureTypeEnum_EGate2_PreLoadOn_Digital_Index = 2131296512;
			
			// aapt resource value: 0x7f110159
			public const int MeasureTypeEnum_Egate2_ProtectOn_Digital_Index = 2131296601;
			
			// aapt resource value: 0x7f110101
			public const int MeasureTypeEnum_EGate2_SpeedRate_Index = 2131296513;
			
			// aapt resource value: 0x7f110102
			public const int MeasureTypeEnum_EGate2_Temp_Index = 2131296514;
			
			// aapt resource value: 0x7f110103
			public const int MeasureTypeEnum_EGateBoostPBtn_Digital_Index = 2131296515;
			
			// aapt resource value: 0x7f110104
			public const int MeasureTypeEnum_EGate_BoostP_InputIndex = 2131296516;
			
			// aapt resource value: 0x7f11015a
			public const int MeasureTypeEnum_Egate_ClosedLoop_Digital_Index = 2131296602;
			
			// aapt resource value: 0x7f110465
			public const int MeasureTypeEnum_eGate_InitialPos_Index = 2131297381;
			
			// aapt resource value: 0x7f110105
			public const int MeasureTypeEnum_EGate_MapTarget_Index = 2131296517;
			
			// aapt resource value: 0x7f11015b
			public const int MeasureTypeEnum_Egate_MAP_PID_D_Val_Index = 2131296603;
			
			// aapt resource value: 0x7f11015c
			public const int MeasureTypeEnum_Egate_MAP_PID_I_Val_Index = 2131296604;
			
			// aapt resource value: 0x7f11015d
			public const int MeasureTypeEnum_Egate_MAP_PID_P_Val_Index = 2131296605;
			
			// aapt resource value: 0x7f11015e
			public const int MeasureTypeEnum_Egate_MAP_PID_Sum_Val_Index = 2131296606;
			
			// aapt resource value: 0x7f1100f4
			public const int MeasureTypeEnum_EGT_Average_Math = 2131296500;
			
			// aapt resource value: 0x7f11015f
			public const int MeasureTypeEnum_ElectronicBlowOff_Out_Digital_Index = 2131296607;
			
			// aapt resource value: 0x7f110160
			public const int MeasureTypeEnum_Eletro1Index = 2131296608;
			
			// aapt resource value: 0x7f110161
			public const int MeasureTypeEnum_Eletro1_Digital_Index = 2131296609;
			
			// aapt resource value: 0x7f110162
			public const int MeasureTypeEnum_Eletro1_InjEnrichIndex = 2131296610;
			
			// aapt resource value: 0x7f110163
			public const int MeasureTypeEnum_Eletro1_PWMIndex = 2131296611;
			
			// aapt resource value: 0x7f110164
			public const int MeasureTypeEnum_Eletro2Index = 2131296612;
			
			// aapt resource value: 0x7f110165
			public const int MeasureTypeEnum_Eletro2_Digital_Index = 2131296613;
			
			// aapt resource value: 0x7f110166
			public const int MeasureTypeEnum_EngineLoad_Index = 2131296614;
			
			// aapt resource value: 0x7f110167
			public const int MeasureTypeEnum_EngineModeIndex = 2131296615;
			
			// aapt resource value: 0x7f110168
			public const int MeasureTypeEnum_EnginePower_Index = 2131296616;
			
			// aapt resource value: 0x7f110169
			public const int MeasureTypeEnum_EngineTempIndex = 2131296617;
			
			// aapt resource value: 0x7f11016a
			public const int MeasureTypeEnum_EngineTorque_Index = 2131296618;
			
			// aapt resource value: 0x7f11016b
			public const int MeasureTypeEnum_Engine_Cranking_Digital_Index = 2131296619;
			
			// aapt resource value: 0x7f11016c
			public const int MeasureTypeEnum_Engine_Idle_Digital_Index = 2131296620;
			
			// aapt resource value: 0x7f11016d
			public const int MeasureTypeEnum_Engine_Off_Digital_Index = 2131296621;
			
			// aapt resource value: 0x7f110106
			public const int MeasureTypeEnum_ETPS1MotorIndex = 2131296518;
			
			// aapt resource value: 0x7f110107
			public const int MeasureTypeEnum_ETPS2MotorIndex = 2131296519;
			
			// aapt resource value: 0x7f110108
			public const int MeasureTypeEnum_EVEngModeIndex = 2131296520;
			
			// aapt resource value: 0x7f11010a
			public const int MeasureTypeEnum_EV_BatteryCurrentInputIndex = 2131296522;
			
			// aapt resource value: 0x7f11010b
			public const int MeasureTypeEnum_EV_Battery_CCLValueIndex = 2131296523;
			
			// aapt resource value: 0x7f11010c
			public const int MeasureTypeEnum_EV_Battery_CellOpenVoltage_Index = 2131296524;
			
			// aapt resource value: 0x7f11010d
			public const int MeasureTypeEnum_EV_Battery_DCLValueIndex = 2131296525;
			
			// aapt resource value: 0x7f11010e
			public const int MeasureTypeEnum_EV_Battery_HighestCellTempIndex = 2131296526;
			
			// aapt resource value: 0x7f11010f
			public const int MeasureTypeEnum_EV_Battery_HighestCellVoltageIndex = 2131296527;
			
			// aapt resource value: 0x7f110110
			public const int MeasureTypeEnum_EV_Battery_LowestCellTempIndex = 2131296528;
			
			// aapt resource value: 0x7f110111
			public const int MeasureTypeEnum_EV_Battery_LowestCellVoltageIndex = 2131296529;
			
			// aapt resource value: 0x7f110112
			public const int MeasureTypeEnum_EV_Battery_PackOpenVoltage_Index = 2131296530;
			
			// aapt resource value: 0x7f110109
			public const int MeasureTypeEnum_EV_BMS_StatusFlagsIndex = 2131296521;
			
			// aapt resource value: 0x7f110113
			public const int MeasureTypeEnum_EV_BreakPedalIndex = 2131296531;
			
			// aapt resource value: 0x7f110114
			public const int MeasureTypeEnum_EV_CAN_RX_BMS_Digital_Index = 2131296532;
			
			// aapt resource value: 0x7f110115
			public const int MeasureTypeEnum_EV_CAN_RX_Inverter_Digital_Index = 2131296533;
			
			// aapt resource value: 0x7f110116
			public const int MeasureTypeEnum_EV_CAN_RX_OBC_Digital_Index = 2131296534;
			
			// aapt resource value: 0x7f110117
			public const int MeasureTypeEnum_EV_ChargeCtrlBtnIndex = 2131296535;
			
			// aapt resource value: 0x7f110118
			public const int MeasureTypeEnum_EV_ChargeRequestIndex = 2131296536;
			
			// aapt resource value: 0x7f110119
			public const int MeasureTypeEnum_EV_ChargeRequest_BtnIndex = 2131296537;
			
			// aapt resource value: 0x7f11011a
			public const int MeasureTypeEnum_EV_CreepingTorqueTargetIndex = 2131296538;
			
			// aapt resource value: 0x7f11011b
			public const int MeasureTypeEnum_EV_Creeping_D_TermIndex = 2131296539;
			
			// aapt resource value: 0x7f11011c
			public const int MeasureTypeEnum_EV_Creeping_I_TermIndex = 2131296540;
			
			// aapt resource value: 0x7f11011d
			public const int MeasureTypeEnum_EV_Creeping_P_TermIndex = 2131296541;
			
			// aapt resource value: 0x7f11011e
			public const int MeasureTypeEnum_EV_CurrentStateIndex = 2131296542;
			
			// aapt resource value: 0x7f11011f
			public const int MeasureTypeEnum_EV_DCDC_On_Digital_Index = 2131296543;
			
			// aapt resource value: 0x7f110121
			public const int MeasureTypeEnum_EV_EnableAll_BtnIndex = 2131296545;
			
			// aapt resource value: 0x7f110122
			public const int MeasureTypeEnum_EV_EnableAll_KeyPad_Index = 2131296546;
			
			// aapt resource value: 0x7f110123
			public const int MeasureTypeEnum_EV_Enable_BtnIndex = 2131296547;
			
			// aapt resource value: 0x7f110124
			public const int MeasureTypeEnum_EV_EnergyIndex = 2131296548;
			
			// aapt resource value: 0x7f110125
			public const int MeasureTypeEnum_EV_Engine_1_CurrentIndex = 2131296549;
			
			// aapt resource value: 0x7f110126
			public const int MeasureTypeEnum_EV_Engine_1_RPMIndex = 2131296550;
			
			// aapt resource value: 0x7f110127
			public const int MeasureTypeEnum_EV_Engine_1_TemperatureIndex = 2131296551;
			
			// aapt resource value: 0x7f110128
			public const int MeasureTypeEnum_EV_Engine_1_TorqueIndex = 2131296552;
			
			// aapt resource value: 0x7f110129
			public const int MeasureTypeEnum_EV_Engine_1_VoltageIndex = 2131296553;
			
			// aapt resource value: 0x7f11012a
			public const int MeasureTypeEnum_EV_Engine_2_CurrentIndex = 2131296554;
			
			// aapt resource value: 0x7f11012b
			public const int MeasureTypeEnum_EV_Engine_2_RPMIndex = 2131296555;
			
			// aapt resource value: 0x7f11012c
			public const int MeasureTypeEnum_EV_Engine_2_TemperatureIndex = 2131296556;
			
			// aapt resource value: 0x7f11012d
			public const int MeasureTypeEnum_EV_Engine_2_TorqueIndex = 2131296557;
			
			// aapt resource value: 0x7f11012e
			public const int MeasureTypeEnum_EV_Engine_2_VoltageIndex = 2131296558;
			
			// aapt resource value: 0x7f110120
			public const int MeasureTypeEnum_EV_ETPSInputIndex = 2131296544;
			
			// aapt resource value: 0x7f110000
			public const int MeasureTypeEnum_EV_ForwardOrBack_Gauge_Index = 2131296256;
			
			// aapt resource value: 0x7f110130
			public const int MeasureTypeEnum_EV_FrontOrBackDirection_BtnIndex = 2131296560;
			
			// aapt resource value: 0x7f110131
			public const int MeasureTypeEnum_EV_FrontOrBackDirection_KeyPad_Index = 2131296561;
			
			// aapt resource value: 0x7f110132
			public const int MeasureTypeEnum_EV_InverterDcBusVoltageIndex = 2131296562;
			
			// aapt resource value: 0x7f110133
			public const int MeasureTypeEnum_EV_InverterPowerUp_BtnIndex = 2131296563;
			
			// aapt resource value: 0x7f110134
			public const int MeasureTypeEnum_EV_Inverter_1_TemperatureIndex = 2131296564;
			
			// aapt resource value: 0x7f110135
			public const int MeasureTypeEnum_EV_Inverter_2_TemperatureIndex = 2131296565;
			
			// aapt resource value: 0x7f110136
			public const int MeasureTypeEnum_EV_Inverter_ActualFaultIndex = 2131296566;
			
			// aapt resource value: 0x7f110137
			public const int MeasureTypeEnum_EV_MetricsCurEfficiencyIndex = 2131296567;
			
			// aapt resource value: 0x7f110138
			public const int MeasureTypeEnum_EV_MetricsLastChargeEfficiencyIndex = 2131296568;
			
			// aapt resource value: 0x7f110139
			public const int MeasureTypeEnum_EV_MetricsLastTripEfficiencyIndex = 2131296569;
			
			// aapt resource value: 0x7f11013a
			public const int MeasureTypeEnum_EV_PowerIndex = 2131296570;
			
			// aapt resource value: 0x7f11013b
			public const int MeasureTypeEnum_EV_Range_km_Index = 2131296571;
			
			// aapt resource value: 0x7f11013c
			public const int MeasureTypeEnum_EV_RegenInputIndex = 2131296572;
			
			// aapt resource value: 0x7f11013d
			public const int MeasureTypeEnum_EV_RegenTargetIndex = 2131296573;
			
			// aapt resource value: 0x7f11013e
			public const int MeasureTypeEnum_EV_Regen_BatterySOCIndex = 2131296574;
			
			// aapt resource value: 0x7f11013f
			public const int MeasureTypeEnum_EV_Regen_BrakePressIndex = 2131296575;
			
			// aapt resource value: 0x7f110140
			public const int MeasureTypeEnum_EV_Regen_OpenBatteryVoltageIndex = 2131296576;
			
			// aapt resource value: 0x7f110141
			public const int MeasureTypeEnum_EV_Regen_OpenCellVoltageIndex = 2131296577;
			
			// aapt resource value: 0x7f110142
			public const int MeasureTypeEnum_EV_Regen_PedalPosIndex = 2131296578;
			
			// aapt resource value: 0x7f110143
			public const int MeasureTypeEnum_EV_Regen_RPMIndex = 2131296579;
			
			// aapt resource value: 0x7f110144
			public const int MeasureTypeEnum_EV_Regen_SpeedIndex = 2131296580;
			
			// aapt resource value: 0x7f110145
			public const int MeasureTypeEnum_EV_Regen_TempBatteryIndex = 2131296581;
			
			// aapt resource value: 0x7f110146
			public const int MeasureTypeEnum_EV_Regen_TempInvIndex = 2131296582;
			
			// aapt resource value: 0x7f110147
			public const int MeasureTypeEnum_EV_Regen_TempMotorIndex = 2131296583;
			
			// aapt resource value: 0x7f110148
			public const int MeasureTypeEnum_EV_ReverseCtrlTorqueTargetIndex = 2131296584;
			
			// aapt resource value: 0x7f110149
			public const int MeasureTypeEnum_EV_Reverse_D_TermIndex = 2131296585;
			
			// aapt resource value: 0x7f11014a
			public const int MeasureTypeEnum_EV_Reverse_I_TermIndex = 2131296586;
			
			// aapt resource value: 0x7f11014b
			public const int MeasureTypeEnum_EV_Reverse_P_TermIndex = 2131296587;
			
			// aapt resource value: 0x7f11014c
			public const int MeasureTypeEnum_EV_StopGo_BtnIndex = 2131296588;
			
			// aapt resource value: 0x7f11014d
			public const int MeasureTypeEnum_EV_TorqueTargetIndex = 2131296589;
			
			// aapt resource value: 0x7f11014e
			public const int MeasureTypeEnum_EV_Torque_ATCIndex = 2131296590;
			
			// aapt resource value: 0x7f11014f
			public const int MeasureTypeEnum_EV_Torque_BatterySOCIndex = 2131296591;
			
			// aapt resource value: 0x7f110150
			public const int MeasureTypeEnum_EV_Torque_OpenBatteryVoltageIndex = 2131296592;
			
			// aapt resource value: 0x7f110151
			public const int MeasureTypeEnum_EV_Torque_OpenCellVoltageIndex = 2131296593;
			
			// aapt resource value: 0x7f110152
			public const int MeasureTypeEnum_EV_Torque_PedalPosIndex = 2131296594;
			
			// aapt resource value: 0x7f110153
			public const int MeasureTypeEnum_EV_Torque_RPMIndex = 2131296595;
			
			// aapt resource value: 0x7f110154
			public const int MeasureTypeEnum_EV_Torque_SpeedIndex = 2131296596;
			
			// aapt resource value: 0x7f110155
			public const int MeasureTypeEnum_EV_Torque_TempBatteryIndex = 2131296597;
			
			// aapt resource value: 0x7f110156
			public const int MeasureTypeEnum_EV_Torque_TempInvIndex = 2131296598;
			
			// aapt resource value: 0x7f110157
			public const int MeasureTypeEnum_EV_Torque_TempMotorIndex = 2131296599;
			
			// aapt resource value: 0x7f11016e
			public const int MeasureTypeEnum_Exhaust_EGTIndex = 2131296622;
			
			// aapt resource value: 0x7f11016f
			public const int MeasureTypeEnum_Exhaust_O2Index = 2131296623;
			
			// aapt resource value: 0x7f1101fd
			public const int MeasureTypeEnum_ExternalCtrl_Mode_Digital_Index = 2131296765;
			
			// aapt resource value: 0x7f110172
			public const int MeasureTypeEnum_ExtIgnB_CapCharge_1Index = 2131296626;
			
			// aapt resource value: 0x7f110173
			public const int MeasureTypeEnum_ExtIgnB_CapCharge_2Index = 2131296627;
			
			// aapt resource value: 0x7f110174
			public const int MeasureTypeEnum_ExtIgnB_CapTime_1Index = 2131296628;
			
			// aapt resource value: 0x7f110175
			public const int MeasureTypeEnum_ExtIgnB_CapTime_2Index = 2131296629;
			
			// aapt resource value: 0x7f110170
			public const int MeasureTypeEnum_ExtIgnB_CPU_SupplyIndex = 2131296624;
			
			// aapt resource value: 0x7f110171
			public const int MeasureTypeEnum_ExtIgnB_CPU_TempIndex = 2131296625;
			
			// aapt resource value: 0x7f110176
			public const int MeasureTypeEnum_ExtIgnB_DamagedOutsIndex = 2131296630;
			
			// aapt resource value: 0x7f110177
			public const int MeasureTypeEnum_ExtIgnB_DisabledOutsIndex = 2131296631;
			
			// aapt resource value: 0x7f110178
			public const int MeasureTypeEnum_ExtIgnB_ErrorCodeIndex = 2131296632;
			
			// aapt resource value: 0x7f110179
			public const int MeasureTypeEnum_ExtIgnB_NoLoadOutsIndex = 2131296633;
			
			// aapt resource value: 0x7f11017b
			public const int MeasureTypeEnum_ExtIgnB_OperationStautsIndex = 2131296635;
			
			// aapt resource value: 0x7f11017a
			public const int MeasureTypeEnum_ExtIgnB_OperTimeIndex = 2131296634;
			
			// aapt resource value: 0x7f11017c
			public const int MeasureTypeEnum_ExtIgnB_PartialDischOutsIndex = 2131296636;
			
			// aapt resource value: 0x7f11017d
			public const int MeasureTypeEnum_ExtIgnB_PowerLevelIndex = 2131296637;
			
			// aapt resource value: 0x7f11017e
			public const int MeasureTypeEnum_ExtIgnB_PowerSupplyDropIndex = 2131296638;
			
			// aapt resource value: 0x7f11017f
			public const int MeasureTypeEnum_ExtIgnB_PowerSupplyIndex = 2131296639;
			
			// aapt resource value: 0x7f110180
			public const int MeasureTypeEnum_ExtIgnB_Switch_VoltIndex = 2131296640;
			
			// aapt resource value: 0x7f110181
			public const int MeasureTypeEnum_ExtIgnB_TemperatureIndex = 2131296641;
			
			// aapt resource value: 0x7f110184
			public const int MeasureTypeEnum_ExtIgn_CapCharge_1Index = 2131296644;
			
			// aapt resource value: 0x7f110185
			public const int MeasureTypeEnum_ExtIgn_CapCharge_2Index = 2131296645;
			
			// aapt resource value: 0x7f110186
			public const int MeasureTypeEnum_ExtIgn_CapTime_1Index = 2131296646;
			
			// aapt resource value: 0x7f110187
			public const int MeasureTypeEnum_ExtIgn_CapTime_2Index = 2131296647;
			
			// aapt resource value: 0x7f110182
			public const int MeasureTypeEnum_ExtIgn_CPU_SupplyIndex = 2131296642;
			
			// aapt resource value: 0x7f110183
			public const int MeasureTypeEnum_ExtIgn_CPU_TempIndex = 2131296643;
			
			// aapt resource value: 0x7f110188
			public const int MeasureTypeEnum_ExtIgn_DamagedOutsIndex = 2131296648;
			
			// aapt resource value: 0x7f110189
			public const int MeasureTypeEnum_ExtIgn_DisabledOutsIndex = 2131296649;
			
			// aapt resource value: 0x7f11018a
			public const int MeasureTypeEnum_ExtIgn_Discharge_10Index = 2131296650;
			
			// aapt resource value: 0x7f11018b
			public const int MeasureTypeEnum_ExtIgn_Discharge_11Index = 2131296651;
			
			// aapt resource value: 0x7f11018c
			public const int MeasureTypeEnum_ExtIgn_Discharge_12Index = 2131296652;
			
			// aapt resource value: 0x7f11018d
			public const int MeasureTypeEnum_ExtIgn_Discharge_13Index = 2131296653;
			
			// aapt resource value: 0x7f11018e
			public const int MeasureTypeEnum_ExtIgn_Discharge_14Index = 2131296654;
			
			// aapt resource value: 0x7f11018f
			public const int MeasureTypeEnum_ExtIgn_Discharge_15Index = 2131296655;
			
			// aapt resource value: 0x7f110190
			public const int MeasureTypeEnum_ExtIgn_Discharge_16Index = 2131296656;
			
			// aapt resource value: 0x7f110191
			public const int MeasureTypeEnum_ExtIgn_Discharge_1Index = 2131296657;
			
			// aapt resource value: 0x7f110192
			public const int MeasureTypeEnum_ExtIgn_Discharge_2Index = 2131296658;
			
			// aapt resource value: 0x7f110193
			public const int MeasureTypeEnum_ExtIgn_Discharge_3Index = 2131296659;
			
			// aapt resource value: 0x7f110194
			public const int MeasureTypeEnum_ExtIgn_Discharge_4Index = 2131296660;
			
			// aapt resource value: 0x7f110195
			public const int MeasureTypeEnum_ExtIgn_Discharge_5Index = 2131296661;
			
			// aapt resource value: 0x7f110196
			public const int MeasureTypeEnum_ExtIgn_Discharge_6Index = 2131296662;
			
			// aapt resource value: 0x7f110197
			public const int MeasureTypeEnum_ExtIgn_Discharge_7Index = 2131296663;
			
			// aapt resource value: 0x7f110198
			public const int MeasureTypeEnum_ExtIgn_Discharge_8Index = 2131296664;
			
			// aapt resource value: 0x7f110199
			public const int MeasureTypeEnum_ExtIgn_Discharge_9Index = 2131296665;
			
			// aapt resource value: 0x7f11019a
			public const int MeasureTypeEnum_ExtIgn_ErrorCodeIndex = 2131296666;
			
			// aapt resource value: 0x7f11019b
			public const int MeasureTypeEnum_ExtIgn_Ign1_Index = 2131296667;
			
			// aapt resource value: 0x7f11019c
			public const int MeasureTypeEnum_ExtIgn_Ign2_Index = 2131296668;
			
			// aapt resource value: 0x7f11019d
			public const int MeasureTypeEnum_ExtIgn_Ign3_Index = 2131296669;
			
			// aapt resource value: 0x7f11019e
			public const int MeasureTypeEnum_ExtIgn_Ign4_Index = 2131296670;
			
			// aapt resource value: 0x7f11019f
			public const int MeasureTypeEnum_ExtIgn_Ign5_Index = 2131296671;
			
			// aapt resource value: 0x7f1101a0
			public const int MeasureTypeEnum_ExtIgn_Ign6_Index = 2131296672;
			
			// aapt resource value: 0x7f1101a1
			public const int MeasureTypeEnum_ExtIgn_Ign7_Index = 2131296673;
			
			// aapt resource value: 0x7f1101a2
			public const int MeasureTypeEnum_ExtIgn_Ign8_Index = 2131296674;
			
			// aapt resource value: 0x7f1101a3
			public const int MeasureTypeEnum_ExtIgn_Index = 2131296675;
			
			// aapt resource value: 0x7f1101a4
			public const int MeasureTypeEnum_ExtIgn_NoLoadOutsIndex = 2131296676;
			
			// aapt resource value: 0x7f1101a6
			public const int MeasureTypeEnum_ExtIgn_OperationStautsIndex = 2131296678;
			
			// aapt resource value: 0x7f1101a5
			public const int MeasureTypeEnum_ExtIgn_OperTimeIndex = 2131296677;
			
			// aapt resource value: 0x7f1101a7
			public const int MeasureTypeEnum_ExtIgn_PartialDischOutsIndex = 2131296679;
			
			// aapt resource value: 0x7f1101a8
			public const int MeasureTypeEnum_ExtIgn_PowerLevelIndex = 2131296680;
			
			// aapt resource value: 0x7f1101a9
			public const int MeasureTypeEnum_ExtIgn_PowerSupplyDropIndex = 2131296681;
			
			// aapt resource value: 0x7f1101aa
			public const int MeasureTypeEnum_ExtIgn_PowerSupplyIndex = 2131296682;
			
			// aapt resource value: 0x7f1101ab
			public const int MeasureTypeEnum_ExtIgn_Switch_VoltIndex = 2131296683;
			
			// aapt resource value: 0x7f1101ac
			public const int MeasureTypeEnum_ExtIgn_TemperatureIndex = 2131296684;
			
			// aapt resource value: 0x7f1101ad
			public const int MeasureTypeEnum_ExtPnH_PCT_M1_1Index = 2131296685;
			
			// aapt resource value: 0x7f1101ae
			public const int MeasureTypeEnum_ExtPnH_PCT_M1_2Index = 2131296686;
			
			// aapt resource value: 0x7f1101af
			public const int MeasureTypeEnum_ExtPnH_PCT_M2_1Index = 2131296687;
			
			// aapt resource value: 0x7f1101b0
			public const int MeasureTypeEnum_ExtPnH_PCT_M2_2Index = 2131296688;
			
			// aapt resource value: 0x7f1101b1
			public const int MeasureTypeEnum_ExtPnH_PeakTime_10AIndex = 2131296689;
			
			// aapt resource value: 0x7f1101b2
			public const int MeasureTypeEnum_ExtPnH_PeakTime_10BIndex = 2131296690;
			
			// aapt resource value: 0x7f1101b3
			public const int MeasureTypeEnum_ExtPnH_PeakTime_11AIndex = 2131296691;
			
			// aapt resource value: 0x7f1101b4
			public const int MeasureTypeEnum_ExtPnH_PeakTime_11BIndex = 2131296692;
			
			// aapt resource value: 0x7f1101b5
			public const int MeasureTypeEnum_ExtPnH_PeakTime_12AIndex = 2131296693;
			
			// aapt resource value: 0x7f1101b6
			public const int MeasureTypeEnum_ExtPnH_PeakTime_12BIndex = 2131296694;
			
			// aapt resource value: 0x7f1101b7
			public const int MeasureTypeEnum_ExtPnH_PeakTime_1AIndex = 2131296695;
			
			// aapt resource value: 0x7f1101b8
			public const int MeasureTypeEnum_ExtPnH_PeakTime_1BIndex = 2131296696;
			
			// aapt resource value: 0x7f1101b9
			public const int MeasureTypeEnum_ExtPnH_PeakTime_2AIndex = 2131296697;
			
			// aapt resource value: 0x7f1101ba
			public const int MeasureTypeEnum_ExtPnH_PeakTime_2BIndex = 2131296698;
			
			// aapt resource value: 0x7f1101bb
			public const int MeasureTypeEnum_ExtPnH_PeakTime_3AIndex = 2131296699;
			
			// aapt resource value: 0x7f1101bc
			public const int MeasureTypeEnum_ExtPnH_PeakTime_3BIndex = 2131296700;
			
			// aapt resource value: 0x7f1101bd
			public const int MeasureTypeEnum_ExtPnH_PeakTime_4AIndex = 2131296701;
			
			// aapt resource value: 0x7f1101be
			public const int MeasureTypeEnum_ExtPnH_PeakTime_4BIndex = 2131296702;
			
			// aapt resource value: 0x7f1101bf
			public const int MeasureTypeEnum_ExtPnH_PeakTime_5AIndex = 2131296703;
			
			// aapt resource value: 0x7f1101c0
			public const int MeasureTypeEnum_ExtPnH_PeakTime_5BIndex = 2131296704;
			
			// aapt resource value: 0x7f1101c1
			public const int MeasureTypeEnum_ExtPnH_PeakTime_6AIndex = 2131296705;
			
			// aapt resource value: 0x7f1101c2
			public const int MeasureTypeEnum_ExtPnH_PeakTime_6BIndex = 2131296706;
			
			// aapt resource value: 0x7f1101c3
			public const int MeasureTypeEnum_ExtPnH_PeakTime_7AIndex = 2131296707;
			
			// aapt resource value: 0x7f1101c4
			public const int MeasureTypeEnum_ExtPnH_PeakTime_7BIndex = 2131296708;
			
			// aapt resource value: 0x7f1101c5
			public const int MeasureTypeEnum_ExtPnH_PeakTime_8AIndex = 2131296709;
			
			// aapt resource value: 0x7f1101c6
			public const int MeasureTypeEnum_ExtPnH_PeakTime_8BIndex = 2131296710;
			
			// aapt resource value: 0x7f1101c7
			public const int MeasureTypeEnum_ExtPnH_PeakTime_9AIndex = 2131296711;
			
			// aapt resource value: 0x7f1101c8
			public const int MeasureTypeEnum_ExtPnH_PeakTime_9BIndex = 2131296712;
			
			// aapt resource value: 0x7f1101c9
			public const int MeasureTypeEnum_ExtPnH_Status_10AIndex = 2131296713;
			
			// aapt resource value: 0x7f1101ca
			public const int MeasureTypeEnum_ExtPnH_Status_10BIndex = 2131296714;
			
			// aapt resource value: 0x7f1101cb
			public const int MeasureTypeEnum_ExtPnH_Status_11AIndex = 2131296715;
			
			// aapt resource value: 0x7f1101cc
			public const int MeasureTypeEnum_ExtPnH_Status_11BIndex = 2131296716;
			
			// aapt resource value: 0x7f1101cd
			public const int MeasureTypeEnum_ExtPnH_Status_12AIndex = 2131296717;
			
			// aapt resource value: 0x7f1101ce
			public const int MeasureTypeEnum_ExtPnH_Status_12BIndex = 2131296718;
			
			// aapt resource value: 0x7f1101cf
			public const int MeasureTypeEnum_ExtPnH_Status_1AIndex = 2131296719;
			
			// aapt resource value: 0x7f1101d0
			public const int MeasureTypeEnum_ExtPnH_Status_1BIndex = 2131296720;
			
			// aapt resource value: 0x7f1101d1
			public const int MeasureTypeEnum_ExtPnH_Status_2AIndex = 2131296721;
			
			// aapt resource value: 0x7f1101d2
			public const int MeasureTypeEnum_ExtPnH_Status_2BIndex = 2131296722;
			
			// aapt resource value: 0x7f1101d3
			public const int MeasureTypeEnum_ExtPnH_Status_3AIndex = 2131296723;
			
			// aapt resource value: 0x7f1101d4
			public const int MeasureTypeEnum_ExtPnH_Status_3BIndex = 2131296724;
			
			// aapt resource value: 0x7f1101d5
			public const int MeasureTypeEnum_ExtPnH_Status_4AIndex = 2131296725;
			
			// aapt resource value: 0x7f1101d6
			public const int MeasureTypeEnum_ExtPnH_Status_4BIndex = 2131296726;
			
			// aapt resource value: 0x7f1101d7
			public const int MeasureTypeEnum_ExtPnH_Status_5AIndex = 2131296727;
			
			// aapt resource value: 0x7f1101d8
			public const int MeasureTypeEnum_ExtPnH_Status_5BIndex = 2131296728;
			
			// aapt resource value: 0x7f1101d9
			public const int MeasureTypeEnum_ExtPnH_Status_6AIndex = 2131296729;
			
			// aapt resource value: 0x7f1101da
			public const int MeasureTypeEnum_ExtPnH_Status_6BIndex = 2131296730;
			
			// aapt resource value: 0x7f1101db
			public const int MeasureTypeEnum_ExtPnH_Status_7AIndex = 2131296731;
			
			// aapt resource value: 0x7f1101dc
			public const int MeasureTypeEnum_ExtPnH_Status_7BIndex = 2131296732;
			
			// aapt resource value: 0x7f1101dd
			public const int MeasureTypeEnum_ExtPnH_Status_8AIndex = 2131296733;
			
			// aapt resource value: 0x7f1101de
			public const int MeasureTypeEnum_ExtPnH_Status_8BIndex = 2131296734;
			
			// aapt resource value: 0x7f1101df
			public const int MeasureTypeEnum_ExtPnH_Status_9AIndex = 2131296735;
			
			// aapt resource value: 0x7f1101e0
			public const int MeasureTypeEnum_ExtPnH_Status_9BIndex = 2131296736;
			
			// aapt resource value: 0x7f1101e1
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_10AIndex = 2131296737;
			
			// aapt resource value: 0x7f1101e2
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_10BIndex = 2131296738;
			
			// aapt resource value: 0x7f1101e3
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_11AIndex = 2131296739;
			
			// aapt resource value: 0x7f1101e4
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_11BIndex = 2131296740;
			
			// aapt resource value: 0x7f1101e5
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_12AIndex = 2131296741;
			
			// aapt resource value: 0x7f1101e6
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_12BIndex = 2131296742;
			
			// aapt resource value: 0x7f1101e7
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_1AIndex = 2131296743;
			
			// aapt resource value: 0x7f1101e8
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_1BIndex = 2131296744;
			
			// aapt resource value: 0x7f1101e9
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_2AIndex = 2131296745;
			
			// aapt resource value: 0x7f1101ea
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_2BIndex = 2131296746;
			
			// aapt resource value: 0x7f1101eb
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_3AIndex = 2131296747;
			
			// aapt resource value: 0x7f1101ec
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_3BIndex = 2131296748;
			
			// aapt resource value: 0x7f1101ed
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_4AIndex = 2131296749;
			
			// aapt resource value: 0x7f1101ee
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_4BIndex = 2131296750;
			
			// aapt resource value: 0x7f1101ef
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_5AIndex = 2131296751;
			
			// aapt resource value: 0x7f1101f0
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_5BIndex = 2131296752;
			
			// aapt resource value: 0x7f1101f1
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_6AIndex = 2131296753;
			
			// aapt resource value: 0x7f1101f2
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_6BIndex = 2131296754;
			
			// aapt resource value: 0x7f1101f3
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_7AIndex = 2131296755;
			
			// aapt resource value: 0x7f1101f4
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_7BIndex = 2131296756;
			
			// aapt resource value: 0x7f1101f5
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_8AIndex = 2131296757;
			
			// aapt resource value: 0x7f1101f6
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_8BIndex = 2131296758;
			
			// aapt resource value: 0x7f1101f7
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_9AIndex = 2131296759;
			
			// aapt resource value: 0x7f1101f8
			public const int MeasureTypeEnum_ExtPnH_TimeToPeak_9BIndex = 2131296760;
			
			// aapt resource value: 0x7f1101f9
			public const int MeasureTypeEnum_ExtPnH_V_Vbat_M1Index = 2131296761;
			
			// aapt resource value: 0x7f1101fa
			public const int MeasureTypeEnum_ExtPnH_V_Vbat_M2Index = 2131296762;
			
			// aapt resource value: 0x7f1101fb
			public const int MeasureTypeEnum_ExtTPSRefA_Index = 2131296763;
			
			// aapt resource value: 0x7f1101fc
			public const int MeasureTypeEnum_ExtTPSRefB_Index = 2131296764;
			
			// aapt resource value: 0x7f1101fe
			public const int MeasureTypeEnum_FastInj_Digital_Index = 2131296766;
			
			// aapt resource value: 0x7f1101ff
			public const int MeasureTypeEnum_FlexFuelSensor_Index = 2131296767;
			
			// aapt resource value: 0x7f110200
			public const int MeasureTypeEnum_FlexFuel_Ign_Main_Index = 2131296768;
			
			// aapt resource value: 0x7f110201
			public const int MeasureTypeEnum_FlexFuel_Inj_Lambda_Index = 2131296769;
			
			// aapt resource value: 0x7f110202
			public const int MeasureTypeEnum_FlexFuel_Inj_Main_Index = 2131296770;
			
			// aapt resource value: 0x7f110203
			public const int MeasureTypeEnum_FlowBankA = 2131296771;
			
			// aapt resource value: 0x7f110204
			public const int MeasureTypeEnum_FlowBankB = 2131296772;
			
			// aapt resource value: 0x7f110205
			public const int MeasureTypeEnum_FlowNitroEnrichByPWM_AIndex = 2131296773;
			
			// aapt resource value: 0x7f110206
			public const int MeasureTypeEnum_FlowNitroEnrichByPWM_BIndex = 2131296774;
			
			// aapt resource value: 0x7f110207
			public const int MeasureTypeEnum_FlowProNitro = 2131296775;
			
			// aapt resource value: 0x7f110208
			public const int MeasureTypeEnum_Flow_Perc_A_Index = 2131296776;
			
			// aapt resource value: 0x7f110209
			public const int MeasureTypeEnum_Flow_Perc_B_Index = 2131296777;
			
			// aapt resource value: 0x7f11020a
			public const int MeasureTypeEnum_Flow_PumpA_Index = 2131296778;
			
			// aapt resource value: 0x7f11020b
			public const int MeasureTypeEnum_Flow_PumpB_Index = 2131296779;
			
			// aapt resource value: 0x7f11020c
			public const int MeasureTypeEnum_Flow_ReturnA_Index = 2131296780;
			
			// aapt resource value: 0x7f11020d
			public const int MeasureTypeEnum_Flow_ReturnB_Index = 2131296781;
			
			// aapt resource value: 0x7f11020e
			public const int MeasureTypeEnum_Flow_Util_A_Index = 2131296782;
			
			// aapt resource value: 0x7f11020f
			public const int MeasureTypeEnum_Flow_Util_B_Index = 2131296783;
			
			// aapt resource value: 0x7f110210
			public const int MeasureTypeEnum_Flow_Util_Total_Index = 2131296784;
			
			// aapt resource value: 0x7f110211
			public const int MeasureTypeEnum_FlywheelRPMIndex = 2131296785;
			
			// aapt resource value: 0x7f110212
			public const int MeasureTypeEnum_Flywheel_Clutch_Slip_Math = 2131296786;
			
			// aapt resource value: 0x7f110213
			public const int MeasureTypeEnum_Flywheel_RPM_Math = 2131296787;
			
			// aapt resource value: 0x7f110214
			public const int MeasureTypeEnum_FuelCalc_Autonomy_Index = 2131296788;
			
			// aapt resource value: 0x7f110215
			public const int MeasureTypeEnum_FuelCalc_Consu_Avg_Index = 2131296789;
			
			// aapt resource value: 0x7f110216
			public const int MeasureTypeEnum_FuelCalc_Consu_Instant_Index = 2131296790;
			
			// aapt resource value: 0x7f110217
			public const int MeasureTypeEnum_FuelCalc_Consu_Total_Index = 2131296791;
			
			// aapt resource value: 0x7f110218
			public const int MeasureTypeEnum_FuelCalc_Dist_Total_Index = 2131296792;
			
			// aapt resource value: 0x7f110219
			public const int MeasureTypeEnum_FuelCalc_FuelLevel_Index = 2131296793;
			
			// aapt resource value: 0x7f11021a
			public const int MeasureTypeEnum_FuelCalc_FuelLevel_Instant_Index = 2131296794;
			
			// aapt resource value: 0x7f11021b
			public const int MeasureTypeEnum_FuelCalc_ResetBtn_Index = 2131296795;
			
			// aapt resource value: 0x7f11021c
			public const int MeasureTypeEnum_FuelDiffPress_Math = 2131296796;
			
			// aapt resource value: 0x7f11021d
			public const int MeasureTypeEnum_FuelFlowBankAIndex = 2131296797;
			
			// aapt resource value: 0x7f11021e
			public const int MeasureTypeEnum_FuelFlowBankBIndex = 2131296798;
			
			// aapt resource value: 0x7f11021f
			public const int MeasureTypeEnum_FuelFlowCil10BankAIndex = 2131296799;
			
			// aapt resource value: 0x7f110220
			public const int MeasureTypeEnum_FuelFlowCil10BankBIndex = 2131296800;
			
			// aapt resource value: 0x7f110221
			public const int MeasureTypeEnum_FuelFlowCil11BankAIndex = 2131296801;
			
			// aapt resource value: 0x7f110222
			public const int MeasureTypeEnum_FuelFlowCil11BankBIndex = 2131296802;
			
			// aapt resource value: 0x7f110223
			public const int MeasureTypeEnum_FuelFlowCil12BankAIndex = 2131296803;
			
			// aapt resource value: 0x7f110224
			public const int MeasureTypeEnum_FuelFlowCil12BankBIndex = 2131296804;
			
			// aapt resource value: 0x7f110225
			public const int MeasureTypeEnum_FuelFlowCil1BankAIndex = 2131296805;
			
			// aapt resource value: 0x7f110226
			public const int MeasureTypeEnum_FuelFlowCil1BankBIndex = 2131296806;
			
			// aapt resource value: 0x7f110227
			public const int MeasureTypeEnum_FuelFlowCil2BankAIndex = 2131296807;
			
			// aapt resource value: 0x7f110228
			public const int MeasureTypeEnum_FuelFlowCil2BankBIndex = 2131296808;
			
			// aapt resource value: 0x7f110229
			public const int MeasureTypeEnum_FuelFlowCil3BankAIndex = 2131296809;
			
			// aapt resource value: 0x7f11022a
			public const int MeasureTypeEnum_FuelFlowCil3BankBIndex = 2131296810;
			
			// aapt resource value: 0x7f11022b
			public const int MeasureTypeEnum_FuelFlowCil4BankAIndex = 2131296811;
			
			// aapt resource value: 0x7f11022c
			public const int MeasureTypeEnum_FuelFlowCil4BankBIndex = 2131296812;
			
			// aapt resource value: 0x7f11022d
			public const int MeasureTypeEnum_FuelFlowCil5BankAIndex = 2131296813;
			
			// aapt resource value: 0x7f11022e
			public const int MeasureTypeEnum_FuelFlowCil5BankBIndex = 2131296814;
			
			// aapt resource value: 0x7f11022f
			public const int MeasureTypeEnum_FuelFlowCil6BankAIndex = 2131296815;
			
			// aapt resource value: 0x7f110230
			public const int MeasureTypeEnum_FuelFlowCil6BankBIndex = 2131296816;
			
			// aapt resource value: 0x7f110231
			public const int MeasureTypeEnum_FuelFlowCil7BankAIndex = 2131296817;
			
			// aapt resource value: 0x7f110232
			public const int MeasureTypeEnum_FuelFlowCil7BankBIndex = 2131296818;
			
			// aapt resource value: 0x7f110233
			public const int MeasureTypeEnum_FuelFlowCil8BankAIndex = 2131296819;
			
			// aapt resource value: 0x7f110234
			public const int MeasureTypeEnum_FuelFlowCil8BankBIndex = 2131296820;
			
			// aapt resource value: 0x7f110235
			public const int MeasureTypeEnum_FuelFlowCil9BankAIndex = 2131296821;
			
			// aapt resource value: 0x7f110236
			public const int MeasureTypeEnum_FuelFlowCil9BankBIndex = 2131296822;
			
			// aapt resource value: 0x7f110237
			public const int MeasureTypeEnum_FuelFlowProNitroIndex = 2131296823;
			
			// aapt resource value: 0x7f110238
			public const int MeasureTypeEnum_FuelFlowTotal_Math = 2131296824;
			
			// aapt resource value: 0x7f110239
			public const int MeasureTypeEnum_FuelFlow_RPM_Math = 2131296825;
			
			// aapt resource value: 0x7f11023a
			public const int MeasureTypeEnum_FuelLevel_Instant_Index = 2131296826;
			
			// aapt resource value: 0x7f11023b
			public const int MeasureTypeEnum_FuelPressureCompensation_Index = 2131296827;
			
			// aapt resource value: 0x7f11023c
			public const int MeasureTypeEnum_FuelPressureIndex = 2131296828;
			
			// aapt resource value: 0x7f11023d
			public const int MeasureTypeEnum_Fuel_EthanolPerc_Index = 2131296829;
			
			// aapt resource value: 0x7f11023e
			public const int MeasureTypeEnum_Fuel_Temperature_Index = 2131296830;
			
			// aapt resource value: 0x7f11023f
			public const int MeasureTypeEnum_GAPPeriod_Index = 2131296831;
			
			// aapt resource value: 0x7f110249
			public const int MeasureTypeEnum_GapSync_Digital_Index = 2131296841;
			
			// aapt resource value: 0x7f11024a
			public const int MeasureTypeEnum_GasPumpIndex = 2131296842;
			
			// aapt resource value: 0x7f110241
			public const int MeasureTypeEnum_GChgMngr_Active_Digital_Index = 2131296833;
			
			// aapt resource value: 0x7f110242
			public const int MeasureTypeEnum_GChgMngr_Cut_Digital_Index = 2131296834;
			
			// aapt resource value: 0x7f110243
			public const int MeasureTypeEnum_GChgMngr_DnOut_Digital_Index = 2131296835;
			
			// aapt resource value: 0x7f110244
			public const int MeasureTypeEnum_GChgMngr_Dn_Digital_Index = 2131296836;
			
			// aapt resource value: 0x7f110245
			public const int MeasureTypeEnum_GChgMngr_ETC_Digital_Index = 2131296837;
			
			// aapt resource value: 0x7f110246
			public const int MeasureTypeEnum_GChgMngr_Ign_Digital_Index = 2131296838;
			
			// aapt resource value: 0x7f110247
			public const int MeasureTypeEnum_GChgMngr_UpOut_Digital_Index = 2131296839;
			
			// aapt resource value: 0x7f110248
			public const int MeasureTypeEnum_GChgMngr_Up_Digital_Index = 2131296840;
			
			// aapt resource value: 0x7f110240
			public const int MeasureTypeEnum_GCM_SensorVoltage_Index = 2131296832;
			
			// aapt resource value: 0x7f11024b
			public const int MeasureTypeEnum_GearAnalogV_Index = 2131296843;
			
			// aapt resource value: 0x7f11024c
			public const int MeasureTypeEnum_GearChangeOut_Reset_BtnIndex = 2131296844;
			
			// aapt resource value: 0x7f11024d
			public const int MeasureTypeEnum_GearChangeOut_Upshift_BtnIndex = 2131296845;
			
			// aapt resource value: 0x7f11024e
			public const int MeasureTypeEnum_GearChange_10_Digital_Index = 2131296846;
			
			// aapt resource value: 0x7f11024f
			public const int MeasureTypeEnum_GearChange_1_Digital_Index = 2131296847;
			
			// aapt resource value: 0x7f110250
			public const int MeasureTypeEnum_GearChange_2_Digital_Index = 2131296848;
			
			// aapt resource value: 0x7f110251
			public const int MeasureTypeEnum_GearChange_3_Digital_Index = 2131296849;
			
			// aapt resource value: 0x7f110252
			public const int MeasureTypeEnum_GearChange_4_Digital_Index = 2131296850;
			
			// aapt resource value: 0x7f110253
			public const int MeasureTypeEnum_GearChange_5_Digital_Index = 2131296851;
			
			// aapt resource value: 0x7f110254
			public const int MeasureTypeEnum_GearChange_6_Digital_Index = 2131296852;
			
			// aapt resource value: 0x7f110255
			public const int MeasureTypeEnum_GearChange_7_Digital_Index = 2131296853;
			
			// aapt resource value: 0x7f110256
			public const int MeasureTypeEnum_GearChange_8_Digital_Index = 2131296854;
			
			// aapt resource value: 0x7f110257
			public const int MeasureTypeEnum_GearChange_9_Digital_Index = 2131296855;
			
			// aapt resource value: 0x7f110258
			public const int MeasureTypeEnum_GearChange_Digital_Index = 2131296856;
			
			// aapt resource value: 0x7f110259
			public const int MeasureTypeEnum_GearChange_R_Digital_Index = 2131296857;
			
			// aapt resource value: 0x7f11025a
			public const int MeasureTypeEnum_GearChange_Spool_Digital_Index = 2131296858;
			
			// aapt resource value: 0x7f11025b
			public const int MeasureTypeEnum_GearChange_Upshift_Digital_Index = 2131296859;
			
			// aapt resource value: 0x7f11025d
			public const int MeasureTypeEnum_GearController_CutIndex = 2131296861;
			
			// aapt resource value: 0x7f11025e
			public const int MeasureTypeEnum_GearController_GearIndex = 2131296862;
			
			// aapt resource value: 0x7f11025f
			public const int MeasureTypeEnum_GearController_RetardIndex = 2131296863;
			
			// aapt resource value: 0x7f110260
			public const int MeasureTypeEnum_GearController_SensorVoltageIndex = 2131296864;
			
			// aapt resource value: 0x7f11025c
			public const int MeasureTypeEnum_GearControlVoltageIndex = 2131296860;
			
			// aapt resource value: 0x7f110261
			public const int MeasureTypeEnum_GearDetect_D_ButtonIndex = 2131296865;
			
			// aapt resource value: 0x7f110262
			public const int MeasureTypeEnum_GearDetect_D_Digital_Index = 2131296866;
			
			// aapt resource value: 0x7f110263
			public const int MeasureTypeEnum_GearDetect_N_ButtonIndex = 2131296867;
			
			// aapt resource value: 0x7f110264
			public const int MeasureTypeEnum_GearDetect_P_ButtonIndex = 2131296868;
			
			// aapt resource value: 0x7f110265
			public const int MeasureTypeEnum_GearDetect_R_ButtonIndex = 2131296869;
			
			// aapt resource value: 0x7f110266
			public const int MeasureTypeEnum_GearDetect_R_Digital_Index = 2131296870;
			
			// aapt resource value: 0x7f110267
			public const int MeasureTypeEnum_Gear_ChangeEnrichIndex = 2131296871;
			
			// aapt resource value: 0x7f110268
			public const int MeasureTypeEnum_Gear_ChangeRet = 2131296872;
			
			// aapt resource value: 0x7f110269
			public const int MeasureTypeEnum_Gear_Digital_Index = 2131296873;
			
			// aapt resource value: 0x7f11026a
			public const int MeasureTypeEnum_Gear_Enrich = 2131296874;
			
			// aapt resource value: 0x7f11026b
			public const int MeasureTypeEnum_Gear_Reset_Digital_Index = 2131296875;
			
			// aapt resource value: 0x7f11026c
			public const int MeasureTypeEnum_Gear_Retard = 2131296876;
			
			// aapt resource value: 0x7f110285
			public const int MeasureTypeEnum_Generic10Index = 2131296901;
			
			// aapt resource value: 0x7f110286
			public const int MeasureTypeEnum_Generic1Index = 2131296902;
			
			// aapt resource value: 0x7f110287
			public const int MeasureTypeEnum_Generic2Index = 2131296903;
			
			// aapt resource value: 0x7f110288
			public const int MeasureTypeEnum_Generic3Index = 2131296904;
			
			// aapt resource value: 0x7f110289
			public const int MeasureTypeEnum_Generic4Index = 2131296905;
			
			// aapt resource value: 0x7f11028a
			public const int MeasureTypeEnum_Generic5Index = 2131296906;
			
			// aapt resource value: 0x7f11028b
			public const int MeasureTypeEnum_Generic6Index = 2131296907;
			
			// aapt resource value: 0x7f11028c
			public const int MeasureTypeEnum_Generic7Index = 2131296908;
			
			// aapt resource value: 0x7f11028d
			public const int MeasureTypeEnum_Generic8Index = 2131296909;
			
			// aapt resource value: 0x7f11028e
			public const int MeasureTypeEnum_Generic9Index = 2131296910;
			
			// aapt resource value: 0x7f11026d
			public const int MeasureTypeEnum_GenInput_1_Digital_Index = 2131296877;
			
			// aapt resource value: 0x7f11026e
			public const int MeasureTypeEnum_GenInput_1_Index = 2131296878;
			
			// aapt resource value: 0x7f11026f
			public const int MeasureTypeEnum_GenInput_2_Digital_Index = 2131296879;
			
			// aapt resource value: 0x7f110270
			public const int MeasureTypeEnum_GenInput_2_Index = 2131296880;
			
			// aapt resource value: 0x7f110271
			public const int MeasureTypeEnum_GenInput_3_Digital_Index = 2131296881;
			
			// aapt resource value: 0x7f110272
			public const int MeasureTypeEnum_GenInput_3_Index = 2131296882;
			
			// aapt resource value: 0x7f110273
			public const int MeasureTypeEnum_GenInput_4_Digital_Index = 2131296883;
			
			// aapt resource value: 0x7f110274
			public const int MeasureTypeEnum_GenInput_4_Index = 2131296884;
			
			// aapt resource value: 0x7f110275
			public const int MeasureTypeEnum_GenInput_5_Digital_Index = 2131296885;
			
			// aapt resource value: 0x7f110276
			public const int MeasureTypeEnum_GenInput_5_Index = 2131296886;
			
			// aapt resource value: 0x7f110277
			public const int MeasureTypeEnum_GenInput_6_Digital_Index = 2131296887;
			
			// aapt resource value: 0x7f110278
			public const int MeasureTypeEnum_GenInput_6_Index = 2131296888;
			
			// aapt resource value: 0x7f110279
			public const int MeasureTypeEnum_GenInput_7_Digital_Index = 2131296889;
			
			// aapt resource value: 0x7f11027a
			public const int MeasureTypeEnum_GenInput_7_Index = 2131296890;
			
			// aapt resource value: 0x7f11027b
			public const int MeasureTypeEnum_GenInput_8_Digital_Index = 2131296891;
			
			// aapt resource value: 0x7f11027c
			public const int MeasureTypeEnum_GenInput_8_Index = 2131296892;
			
			// aapt resource value: 0x7f11027d
			public const int MeasureTypeEnum_GenOut_Btn_1_Digital_Index = 2131296893;
			
			// aapt resource value: 0x7f11027e
			public const int MeasureTypeEnum_GenOut_Btn_2_Digital_Index = 2131296894;
			
			// aapt resource value: 0x7f11027f
			public const int MeasureTypeEnum_GenOut_Btn_3_Digital_Index = 2131296895;
			
			// aapt resource value: 0x7f110280
			public const int MeasureTypeEnum_GenOut_Btn_4_Digital_Index = 2131296896;
			
			// aapt resource value: 0x7f110281
			public const int MeasureTypeEnum_GenOut_Btn_5_Digital_Index = 2131296897;
			
			// aapt resource value: 0x7f110282
			public const int MeasureTypeEnum_GenOut_Btn_6_Digital_Index = 2131296898;
			
			// aapt resource value: 0x7f110283
			public const int MeasureTypeEnum_GenOut_Btn_7_Digital_Index = 2131296899;
			
			// aapt resource value: 0x7f110284
			public const int MeasureTypeEnum_GenOut_Btn_8_Digital_Index = 2131296900;
			
			// aapt resource value: 0x7f11028f
			public const int MeasureTypeEnum_GravityVectorXIndex = 2131296911;
			
			// aapt resource value: 0x7f110290
			public const int MeasureTypeEnum_GravityVectorYIndex = 2131296912;
			
			// aapt resource value: 0x7f110291
			public const int MeasureTypeEnum_GravityVectorZIndex = 2131296913;
			
			// aapt resource value: 0x7f110292
			public const int MeasureTypeEnum_GyroDataXIndex = 2131296914;
			
			// aapt resource value: 0x7f110293
			public const int MeasureTypeEnum_GyroDataYIndex = 2131296915;
			
			// aapt resource value: 0x7f110294
			public const int MeasureTypeEnum_GyroDataZIndex = 2131296916;
			
			// aapt resource value: 0x7f110295
			public const int MeasureTypeEnum_GyroXIndex = 2131296917;
			
			// aapt resource value: 0x7f110296
			public const int MeasureTypeEnum_GyroYIndex = 2131296918;
			
			// aapt resource value: 0x7f110297
			public const int MeasureTypeEnum_GyroZIndex = 2131296919;
			
			// aapt resource value: 0x7f110298
			public const int MeasureTypeEnum_HbridgeFB1Index = 2131296920;
			
			// aapt resource value: 0x7f110299
			public const int MeasureTypeEnum_HbridgeFB2Index = 2131296921;
			
			// aapt resource value: 0x7f11029a
			public const int MeasureTypeEnum_HbridgeFB3Index = 2131296922;
			
			// aapt resource value: 0x7f11029b
			public const int MeasureTypeEnum_HbridgeFB4Index = 2131296923;
			
			// aapt resource value: 0x7f11029c
			public const int MeasureTypeEnum_HeadingIndex = 2131296924;
			
			// aapt resource value: 0x7f11029d
			public const int MeasureTypeEnum_HighBeam_SignalIndex = 2131296925;
			
			// aapt resource value: 0x7f11029e
			public const int MeasureTypeEnum_HourmeterIndex = 2131296926;
			
			// aapt resource value: 0x7f11029f
			public const int MeasureTypeEnum_HourmeterPartialIndex = 2131296927;
			
			// aapt resource value: 0x7f1102a0
			public const int MeasureTypeEnum_HourmeterTotalIndex = 2131296928;
			
			// aapt resource value: 0x7f1102a1
			public const int MeasureTypeEnum_HydroVacuumIndex = 2131296929;
			
			// aapt resource value: 0x7f1102a3
			public const int MeasureTypeEnum_IdleActuatorPosIndex = 2131296931;
			
			// aapt resource value: 0x7f1102a4
			public const int MeasureTypeEnum_IdlePWMIndex = 2131296932;
			
			// aapt resource value: 0x7f1102a5
			public const int MeasureTypeEnum_Idle_Digital_Index = 2131296933;
			
			// aapt resource value: 0x7f1102a6
			public const int MeasureTypeEnum_IgnAdvanceIndex = 2131296934;
			
			// aapt resource value: 0x7f1102a7
			public const int MeasureTypeEnum_IgnChannelSplitIndex = 2131296935;
			
			// aapt resource value: 0x7f1102a8
			public const int MeasureTypeEnum_IgnCil10AdvanceIndex = 2131296936;
			
			// aapt resource value: 0x7f1102a9
			public const int MeasureTypeEnum_IgnCil11AdvanceIndex = 2131296937;
			
			// aapt resource value: 0x7f1102aa
			public const int MeasureTypeEnum_IgnCil12AdvanceIndex = 2131296938;
			
			// aapt resource value: 0x7f1102ab
			public const int MeasureTypeEnum_IgnCil1AdvanceIndex = 2131296939;
			
			// aapt resource value: 0x7f1102ac
			public const int MeasureTypeEnum_IgnCil2AdvanceIndex = 2131296940;
			
			// aapt resource value: 0x7f1102ad
			public const int MeasureTypeEnum_IgnCil3AdvanceIndex = 2131296941;
			
			// aapt resource value: 0x7f1102ae
			public const int MeasureTypeEnum_IgnCil4AdvanceIndex = 2131296942;
			
			// aapt resource value: 0x7f1102af
			public const int MeasureTypeEnum_IgnCil5AdvanceIndex = 2131296943;
			
			// aapt resource value: 0x7f1102b0
			public const int MeasureTypeEnum_IgnCil6AdvanceIndex = 2131296944;
			
			// aapt resource value: 0x7f1102b1
			public const int MeasureTypeEnum_IgnCil7AdvanceIndex = 2131296945;
			
			// aapt resource value: 0x7f1102b2
			public const int MeasureTypeEnum_IgnCil8AdvanceIndex = 2131296946;
			
			// aapt resource value: 0x7f1102b3
			public const int MeasureTypeEnum_IgnCil9AdvanceIndex = 2131296947;
			
			// aapt resource value: 0x7f1102a2
			public const int MeasureTypeEnum_IGNCutRPM = 2131296930;
			
			// aapt resource value: 0x7f1102b4
			public const int MeasureTypeEnum_IgnDwellIndex = 2131296948;
			
			// aapt resource value: 0x7f1102b5
			public const int MeasureTypeEnum_IgnRoto1TrailingIndex = 2131296949;
			
			// aapt resource value: 0x7f1102b6
			public const int MeasureTypeEnum_IgnRoto2TrailingIndex = 2131296950;
			
			// aapt resource value: 0x7f1102b7
			public const int MeasureTypeEnum_IgnRoto3TrailingIndex = 2131296951;
			
			// aapt resource value: 0x7f1102b8
			public const int MeasureTypeEnum_IgnRoto4TrailingIndex = 2131296952;
			
			// aapt resource value: 0x7f1102b9
			public const int MeasureTypeEnum_IgnRotor1LeadingIndex = 2131296953;
			
			// aapt resource value: 0x7f1102ba
			public const int MeasureTypeEnum_IgnRotor2LeadingIndex = 2131296954;
			
			// aapt resource value: 0x7f1102bb
			public const int MeasureTypeEnum_IgnRotor3LeadingIndex = 2131296955;
			
			// aapt resource value: 0x7f1102bc
			public const int MeasureTypeEnum_IgnRotor4LeadingIndex = 2131296956;
			
			// aapt resource value: 0x7f1102bd
			public const int MeasureTypeEnum_InjAdvanceIndex = 2131296957;
			
			// aapt resource value: 0x7f1102be
			public const int MeasureTypeEnum_InjBankACil10Index = 2131296958;
			
			// aapt resource value: 0x7f1102bf
			public const int MeasureTypeEnum_InjBankACil11Index = 2131296959;
			
			// aapt resource value: 0x7f1102c0
			public const int MeasureTypeEnum_InjBankACil12Index = 2131296960;
			
			// aapt resource value: 0x7f1102c1
			public const int MeasureTypeEnum_InjBankACil1Index = 2131296961;
			
			// aapt resource value: 0x7f1102c2
			public const int MeasureTypeEnum_InjBankACil2Index = 2131296962;
			
			// aapt resource value: 0x7f1102c3
			public const int MeasureTypeEnum_InjBankACil3Index = 2131296963;
			
			// aapt resource value: 0x7f1102c4
			public const int MeasureTypeEnum_InjBankACil4Index = 2131296964;
			
			// aapt resource value: 0x7f1102c5
			public const int MeasureTypeEnum_InjBankACil5Index = 2131296965;
			
			// aapt resource value: 0x7f1102c6
			public const int MeasureTypeEnum_InjBankACil6Index = 2131296966;
			
			// aapt resource value: 0x7f1102c7
			public const int MeasureTypeEnum_InjBankACil7Index = 2131296967;
			
			// aapt resource value: 0x7f1102c8
			public const int MeasureTypeEnum_InjBankACil8Index = 2131296968;
			
			// aapt resource value: 0x7f1102c9
			public const int MeasureTypeEnum_InjBankACil9Index = 2131296969;
			
			// aapt resource value: 0x7f1102ca
			public const int MeasureTypeEnum_InjBankADutyIndex = 2131296970;
			
			// aapt resource value: 0x7f1102cb
			public const int MeasureTypeEnum_InjBankAIndex = 2131296971;
			
			// aapt resource value: 0x7f1102cc
			public const int MeasureTypeEnum_InjBankBCil10Index = 2131296972;
			
			// aapt resource value: 0x7f1102cd
			public const int MeasureTypeEnum_InjBankBCil11Index = 2131296973;
			
			// aapt resource value: 0x7f1102ce
			public const int MeasureTypeEnum_InjBankBCil12Index = 2131296974;
			
			// aapt resource value: 0x7f1102cf
			public const int MeasureTypeEnum_InjBankBCil1Index = 2131296975;
			
			// aapt resource value: 0x7f1102d0
			public const int MeasureTypeEnum_InjBankBCil2Index = 2131296976;
			
			// aapt resource value: 0x7f1102d1
			public const int MeasureTypeEnum_InjBankBCil3Index = 2131296977;
			
			// aapt resource value: 0x7f1102d2
			public const int MeasureTypeEnum_InjBankBCil4Index = 2131296978;
			
			// aapt resource value: 0x7f1102d3
			public const int MeasureTypeEnum_InjBankBCil5Index = 2131296979;
			
			// aapt resource value: 0x7f1102d4
			public const int MeasureTypeEnum_InjBankBCil6Index = 2131296980;
			
			// aapt resource value: 0x7f1102d5
			public const int MeasureTypeEnum_InjBankBCil7Index = 2131296981;
			
			// aapt resource value: 0x7f1102d6
			public const int MeasureTypeEnum_InjBankBCil8Index = 2131296982;
			
			// aapt resource value: 0x7f1102d7
			public const int MeasureTypeEnum_InjBankBCil9Index = 2131296983;
			
			// aapt resource value: 0x7f1102d8
			public const int MeasureTypeEnum_InjBankBDutyIndex = 2131296984;
			
			// aapt resource value: 0x7f1102d9
			public const int MeasureTypeEnum_InjBankBIndex = 2131296985;
			
			// aapt resource value: 0x7f1102da
			public const int MeasureTypeEnum_InjProNitroDutyIndex = 2131296986;
			
			// aapt resource value: 0x7f1102db
			public const int MeasureTypeEnum_Inj_Fast_DecayIndex = 2131296987;
			
			// aapt resource value: 0x7f1102dc
			public const int MeasureTypeEnum_InputExpander_BatIndex = 2131296988;
			
			// aapt resource value: 0x7f1102dd
			public const int MeasureTypeEnum_InputExpander_Sensor5VIndex = 2131296989;
			
			// aapt resource value: 0x7f1102de
			public const int MeasureTypeEnum_InputExpander_StatusIndex = 2131296990;
			
			// aapt resource value: 0x7f1102df
			public const int MeasureTypeEnum_InputExpander_TempIndex = 2131296991;
			
			// aapt resource value: 0x7f1102e0
			public const int MeasureTypeEnum_InputPinState1Index = 2131296992;
			
			// aapt resource value: 0x7f1102e1
			public const int MeasureTypeEnum_InputShaftRPMIndex = 2131296993;
			
			// aapt resource value: 0x7f1102e2
			public const int MeasureTypeEnum_Inputshaft_Compensed_Math = 2131296994;
			
			// aapt resource value: 0x7f1102e3
			public const int MeasureTypeEnum_InstantGearIndex = 2131296995;
			
			// aapt resource value: 0x7f1102e5
			public const int MeasureTypeEnum_IntercoolerTemperature_Index = 2131296997;
			
			// aapt resource value: 0x7f1102e4
			public const int MeasureTypeEnum_InterLockBtn_Digital_Index = 2131296996;
			
			// aapt resource value: 0x7f1102e6
			public const int MeasureTypeEnum_Interlock_Button_Index = 2131296998;
			
			// aapt resource value: 0x7f1102e7
			public const int MeasureTypeEnum_InternalTemp_1_Index = 2131296999;
			
			// aapt resource value: 0x7f1102e8
			public const int MeasureTypeEnum_InternalTemp_2_Index = 2131297000;
			
			// aapt resource value: 0x7f1102e9
			public const int MeasureTypeEnum_JetSki_SpeedLimMode_Index = 2131297001;
			
			// aapt resource value: 0x7f1102ea
			public const int MeasureTypeEnum_JetTrim_Index = 2131297002;
			
			// aapt resource value: 0x7f1102eb
			public const int MeasureTypeEnum_Jsk_RevLever_Index = 2131297003;
			
			// aapt resource value: 0x7f1102ec
			public const int MeasureTypeEnum_Lambda1Index = 2131297004;
			
			// aapt resource value: 0x7f1102ed
			public const int MeasureTypeEnum_Lambda2Index = 2131297005;
			
			// aapt resource value: 0x7f1102ee
			public const int MeasureTypeEnum_LambdaCorrectionIndex = 2131297006;
			
			// aapt resource value: 0x7f1102ef
			public const int MeasureTypeEnum_LambdaMF_Index = 2131297007;
			
			// aapt resource value: 0x7f1102f0
			public const int MeasureTypeEnum_LambdaNarrowIndex = 2131297008;
			
			// aapt resource value: 0x7f1102f1
			public const int MeasureTypeEnum_LambdaTargetIndex = 2131297009;
			
			// aapt resource value: 0x7f1102f2
			public const int MeasureTypeEnum_Lap_Time_Index = 2131297010;
			
			// aapt resource value: 0x7f1102f3
			public const int MeasureTypeEnum_Lap_Time_Predicted_Index = 2131297011;
			
			// aapt resource value: 0x7f1102f4
			public const int MeasureTypeEnum_LateralGIndex = 2131297012;
			
			// aapt resource value: 0x7f1102f5
			public const int MeasureTypeEnum_LaunchDelay_CrossT_Digital_Index = 2131297013;
			
			// aapt resource value: 0x7f1102f6
			public const int MeasureTypeEnum_LaunchDelay_Running_Digital_Index = 2131297014;
			
			// aapt resource value: 0x7f1102f7
			public const int MeasureTypeEnum_LaunchModeIndex = 2131297015;
			
			// aapt resource value: 0x7f1102f8
			public const int MeasureTypeEnum_Launch_RevRetard = 2131297016;
			
			// aapt resource value: 0x7f1102f9
			public const int MeasureTypeEnum_Launch_SpdRetard = 2131297017;
			
			// aapt resource value: 0x7f1102fa
			public const int MeasureTypeEnum_Launch_TimedEnrich = 2131297018;
			
			// aapt resource value: 0x7f1102fb
			public const int MeasureTypeEnum_Launch_TimedRetard = 2131297019;
			
			// aapt resource value: 0x7f1102fc
			public const int MeasureTypeEnum_LeftTurn_SignalIndex = 2131297020;
			
			// aapt resource value: 0x7f1102fd
			public const int MeasureTypeEnum_Left_Bank_EGTIndex = 2131297021;
			
			// aapt resource value: 0x7f1102fe
			public const int MeasureTypeEnum_Left_Bank_O2Index = 2131297022;
			
			// aapt resource value: 0x7f110300
			public const int MeasureTypeEnum_LinearAccelerationXIndex = 2131297024;
			
			// aapt resource value: 0x7f110301
			public const int MeasureTypeEnum_LinearAccelerationYIndex = 2131297025;
			
			// aapt resource value: 0x7f110302
			public const int MeasureTypeEnum_LinearAccelerationZIndex = 2131297026;
			
			// aapt resource value: 0x7f1102ff
			public const int MeasureTypeEnum_LineLock_OutputPWMIndex = 2131297023;
			
			// aapt resource value: 0x7f110303
			public const int MeasureTypeEnum_Lockup_OffBtn_Index = 2131297027;
			
			// aapt resource value: 0x7f110304
			public const int MeasureTypeEnum_Lockup_OnBtn_Index = 2131297028;
			
			// aapt resource value: 0x7f110305
			public const int MeasureTypeEnum_Lockup_PWMIndex = 2131297029;
			
			// aapt resource value: 0x7f110306
			public const int MeasureTypeEnum_LowBeam_SignalIndex = 2131297030;
			
			// aapt resource value: 0x7f110307
			public const int MeasureTypeEnum_MAF_input_Hz_Index = 2131297031;
			
			// aapt resource value: 0x7f110308
			public const int MeasureTypeEnum_MAF_input_Unit_Index = 2131297032;
			
			// aapt resource value: 0x7f110309
			public const int MeasureTypeEnum_MAF_output_Hz_Index = 2131297033;
			
			// aapt resource value: 0x7f11030a
			public const int MeasureTypeEnum_MAF_output_Unit_Index = 2131297034;
			
			// aapt resource value: 0x7f11030e
			public const int MeasureTypeEnum_MagDataXIndex = 2131297038;
			
			// aapt resource value: 0x7f11030f
			public const int MeasureTypeEnum_MagDataYIndex = 2131297039;
			
			// aapt resource value: 0x7f110310
			public const int MeasureTypeEnum_MagDataZIndex = 2131297040;
			
			// aapt resource value: 0x7f11030b
			public const int MeasureTypeEnum_MAPIndex = 2131297035;
			
			// aapt resource value: 0x7f11030c
			public const int MeasureTypeEnum_MAP_Out_2_Digital_Index = 2131297036;
			
			// aapt resource value: 0x7f11030d
			public const int MeasureTypeEnum_MAP_Out_Digital_Index = 2131297037;
			
			// aapt resource value: 0x7f110311
			public const int MeasureTypeEnum_MechFuel_RetardIndex = 2131297041;
			
			// aapt resource value: 0x7f110312
			public const int MeasureTypeEnum_MechFuel_Stage1_Digital_Index = 2131297042;
			
			// aapt resource value: 0x7f110313
			public const int MeasureTypeEnum_MechFuel_Stage2_Digital_Index = 2131297043;
			
			// aapt resource value: 0x7f110314
			public const int MeasureTypeEnum_MechFuel_Stage3_Digital_Index = 2131297044;
			
			// aapt resource value: 0x7f110315
			public const int MeasureTypeEnum_MechFuel_Stage4_Digital_Index = 2131297045;
			
			// aapt resource value: 0x7f110316
			public const int MeasureTypeEnum_MechFuel_Stage5_Digital_Index = 2131297046;
			
			// aapt resource value: 0x7f110317
			public const int MeasureTypeEnum_MechFuel_Stage6_Digital_Index = 2131297047;
			
			// aapt resource value: 0x7f110318
			public const int MeasureTypeEnum_MechFuel_Stage7_Digital_Index = 2131297048;
			
			// aapt resource value: 0x7f110319
			public const int MeasureTypeEnum_MechFuel_Stage8_Digital_Index = 2131297049;
			
			// aapt resource value: 0x7f11031a
			public const int MeasureTypeEnum_MechFuel_SwitchIndex = 2131297050;
			
			// aapt resource value: 0x7f11031b
			public const int MeasureTypeEnum_MechFuel_Switch_Digital_Index = 2131297051;
			
			// aapt resource value: 0x7f11031c
			public const int MeasureTypeEnum_MultiFuncBtn_1_Digital_Index = 2131297052;
			
			// aapt resource value: 0x7f11031d
			public const int MeasureTypeEnum_MultiFuncButton_1_Index = 2131297053;
			
			// aapt resource value: 0x7f11031e
			public const int MeasureTypeEnum_NanoPRO_Button_2Step = 2131297054;
			
			// aapt resource value: 0x7f11031f
			public const int MeasureTypeEnum_NanoPRO_Button_3Step = 2131297055;
			
			// aapt resource value: 0x7f110320
			public const int MeasureTypeEnum_NanoPRO_Button_Adj_Changer = 2131297056;
			
			// aapt resource value: 0x7f110321
			public const int MeasureTypeEnum_NanoPRO_Button_Boostp = 2131297057;
			
			// aapt resource value: 0x7f110322
			public const int MeasureTypeEnum_NanoPRO_Button_Boostp_PWM = 2131297058;
			
			// aapt resource value: 0x7f110323
			public const int MeasureTypeEnum_NanoPRO_Button_Brake_Pressure = 2131297059;
			
			// aapt resource value: 0x7f110324
			public const int MeasureTypeEnum_NanoPRO_Button_Dashbd_Select = 2131297060;
			
			// aapt resource value: 0x7f110325
			public const int MeasureTypeEnum_NanoPRO_Button_Down_Shift = 2131297061;
			
			// aapt resource value: 0x7f110326
			public const int MeasureTypeEnum_NanoPRO_Button_EGate_BoostP = 2131297062;
			
			// aapt resource value: 0x7f110327
			public const int MeasureTypeEnum_NanoPRO_Button_FL_Wheelspeed = 2131297063;
			
			// aapt resource value: 0x7f110328
			public const int MeasureTypeEnum_NanoPRO_Button_FR_Wheelspeed = 2131297064;
			
			// aapt resource value: 0x7f11032b
			public const int MeasureTypeEnum_NanoPRO_Button_Reset_Gear = 2131297067;
			
			// aapt resource value: 0x7f110329
			public const int MeasureTypeEnum_NanoPRO_Button_RL_Wheelspeed = 2131297065;
			
			// aapt resource value: 0x7f11032a
			public const int MeasureTypeEnum_NanoPRO_Button_RR_Wheelspeed = 2131297066;
			
			// aapt resource value: 0x7f11032c
			public const int MeasureTypeEnum_NanoPRO_Button_Tbreak_Pls = 2131297068;
			
			// aapt resource value: 0x7f11032d
			public const int MeasureTypeEnum_NanoPRO_Button_Upshift = 2131297069;
			
			// aapt resource value: 0x7f11032e
			public const int MeasureTypeEnum_NanoPRO_Drag_Wheelspeed = 2131297070;
			
			// aapt resource value: 0x7f11032f
			public const int MeasureTypeEnum_NanoPRO_GForce_Frontal = 2131297071;
			
			// aapt resource value: 0x7f110330
			public const int MeasureTypeEnum_NanoPRO_GForce_Lateral = 2131297072;
			
			// aapt resource value: 0x7f110331
			public const int MeasureTypeEnum_NanoPRO_LaunchDelay = 2131297073;
			
			// aapt resource value: 0x7f110332
			public const int MeasureTypeEnum_NanoPRO_Logo = 2131297074;
			
			// aapt resource value: 0x7f110333
			public const int MeasureTypeEnum_NanoPRO_O2 = 2131297075;
			
			// aapt resource value: 0x7f110334
			public const int MeasureTypeEnum_NanoPRO_O2_Cil1 = 2131297076;
			
			// aapt resource value: 0x7f110335
			public const int MeasureTypeEnum_NanoPRO_O2_Cil2 = 2131297077;
			
			// aapt resource value: 0x7f110336
			public const int MeasureTypeEnum_NanoPRO_O2_Cil3 = 2131297078;
			
			// aapt resource value: 0x7f110337
			public const int MeasureTypeEnum_NanoPRO_O2_Cil4 = 2131297079;
			
			// aapt resource value: 0x7f110338
			public const int MeasureTypeEnum_NanoPRO_O2_Cil5 = 2131297080;
			
			// aapt resource value: 0x7f110339
			public const int MeasureTypeEnum_NanoPRO_O2_Cil6 = 2131297081;
			
			// aapt resource value: 0x7f11033a
			public const int MeasureTypeEnum_NanoPRO_O2_Cil7 = 2131297082;
			
			// aapt resource value: 0x7f11033b
			public const int MeasureTypeEnum_NanoPRO_O2_Cil8 = 2131297083;
			
			// aapt resource value: 0x7f11033c
			public const int MeasureTypeEnum_NanoPRO_O2_Exaust = 2131297084;
			
			// aapt resource value: 0x7f11033d
			public const int MeasureTypeEnum_NanoPRO_O2_Left = 2131297085;
			
			// aapt resource value: 0x7f11033e
			public const int MeasureTypeEnum_NanoPRO_O2_Right = 2131297086;
			
			// aapt resource value: 0x7f11033f
			public const int MeasureTypeEnum_NanoPRO_OppDial = 2131297087;
			
			// aapt resource value: 0x7f110340
			public const int MeasureTypeEnum_NanoPRO_SelfDial = 2131297088;
			
			// aapt resource value: 0x7f110341
			public const int MeasureTypeEnum_NanoPRO_Traction_Wheelspeed = 2131297089;
			
			// aapt resource value: 0x7f110342
			public const int MeasureTypeEnum_Nenhum = 2131297090;
			
			// aapt resource value: 0x7f110343
			public const int MeasureTypeEnum_Nitro2_ButtonIndex = 2131297091;
			
			// aapt resource value: 0x7f110344
			public const int MeasureTypeEnum_Nitro2_EnrichPWMIndex = 2131297092;
			
			// aapt resource value: 0x7f110345
			public const int MeasureTypeEnum_Nitro2_EnrichRPMIndex = 2131297093;
			
			// aapt resource value: 0x7f110346
			public const int MeasureTypeEnum_Nitro2_RetardPWMIndex = 2131297094;
			
			// aapt resource value: 0x7f110347
			public const int MeasureTypeEnum_Nitro2_RetardRPMIndex = 2131297095;
			
			// aapt resource value: 0x7f110348
			public const int MeasureTypeEnum_Nitro2_Switch_Digital_Index = 2131297096;
			
			// aapt resource value: 0x7f110349
			public const int MeasureTypeEnum_NitroPressureIndex = 2131297097;
			
			// aapt resource value: 0x7f11034a
			public const int MeasureTypeEnum_NitroPressure_2_Index = 2131297098;
			
			// aapt resource value: 0x7f11034b
			public const int MeasureTypeEnum_NitroSwitch_Digital_Index = 2131297099;
			
			// aapt resource value: 0x7f11034c
			public const int MeasureTypeEnum_Nitro_ButtonIndex = 2131297100;
			
			// aapt resource value: 0x7f11034d
			public const int MeasureTypeEnum_Nitro_EnrichPWMIndex = 2131297101;
			
			// aapt resource value: 0x7f11034e
			public const int MeasureTypeEnum_Nitro_EnrichRPMIndex = 2131297102;
			
			// aapt resource value: 0x7f11034f
			public const int MeasureTypeEnum_Nitro_RetardPWMIndex = 2131297103;
			
			// aapt resource value: 0x7f110350
			public const int MeasureTypeEnum_Nitro_RetardRPMIndex = 2131297104;
			
			// aapt resource value: 0x7f110352
			public const int MeasureTypeEnum_NoWake_Btn_Digital_Index = 2131297106;
			
			// aapt resource value: 0x7f110351
			public const int MeasureTypeEnum_NoWAKE_Btn_Index = 2131297105;
			
			// aapt resource value: 0x7f110353
			public const int MeasureTypeEnum_NoWake_On_Digital_Index = 2131297107;
			
			// aapt resource value: 0x7f110354
			public const int MeasureTypeEnum_O2NanoPro_Cyl_10_PWM_Index = 2131297108;
			
			// aapt resource value: 0x7f110355
			public const int MeasureTypeEnum_O2NanoPro_Cyl_10_Res_Index = 2131297109;
			
			// aapt resource value: 0x7f110356
			public const int MeasureTypeEnum_O2NanoPro_Cyl_10_Temp_Index = 2131297110;
			
			// aapt resource value: 0x7f110357
			public const int MeasureTypeEnum_O2NanoPro_Cyl_11_PWM_Index = 2131297111;
			
			// aapt resource value: 0x7f110358
			public const int MeasureTypeEnum_O2NanoPro_Cyl_11_Res_Index = 2131297112;
			
			// aapt resource value: 0x7f110359
			public const int MeasureTypeEnum_O2NanoPro_Cyl_11_Temp_Index = 2131297113;
			
			// aapt resource value: 0x7f11035a
			public const int MeasureTypeEnum_O2NanoPro_Cyl_12_PWM_Index = 2131297114;
			
			// aapt resource value: 0x7f11035b
			public const int MeasureTypeEnum_O2NanoPro_Cyl_12_Res_Index = 2131297115;
			
			// aapt resource value: 0x7f11035c
			public const int MeasureTypeEnum_O2NanoPro_Cyl_12_Temp_Index = 2131297116;
			
			// aapt resource value: 0x7f11035d
			public const int MeasureTypeEnum_O2NanoPro_Cyl_1_PWM_Index = 2131297117;
			
			// aapt resource value: 0x7f11035e
			public const int MeasureTypeEnum_O2NanoPro_Cyl_1_Res_Index = 2131297118;
			
			// aapt resource value: 0x7f11035f
			public const int MeasureTypeEnum_O2NanoPro_Cyl_1_Temp_Index = 2131297119;
			
			// aapt resource value: 0x7f110360
			public const int MeasureTypeEnum_O2NanoPro_Cyl_2_PWM_Index = 2131297120;
			
			// aapt resource value: 0x7f110361
			public const int MeasureTypeEnum_O2NanoPro_Cyl_2_Res_Index = 2131297121;
			
			// aapt resource value: 0x7f110362
			public const int MeasureTypeEnum_O2NanoPro_Cyl_2_Temp_Index = 2131297122;
			
			// aapt resource value: 0x7f110363
			public const int MeasureTypeEnum_O2NanoPro_Cyl_3_PWM_Index = 2131297123;
			
			// aapt resource value: 0x7f110364
			public const int MeasureTypeEnum_O2NanoPro_Cyl_3_Res_Index = 2131297124;
			
			// aapt resource value: 0x7f110365
			public const int MeasureTypeEnum_O2NanoPro_Cyl_3_Temp_Index = 2131297125;
			
			// aapt resource value: 0x7f110366
			public const int MeasureTypeEnum_O2NanoPro_Cyl_4_PWM_Index = 2131297126;
			
			// aapt resource value: 0x7f110367
			public const int MeasureTypeEnum_O2NanoPro_Cyl_4_Res_Index = 2131297127;
			
			// aapt resource value: 0x7f110368
			public const int MeasureTypeEnum_O2NanoPro_Cyl_4_Temp_Index = 2131297128;
			
			// aapt resource value: 0x7f110369
			public const int MeasureTypeEnum_O2NanoPro_Cyl_5_PWM_Index = 2131297129;
			
			// aapt resource value: 0x7f11036a
			public const int MeasureTypeEnum_O2NanoPro_Cyl_5_Res_Index = 2131297130;
			
			// aapt resource value: 0x7f11036b
			public const int MeasureTypeEnum_O2NanoPro_Cyl_5_Temp_Index = 2131297131;
			
			// aapt resource value: 0x7f11036c
			public const int MeasureTypeEnum_O2NanoPro_Cyl_6_PWM_Index = 2131297132;
			
			// aapt resource value: 0x7f11036d
			public const int MeasureTypeEnum_O2NanoPro_Cyl_6_Res_Index = 2131297133;
			
			// aapt resource value: 0x7f11036e
			public const int MeasureTypeEnum_O2NanoPro_Cyl_6_Temp_Index = 2131297134;
			
			// aapt resource value: 0x7f11036f
			public const int MeasureTypeEnum_O2NanoPro_Cyl_7_PWM_Index = 2131297135;
			
			// aapt resource value: 0x7f110370
			public const int MeasureTypeEnum_O2NanoPro_Cyl_7_Res_Index = 2131297136;
			
			// aapt resource value: 0x7f110371
			public const int MeasureTypeEnum_O2NanoPro_Cyl_7_Temp_Index = 2131297137;
			
			// aapt resource value: 0x7f110372
			public const int MeasureTypeEnum_O2NanoPro_Cyl_8_PWM_Index = 2131297138;
			
			// aapt resource value: 0x7f110373
			public const int MeasureTypeEnum_O2NanoPro_Cyl_8_Res_Index = 2131297139;
			
			// aapt resource value: 0x7f110374
			public const int MeasureTypeEnum_O2NanoPro_Cyl_8_Temp_Index = 2131297140;
			
			// aapt resource value: 0x7f110375
			public const int MeasureTypeEnum_O2NanoPro_Cyl_9_PWM_Index = 2131297141;
			
			// aapt resource value: 0x7f110376
			public const int MeasureTypeEnum_O2NanoPro_Cyl_9_Res_Index = 2131297142;
			
			// aapt resource value: 0x7f110377
			public const int MeasureTypeEnum_O2NanoPro_Cyl_9_Temp_Index = 2131297143;
			
			// aapt resource value: 0x7f110378
			public const int MeasureTypeEnum_O2NanoPro_HeaterPwm_Index = 2131297144;
			
			// aapt resource value: 0x7f110379
			public const int MeasureTypeEnum_O2NanoPro_Index = 2131297145;
			
			// aapt resource value: 0x7f11037a
			public const int MeasureTypeEnum_O2NanoPro_Left_Bank_PWM_Index = 2131297146;
			
			// aapt resource value: 0x7f11037b
			public const int MeasureTypeEnum_O2NanoPro_Left_Bank_Res_Index = 2131297147;
			
			// aapt resource value: 0x7f11037c
			public const int MeasureTypeEnum_O2NanoPro_Left_Bank_Temp_Index = 2131297148;
			
			// aapt resource value: 0x7f11037d
			public const int MeasureTypeEnum_O2NanoPro_Resistence_Index = 2131297149;
			
			// aapt resource value: 0x7f11037e
			public const int MeasureTypeEnum_O2NanoPro_Right_Bank_PWM_Index = 2131297150;
			
			// aapt resource value: 0x7f11037f
			public const int MeasureTypeEnum_O2NanoPro_Right_Bank_Res_Index = 2131297151;
			
			// aapt resource value: 0x7f110380
			public const int MeasureTypeEnum_O2NanoPro_Right_Bank_Temp_Index = 2131297152;
			
			// aapt resource value: 0x7f110381
			public const int MeasureTypeEnum_O2NanoPro_Temperature_Index = 2131297153;
			
			// aapt resource value: 0x7f110382
			public const int MeasureTypeEnum_OdometerIndex = 2131297154;
			
			// aapt resource value: 0x7f110383
			public const int MeasureTypeEnum_OdometerPartialIndex = 2131297155;
			
			// aapt resource value: 0x7f110384
			public const int MeasureTypeEnum_OdometerTotalIndex = 2131297156;
			
			// aapt resource value: 0x7f110385
			public const int MeasureTypeEnum_OilPressureIndex = 2131297157;
			
			// aapt resource value: 0x7f110386
			public const int MeasureTypeEnum_OilTemperature_Index = 2131297158;
			
			// aapt resource value: 0x7f110387
			public const int MeasureTypeEnum_OutputPinState1Index = 2131297159;
			
			// aapt resource value: 0x7f110388
			public const int MeasureTypeEnum_OutputPinState2Index = 2131297160;
			
			// aapt resource value: 0x7f110389
			public const int MeasureTypeEnum_P2P_Digital_Index = 2131297161;
			
			// aapt resource value: 0x7f11038a
			public const int MeasureTypeEnum_P2P_SwitchIndex = 2131297162;
			
			// aapt resource value: 0x7f11038c
			public const int MeasureTypeEnum_PanVaccun_Index = 2131297164;
			
			// aapt resource value: 0x7f11038d
			public const int MeasureTypeEnum_Pedal1Index = 2131297165;
			
			// aapt resource value: 0x7f11038e
			public const int MeasureTypeEnum_Pedal2Index = 2131297166;
			
			// aapt resource value: 0x7f11038f
			public const int MeasureTypeEnum_PedalPosIndex = 2131297167;
			
			// aapt resource value: 0x7f110392
			public const int MeasureTypeEnum_PitchAngleIndex = 2131297170;
			
			// aapt resource value: 0x7f110393
			public const int MeasureTypeEnum_PitchIndex = 2131297171;
			
			// aapt resource value: 0x7f110394
			public const int MeasureTypeEnum_PitchRateAngleIndex = 2131297172;
			
			// aapt resource value: 0x7f110390
			public const int MeasureTypeEnum_PitLimit_Digital_Index = 2131297168;
			
			// aapt resource value: 0x7f110391
			public const int MeasureTypeEnum_PitLimit_SwitchIndex = 2131297169;
			
			// aapt resource value: 0x7f110395
			public const int MeasureTypeEnum_PostStart_Digital_Index = 2131297173;
			
			// aapt resource value: 0x7f110396
			public const int MeasureTypeEnum_PrimePulse_Digital_Index = 2131297174;
			
			// aapt resource value: 0x7f110397
			public const int MeasureTypeEnum_ProNitroButtonIndex = 2131297175;
			
			// aapt resource value: 0x7f110398
			public const int MeasureTypeEnum_ProNitroStage_1_Digital_Index = 2131297176;
			
			// aapt resource value: 0x7f110399
			public const int MeasureTypeEnum_ProNitroStage_2_Digital_Index = 2131297177;
			
			// aapt resource value: 0x7f11039a
			public const int MeasureTypeEnum_ProNitroStage_3_Digital_Index = 2131297178;
			
			// aapt resource value: 0x7f11039b
			public const int MeasureTypeEnum_ProNitroStage_4_Digital_Index = 2131297179;
			
			// aapt resource value: 0x7f11039c
			public const int MeasureTypeEnum_ProNitroStage_5_Digital_Index = 2131297180;
			
			// aapt resource value: 0x7f11039d
			public const int MeasureTypeEnum_ProNitroStage_6_Digital_Index = 2131297181;
			
			// aapt resource value: 0x7f11039e
			public const int MeasureTypeEnum_ProNitroStage_Index = 2131297182;
			
			// aapt resource value: 0x7f11039f
			public const int MeasureTypeEnum_ProNitroSwitch_Digital_Index = 2131297183;
			
			// aapt resource value: 0x7f1103a0
			public const int MeasureTypeEnum_ProNitro_EnrichIndex = 2131297184;
			
			// aapt resource value: 0x7f1103a1
			public const int MeasureTypeEnum_ProNitro_Press_EnrichIndex = 2131297185;
			
			// aapt resource value: 0x7f1103a2
			public const int MeasureTypeEnum_ProNitro_RetardIndex = 2131297186;
			
			// aapt resource value: 0x7f1103a3
			public const int MeasureTypeEnum_Pump_Digital_Index = 2131297187;
			
			// aapt resource value: 0x7f11038b
			public const int MeasureTypeEnum_PWMOutPBtn_Digital_Index = 2131297163;
			
			// aapt resource value: 0x7f1103a4
			public const int MeasureTypeEnum_QuaternionWIndex = 2131297188;
			
			// aapt resource value: 0x7f1103a5
			public const int MeasureTypeEnum_QuaternionXIndex = 2131297189;
			
			// aapt resource value: 0x7f1103a6
			public const int MeasureTypeEnum_QuaternionYIndex = 2131297190;
			
			// aapt resource value: 0x7f1103a7
			public const int MeasureTypeEnum_QuaternionZIndex = 2131297191;
			
			// aapt resource value: 0x7f1103ad
			public const int MeasureTypeEnum_Retard_Randomizer_Index = 2131297197;
			
			// aapt resource value: 0x7f1103ae
			public const int MeasureTypeEnum_RideHeightIndex = 2131297198;
			
			// aapt resource value: 0x7f1103af
			public const int MeasureTypeEnum_RightTurn_SignalIndex = 2131297199;
			
			// aapt resource value: 0x7f1103b0
			public const int MeasureTypeEnum_Right_Bank_EGTIndex = 2131297200;
			
			// aapt resource value: 0x7f1103b1
			public const int MeasureTypeEnum_Right_Bank_O2Index = 2131297201;
			
			// aapt resource value: 0x7f1103b2
			public const int MeasureTypeEnum_RollAngleIndex = 2131297202;
			
			// aapt resource value: 0x7f1103b3
			public const int MeasureTypeEnum_RollIndex = 2131297203;
			
			// aapt resource value: 0x7f1103b4
			public const int MeasureTypeEnum_RollRateIndex = 2131297204;
			
			// aapt resource value: 0x7f1103a8
			public const int MeasureTypeEnum_RPM2Index = 2131297192;
			
			// aapt resource value: 0x7f1103a9
			public const int MeasureTypeEnum_RPMBasedOut_Digital_Index = 2131297193;
			
			// aapt resource value: 0x7f1103aa
			public const int MeasureTypeEnum_RPMIndex = 2131297194;
			
			// aapt resource value: 0x7f1103ab
			public const int MeasureTypeEnum_RPMPeriod_Index = 2131297195;
			
			// aapt resource value: 0x7f1103ac
			public const int MeasureTypeEnum_RPM_CAN_Index = 2131297196;
			
			// aapt resource value: 0x7f1103b5
			public const int MeasureTypeEnum_Rpm_Driveshaft_Math = 2131297205;
			
			// aapt resource value: 0x7f1103b6
			public const int MeasureTypeEnum_Rpm_InputshaftByDriveShaft_Math = 2131297206;
			
			// aapt resource value: 0x7f1103b7
			public const int MeasureTypeEnum_Rpm_InputshaftBySpeed_Math = 2131297207;
			
			// aapt resource value: 0x7f1103b8
			public const int MeasureTypeEnum_Sensor5VIndex = 2131297208;
			
			// aapt resource value: 0x7f1103b9
			public const int MeasureTypeEnum_ServoBrakePressIndex = 2131297209;
			
			// aapt resource value: 0x7f1103ba
			public const int MeasureTypeEnum_ShaftSpeed1Index = 2131297210;
			
			// aapt resource value: 0x7f1103bb
			public const int MeasureTypeEnum_ShaftSpeed2Index = 2131297211;
			
			// aapt resource value: 0x7f1103bc
			public const int MeasureTypeEnum_ShiftAlertOut_Digital_Index = 2131297212;
			
			// aapt resource value: 0x7f1103bd
			public const int MeasureTypeEnum_Shifter5VSensorIndex = 2131297213;
			
			// aapt resource value: 0x7f1103be
			public const int MeasureTypeEnum_ShifterPosA_Digital_Index = 2131297214;
			
			// aapt resource value: 0x7f1103bf
			public const int MeasureTypeEnum_ShifterPosB_Digital_Index = 2131297215;
			
			// aapt resource value: 0x7f1103c0
			public const int MeasureTypeEnum_ShifterPosC_Digital_Index = 2131297216;
			
			// aapt resource value: 0x7f1103c1
			public const int MeasureTypeEnum_ShifterPosD_Digital_Index = 2131297217;
			
			// aapt resource value: 0x7f1103c2
			public const int MeasureTypeEnum_Shifter_PosSensorAIndex = 2131297218;
			
			// aapt resource value: 0x7f1103c3
			public const int MeasureTypeEnum_Shifter_PosSensorAnlIndex = 2131297219;
			
			// aapt resource value: 0x7f1103c4
			public const int MeasureTypeEnum_Shifter_PosSensorBIndex = 2131297220;
			
			// aapt resource value: 0x7f1103c5
			public const int MeasureTypeEnum_Shifter_PosSensorCIndex = 2131297221;
			
			// aapt resource value: 0x7f1103c6
			public const int MeasureTypeEnum_Shifter_PosSensorDIndex = 2131297222;
			
			// aapt resource value: 0x7f1103c7
			public const int MeasureTypeEnum_Shifter_PosSensorPWMIndex = 2131297223;
			
			// aapt resource value: 0x7f1103c8
			public const int MeasureTypeEnum_Shifter_SelectionIndex = 2131297224;
			
			// aapt resource value: 0x7f1103c9
			public const int MeasureTypeEnum_ShockSensorRate_FL_Index = 2131297225;
			
			// aapt resource value: 0x7f1103ca
			public const int MeasureTypeEnum_ShockSensorRate_FR_Index = 2131297226;
			
			// aapt resource value: 0x7f1103cb
			public const int MeasureTypeEnum_ShockSensorRate_RL_Index = 2131297227;
			
			// aapt resource value: 0x7f1103cc
			public const int MeasureTypeEnum_ShockSensorRate_RR_Index = 2131297228;
			
			// aapt resource value: 0x7f1103cd
			public const int MeasureTypeEnum_ShockSensor_FL_Index = 2131297229;
			
			// aapt resource value: 0x7f1103ce
			public const int MeasureTypeEnum_ShockSensor_FR_Index = 2131297230;
			
			// aapt resource value: 0x7f1103cf
			public const int MeasureTypeEnum_ShockSensor_RL_Index = 2131297231;
			
			// aapt resource value: 0x7f1103d0
			public const int MeasureTypeEnum_ShockSensor_RR_Index = 2131297232;
			
			// aapt resource value: 0x7f1103d1
			public const int MeasureTypeEnum_SpeedAccelCalcIndex = 2131297233;
			
			// aapt resource value: 0x7f1103d2
			public const int MeasureTypeEnum_StarterBtn_Off_Index = 2131297234;
			
			// aapt resource value: 0x7f1103d3
			public const int MeasureTypeEnum_StarterBtn_On_Index = 2131297235;
			
			// aapt resource value: 0x7f1103d4
			public const int MeasureTypeEnum_StarterBtn_SwitchIndex = 2131297236;
			
			// aapt resource value: 0x7f1103d5
			public const int MeasureTypeEnum_StarterButton_Digital_Index = 2131297237;
			
			// aapt resource value: 0x7f1103d6
			public const int MeasureTypeEnum_StatusEventIndex = 2131297238;
			
			// aapt resource value: 0x7f1103d7
			public const int MeasureTypeEnum_StepMotorIndex = 2131297239;
			
			// aapt resource value: 0x7f1103d8
			public const int MeasureTypeEnum_StrainGaugeNIndex = 2131297240;
			
			// aapt resource value: 0x7f1103d9
			public const int MeasureTypeEnum_StrainGaugePIndex = 2131297241;
			
			// aapt resource value: 0x7f1103da
			public const int MeasureTypeEnum_SyncSensorOK_Digital_Index = 2131297242;
			
			// aapt resource value: 0x7f1103db
			public const int MeasureTypeEnum_TCU_ClutchTemp = 2131297243;
			
			// aapt resource value: 0x7f1103dc
			public const int MeasureTypeEnum_TCU_InputShaft1 = 2131297244;
			
			// aapt resource value: 0x7f1103dd
			public const int MeasureTypeEnum_TCU_InputShaft2 = 2131297245;
			
			// aapt resource value: 0x7f1103de
			public const int MeasureTypeEnum_TCU_Nm_clutch1 = 2131297246;
			
			// aapt resource value: 0x7f1103df
			public const int MeasureTypeEnum_TCU_Nm_clutch2 = 2131297247;
			
			// aapt resource value: 0x7f1103e0
			public const int MeasureTypeEnum_TCU_OilTemp = 2131297248;
			
			// aapt resource value: 0x7f1103e1
			public const int MeasureTypeEnum_TCU_PressureClutch1 = 2131297249;
			
			// aapt resource value: 0x7f1103e2
			public const int MeasureTypeEnum_TCU_PressureClutch2 = 2131297250;
			
			// aapt resource value: 0x7f1103e3
			public const int MeasureTypeEnum_TCU_TorqueSend_Index = 2131297251;
			
			// aapt resource value: 0x7f1103e4
			public const int MeasureTypeEnum_TCU_Torque_Reduction_Req = 2131297252;
			
			// aapt resource value: 0x7f1103ec
			public const int MeasureTypeEnum_ThreeStepIndex = 2131297260;
			
			// aapt resource value: 0x7f1103ed
			public const int MeasureTypeEnum_ThreeStepMasterSignalIndex = 2131297261;
			
			// aapt resource value: 0x7f1103ee
			public const int MeasureTypeEnum_ThreeStep_Digital_Index = 2131297262;
			
			// aapt resource value: 0x7f1103ef
			public const int MeasureTypeEnum_TimeBasedOut_Digital_Index = 2131297263;
			
			// aapt resource value: 0x7f1103f0
			public const int MeasureTypeEnum_TireTemperature_FL_Index = 2131297264;
			
			// aapt resource value: 0x7f1103f1
			public const int MeasureTypeEnum_TireTemperature_FR_Index = 2131297265;
			
			// aapt resource value: 0x7f1103f2
			public const int MeasureTypeEnum_TireTemperature_RL_Index = 2131297266;
			
			// aapt resource value: 0x7f1103f3
			public const int MeasureTypeEnum_TireTemperature_RR_Index = 2131297267;
			
			// aapt resource value: 0x7f1103f4
			public const int MeasureTypeEnum_TorqueConvertPressure_Index = 2131297268;
			
			// aapt resource value: 0x7f1103e5
			public const int MeasureTypeEnum_TPSIndex = 2131297253;
			
			// aapt resource value: 0x7f1103f5
			public const int MeasureTypeEnum_TrackTemperature_Index = 2131297269;
			
			// aapt resource value: 0x7f1103f6
			public const int MeasureTypeEnum_TractCtrl_Active_Digital_Index = 2131297270;
			
			// aapt resource value: 0x7f1103f7
			public const int MeasureTypeEnum_TractCtrl_Table_Digital_Index = 2131297271;
			
			// aapt resource value: 0x7f1103f9
			public const int MeasureTypeEnum_TractionCtrl_Actual_Table = 2131297273;
			
			// aapt resource value: 0x7f1103f8
			public const int MeasureTypeEnum_TractionCtrl_Act_BtnSw_Index = 2131297272;
			
			// aapt resource value: 0x7f1103fa
			public const int MeasureTypeEnum_TractionCtrl_ETC_Index = 2131297274;
			
			// aapt resource value: 0x7f1103fb
			public const int MeasureTypeEnum_TractionCtrl_ReferenceSpd_Index = 2131297275;
			
			// aapt resource value: 0x7f1103fc
			public const int MeasureTypeEnum_TractionCtrl_Retard_Index = 2131297276;
			
			// aapt resource value: 0x7f1103fd
			public const int MeasureTypeEnum_TractionCtrl_Sel_AnalogSw_Index = 2131297277;
			
			// aapt resource value: 0x7f1103fe
			public const int MeasureTypeEnum_TractionCtrl_Sel_Table1_Index = 2131297278;
			
			// aapt resource value: 0x7f1103ff
			public const int MeasureTypeEnum_TractionCtrl_Sel_Table2_Index = 2131297279;
			
			// aapt resource value: 0x7f110400
			public const int MeasureTypeEnum_TractionCtrl_Sel_Table3_Index = 2131297280;
			
			// aapt resource value: 0x7f110401
			public const int MeasureTypeEnum_TractionCtrl_Sel_Table4_Index = 2131297281;
			
			// aapt resource value: 0x7f110402
			public const int MeasureTypeEnum_TractionCtrl_Sel_Table5_Index = 2131297282;
			
			// aapt resource value: 0x7f110403
			public const int MeasureTypeEnum_TractionCtrl_Sel_Table6_Index = 2131297283;
			
			// aapt resource value: 0x7f110404
			public const int MeasureTypeEnum_TractionCtrl_Sel_TableDown_Index = 2131297284;
			
			// aapt resource value: 0x7f110405
			public const int MeasureTypeEnum_TractionCtrl_Sel_TableUp_Index = 2131297285;
			
			// aapt resource value: 0x7f110406
			public const int MeasureTypeEnum_TractionCtrl_SlipError_Index = 2131297286;
			
			// aapt resource value: 0x7f110407
			public const int MeasureTypeEnum_TractionCtrl_SlipTarget_Index = 2131297287;
			
			// aapt resource value: 0x7f110408
			public const int MeasureTypeEnum_TractionSlipRate_Index = 2131297288;
			
			// aapt resource value: 0x7f110409
			public const int MeasureTypeEnum_TractionSlip_Index = 2131297289;
			
			// aapt resource value: 0x7f11040a
			public const int MeasureTypeEnum_TransbreakPulse_BtnIndex = 2131297290;
			
			// aapt resource value: 0x7f11040b
			public const int MeasureTypeEnum_TransbreakPulse_Digital_Index = 2131297291;
			
			// aapt resource value: 0x7f11040c
			public const int MeasureTypeEnum_TransbreakPulse_PWMIndex = 2131297292;
			
			// aapt resource value: 0x7f11040d
			public const int MeasureTypeEnum_TransmissionPressure_Index = 2131297293;
			
			// aapt resource value: 0x7f11040e
			public const int MeasureTypeEnum_TransmissionTemperature_Index = 2131297294;
			
			// aapt resource value: 0x7f11040f
			public const int MeasureTypeEnum_Tstop_BumpDnBtn_Digital_Index = 2131297295;
			
			// aapt resource value: 0x7f1103e6
			public const int MeasureTypeEnum_TStop_BumpDownBtn_Index = 2131297254;
			
			// aapt resource value: 0x7f110410
			public const int MeasureTypeEnum_Tstop_BumpUpBtn_Digital_Index = 2131297296;
			
			// aapt resource value: 0x7f1103e7
			public const int MeasureTypeEnum_TStop_BumpUpBtn_Index = 2131297255;
			
			// aapt resource value: 0x7f1103e8
			public const int MeasureTypeEnum_TStop_LaunchDelay_Running_Digital_Index = 2131297256;
			
			// aapt resource value: 0x7f110411
			public const int MeasureTypeEnum_Tstop_Out_Digital_Index = 2131297297;
			
			// aapt resource value: 0x7f110412
			public const int MeasureTypeEnum_Tstop_SupBumpBtn_Digital_Index = 2131297298;
			
			// aapt resource value: 0x7f1103e9
			public const int MeasureTypeEnum_TStop_SuperBumpBtn_Index = 2131297257;
			
			// aapt resource value: 0x7f1103ea
			public const int MeasureTypeEnum_TStop_Timer1_Run_Digital_Index = 2131297258;
			
			// aapt resource value: 0x7f1103eb
			public const int MeasureTypeEnum_TStop_Timer2_Run_Digital_Index = 2131297259;
			
			// aapt resource value: 0x7f110413
			public const int MeasureTypeEnum_TurnTeethCountedIndex = 2131297299;
			
			// aapt resource value: 0x7f110414
			public const int MeasureTypeEnum_TwoStepIndex = 2131297300;
			
			// aapt resource value: 0x7f110415
			public const int MeasureTypeEnum_TwoStepMasterSignalIndex = 2131297301;
			
			// aapt resource value: 0x7f110416
			public const int MeasureTypeEnum_TwoStep_Button_Digital_Index = 2131297302;
			
			// aapt resource value: 0x7f110417
			public const int MeasureTypeEnum_TwoStep_ClutchBtnIndex = 2131297303;
			
			// aapt resource value: 0x7f110418
			public const int MeasureTypeEnum_TwoStep_ClutchBtn_Digital_Index = 2131297304;
			
			// aapt resource value: 0x7f110419
			public const int MeasureTypeEnum_TwoStep_Delay1_Run_Digital_Index = 2131297305;
			
			// aapt resource value: 0x7f11041a
			public const int MeasureTypeEnum_TwoStep_Delay2_Run_Digital_Index = 2131297306;
			
			// aapt resource value: 0x7f11041b
			public const int MeasureTypeEnum_TwoStep_Digital_Index = 2131297307;
			
			// aapt resource value: 0x7f11041c
			public const int MeasureTypeEnum_TwoStep_LineLock_Digital_Index = 2131297308;
			
			// aapt resource value: 0x7f11041d
			public const int MeasureTypeEnum_TwoStep_PID_I_ValIndex = 2131297309;
			
			// aapt resource value: 0x7f11041e
			public const int MeasureTypeEnum_TwoStep_PID_P_ValIndex = 2131297310;
			
			// aapt resource value: 0x7f11041f
			public const int MeasureTypeEnum_TwoStep_Validated_Digital_Index = 2131297311;
			
			// aapt resource value: 0x7f110420
			public const int MeasureTypeEnum_Upshift_Request_Index = 2131297312;
			
			// aapt resource value: 0x7f110421
			public const int MeasureTypeEnum_Upshift_Validated_Index = 2131297313;
			
			// aapt resource value: 0x7f110422
			public const int MeasureTypeEnum_VBatIndex = 2131297314;
			
			// aapt resource value: 0x7f110423
			public const int MeasureTypeEnum_VPGNDIndex = 2131297315;
			
			// aapt resource value: 0x7f110425
			public const int MeasureTypeEnum_VVTI_Exaust_1_PositionIndex = 2131297317;
			
			// aapt resource value: 0x7f110424
			public const int MeasureTypeEnum_VVTI_Exaust_1_PWMIndex = 2131297316;
			
			// aapt resource value: 0x7f110426
			public const int MeasureTypeEnum_VVTI_Exaust_1_SensorIndex = 2131297318;
			
			// aapt resource value: 0x7f110428
			public const int MeasureTypeEnum_VVTI_Exaust_2_PositionIndex = 2131297320;
			
			// aapt resource value: 0x7f110427
			public const int MeasureTypeEnum_VVTI_Exaust_2_PWMIndex = 2131297319;
			
			// aapt resource value: 0x7f110429
			public const int MeasureTypeEnum_VVTI_Exaust_2_SensorIndex = 2131297321;
			
			// aapt resource value: 0x7f11042a
			public const int MeasureTypeEnum_VVTI_Exaust_TargetIndex = 2131297322;
			
			// aapt resource value: 0x7f11042c
			public const int MeasureTypeEnum_VVTI_Intake_1_PositionIndex = 2131297324;
			
			// aapt resource value: 0x7f11042b
			public const int MeasureTypeEnum_VVTI_Intake_1_PWMIndex = 2131297323;
			
			// aapt resource value: 0x7f11042d
			public const int MeasureTypeEnum_VVTI_Intake_1_SensorIndex = 2131297325;
			
			// aapt resource value: 0x7f11042f
			public const int MeasureTypeEnum_VVTI_Intake_2_PositionIndex = 2131297327;
			
			// aapt resource value: 0x7f11042e
			public const int MeasureTypeEnum_VVTI_Intake_2_PWMIndex = 2131297326;
			
			// aapt resource value: 0x7f110430
			public const int MeasureTypeEnum_VVTI_Intake_2_SensorIndex = 2131297328;
			
			// aapt resource value: 0x7f110431
			public const int MeasureTypeEnum_VVTI_Intake_TargetIndex = 2131297329;
			
			// aapt resource value: 0x7f11043c
			public const int MeasureTypeEnum_WastedGatePressureIndex = 2131297340;
			
			// aapt resource value: 0x7f11043d
			public const int MeasureTypeEnum_WaterPressureIndex = 2131297341;
			
			// aapt resource value: 0x7f11043e
			public const int MeasureTypeEnum_WaterTemperature_Index = 2131297342;
			
			// aapt resource value: 0x7f11043f
			public const int MeasureTypeEnum_WheelAngleIndex = 2131297343;
			
			// aapt resource value: 0x7f110450
			public const int MeasureTypeEnum_Wheelie_Output1_Digital_Index = 2131297360;
			
			// aapt resource value: 0x7f110451
			public const int MeasureTypeEnum_Wheelie_Output2_Digital_Index = 2131297361;
			
			// aapt resource value: 0x7f110452
			public const int MeasureTypeEnum_Wheelie_RetardIndex = 2131297362;
			
			// aapt resource value: 0x7f110440
			public const int MeasureTypeEnum_WheelSpeed1Index = 2131297344;
			
			// aapt resource value: 0x7f110441
			public const int MeasureTypeEnum_WheelSpeed2Index = 2131297345;
			
			// aapt resource value: 0x7f110442
			public const int MeasureTypeEnum_WheelSpeed_DragHiResIndex = 2131297346;
			
			// aapt resource value: 0x7f110443
			public const int MeasureTypeEnum_WheelSpeed_FLHiResIndex = 2131297347;
			
			// aapt resource value: 0x7f110444
			public const int MeasureTypeEnum_WheelSpeed_FLIndex = 2131297348;
			
			// aapt resource value: 0x7f110445
			public const int MeasureTypeEnum_WheelSpeed_FRHiResIndex = 2131297349;
			
			// aapt resource value: 0x7f110446
			public const int MeasureTypeEnum_WheelSpeed_FRIndex = 2131297350;
			
			// aapt resource value: 0x7f110447
			public const int MeasureTypeEnum_WheelSpeed_FrontHiResIndex = 2131297351;
			
			// aapt resource value: 0x7f110448
			public const int MeasureTypeEnum_WheelSpeed_FrontIndex = 2131297352;
			
			// aapt resource value: 0x7f11044d
			public const int MeasureTypeEnum_WheelSpeed_RearHiResIndex = 2131297357;
			
			// aapt resource value: 0x7f11044e
			public const int MeasureTypeEnum_WheelSpeed_RearIndex = 2131297358;
			
			// aapt resource value: 0x7f110449
			public const int MeasureTypeEnum_WheelSpeed_RLHiResIndex = 2131297353;
			
			// aapt resource value: 0x7f11044a
			public const int MeasureTypeEnum_WheelSpeed_RLIndex = 2131297354;
			
			// aapt resource value: 0x7f11044b
			public const int MeasureTypeEnum_WheelSpeed_RRHiResIndex = 2131297355;
			
			// aapt resource value: 0x7f11044c
			public const int MeasureTypeEnum_WheelSpeed_RRIndex = 2131297356;
			
			// aapt resource value: 0x7f11044f
			public const int MeasureTypeEnum_WheelSpeed_TractionHiResIndex = 2131297359;
			
			// aapt resource value: 0x7f110432
			public const int MeasureTypeEnum_WMI_Button_Digital_Index = 2131297330;
			
			// aapt resource value: 0x7f110433
			public const int MeasureTypeEnum_WMI_Button_Index = 2131297331;
			
			// aapt resource value: 0x7f110434
			public const int MeasureTypeEnum_WMI_EnrichPWMIndex = 2131297332;
			
			// aapt resource value: 0x7f110435
			public const int MeasureTypeEnum_WMI_EnrichRPMIndex = 2131297333;
			
			// aapt resource value: 0x7f110436
			public const int MeasureTypeEnum_WMI_Pressure_Index = 2131297334;
			
			// aapt resource value: 0x7f110437
			public const int MeasureTypeEnum_WMI_Pump_Out_Index = 2131297335;
			
			// aapt resource value: 0x7f110438
			public const int MeasureTypeEnum_WMI_RetardPWMIndex = 2131297336;
			
			// aapt resource value: 0x7f110439
			public const int MeasureTypeEnum_WMI_RetardRPMIndex = 2131297337;
			
			// aapt resource value: 0x7f11043a
			public const int MeasureTypeEnum_WMI_Solenoid_Out_Digital_Index = 2131297338;
			
			// aapt resource value: 0x7f11043b
			public const int MeasureTypeEnum_WMI_TankLevel_Index = 2131297339;
			
			// aapt resource value: 0x7f110453
			public const int MeasureTypeEnum_WstgtCtrl2_3WayPWMIndex = 2131297363;
			
			// aapt resource value: 0x7f110454
			public const int MeasureTypeEnum_WstgtCtrl2_BoostP_Digital_Index = 2131297364;
			
			// aapt resource value: 0x7f110455
			public const int MeasureTypeEnum_WstgtCtrl2_BoostP_InputIndex = 2131297365;
			
			// aapt resource value: 0x7f110456
			public const int MeasureTypeEnum_WstgtCtrl2_DecPWMIndex = 2131297366;
			
			// aapt resource value: 0x7f110457
			public const int MeasureTypeEnum_WstgtCtrl2_IncPWMIndex = 2131297367;
			
			// aapt resource value: 0x7f110458
			public const int MeasureTypeEnum_WstgtCtrl2_Pressure_InputIndex = 2131297368;
			
			// aapt resource value: 0x7f110459
			public const int MeasureTypeEnum_WstgtCtrl2_TargetIndex = 2131297369;
			
			// aapt resource value: 0x7f11045a
			public const int MeasureTypeEnum_WstgtCtrl_3WayPWMIndex = 2131297370;
			
			// aapt resource value: 0x7f11045b
			public const int MeasureTypeEnum_WstgtCtrl_BoostP_Digital_Index = 2131297371;
			
			// aapt resource value: 0x7f11045c
			public const int MeasureTypeEnum_WstgtCtrl_BoostP_InputIndex = 2131297372;
			
			// aapt resource value: 0x7f11045d
			public const int MeasureTypeEnum_WstgtCtrl_DecPWMIndex = 2131297373;
			
			// aapt resource value: 0x7f11045e
			public const int MeasureTypeEnum_WstgtCtrl_IncPWMIndex = 2131297374;
			
			// aapt resource value: 0x7f11045f
			public const int MeasureTypeEnum_WstgtCtrl_Pressure_InputIndex = 2131297375;
			
			// aapt resource value: 0x7f110460
			public const int MeasureTypeEnum_WstgtCtrl_TargetIndex = 2131297376;
			
			// aapt resource value: 0x7f110461
			public const int MeasureTypeEnum_YawAngleIndex = 2131297377;
			
			// aapt resource value: 0x7f110462
			public const int MeasureTypeEnum_YawRateIndex = 2131297378;
			
			// aapt resource value: 0x7f1106c4
			public const int project_id = 2131297988;
			
			// aapt resource value: 0x7f1106c5
			public const int search_title = 2131297989;
			
			// aapt resource value: 0x7f11054e
			public const int StatusEventEnum_CamSignalEmulationOffEnum = 2131297614;
			
			// aapt resource value: 0x7f11054f
			public const int StatusEventEnum_CamSignalEmulationOnEnum = 2131297615;
			
			// aapt resource value: 0x7f110550
			public const int StatusEventEnum_CamSignalNotFoundEnum = 2131297616;
			
			// aapt resource value: 0x7f110551
			public const int StatusEventEnum_CamSyncNoiseEventEnum = 2131297617;
			
			// aapt resource value: 0x7f110552
			public const int StatusEventEnum_CamSync_Multi_CfgError = 2131297618;
			
			// aapt resource value: 0x7f110553
			public const int StatusEventEnum_CamSync_Multi_DecoderError = 2131297619;
			
			// aapt resource value: 0x7f110466
			public const int StatusEventEnum_CAN_A_Rx_Error_Passive = 2131297382;
			
			// aapt resource value: 0x7f110467
			public const int StatusEventEnum_CAN_A_Rx_Warning = 2131297383;
			
			// aapt resource value: 0x7f110468
			public const int StatusEventEnum_CAN_A_Tx_BussOff = 2131297384;
			
			// aapt resource value: 0x7f110469
			public const int StatusEventEnum_CAN_A_Tx_Error_Passive = 2131297385;
			
			// aapt resource value: 0x7f11046a
			public const int StatusEventEnum_CAN_A_Tx_Off = 2131297386;
			
			// aapt resource value: 0x7f11046b
			public const int StatusEventEnum_CAN_A_Tx_Restart = 2131297387;
			
			// aapt resource value: 0x7f11046c
			public const int StatusEventEnum_CAN_A_Tx_Warning = 2131297388;
			
			// aapt resource value: 0x7f11046d
			public const int StatusEventEnum_CAN_B_Rx_Error_Passive = 2131297389;
			
			// aapt resource value: 0x7f11046e
			public const int StatusEventEnum_CAN_B_Rx_Warning = 2131297390;
			
			// aapt resource value: 0x7f11046f
			public const int StatusEventEnum_CAN_B_Tx_BussOff = 2131297391;
			
			// aapt resource value: 0x7f110470
			public const int StatusEventEnum_CAN_B_Tx_Error_Passive = 2131297392;
			
			// aapt resource value: 0x7f110471
			public const int StatusEventEnum_CAN_B_Tx_Off = 2131297393;
			
			// aapt resource value: 0x7f110472
			public const int StatusEventEnum_CAN_B_Tx_Restart = 2131297394;
			
			// aapt resource value: 0x7f110473
			public const int StatusEventEnum_CAN_B_Tx_Warning = 2131297395;
			
			// aapt resource value: 0x7f110474
			public const int StatusEventEnum_CAN_C_Rx_Error_Passive = 2131297396;
			
			// aapt resource value: 0x7f110475
			public const int StatusEventEnum_CAN_C_Rx_Warning = 2131297397;
			
			// aapt resource value: 0x7f110476
			public const int StatusEventEnum_CAN_C_Tx_BussOff = 2131297398;
			
			// aapt resource value: 0x7f110477
			public const int StatusEventEnum_CAN_C_Tx_Error_Passive = 2131297399;
			
			// aapt resource value: 0x7f110478
			public const int StatusEventEnum_CAN_C_Tx_Off = 2131297400;
			
			// aapt resource value: 0x7f110479
			public const int StatusEventEnum_CAN_C_Tx_Restart = 2131297401;
			
			// aapt resource value: 0x7f11047a
			public const int StatusEventEnum_CAN_C_Tx_Warning = 2131297402;
			
			// aapt resource value: 0x7f11047b
			public const int StatusEventEnum_CAN_DeviceDisconected = 2131297403;
			
			// aapt resource value: 0x7f11047c
			public const int StatusEventEnum_CAN_O2SensorError = 2131297404;
			
			// aapt resource value: 0x7f11047d
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil1 = 2131297405;
			
			// aapt resource value: 0x7f11047e
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil10 = 2131297406;
			
			// aapt resource value: 0x7f11047f
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil11 = 2131297407;
			
			// aapt resource value: 0x7f110480
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil12 = 2131297408;
			
			// aapt resource value: 0x7f110481
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil13 = 2131297409;
			
			// aapt resource value: 0x7f110482
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil14 = 2131297410;
			
			// aapt resource value: 0x7f110483
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil15 = 2131297411;
			
			// aapt resource value: 0x7f110484
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil16 = 2131297412;
			
			// aapt resource value: 0x7f110485
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil2 = 2131297413;
			
			// aapt resource value: 0x7f110486
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil3 = 2131297414;
			
			// aapt resource value: 0x7f110487
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil4 = 2131297415;
			
			// aapt resource value: 0x7f110488
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil5 = 2131297416;
			
			// aapt resource value: 0x7f110489
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil6 = 2131297417;
			
			// aapt resource value: 0x7f11048a
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil7 = 2131297418;
			
			// aapt resource value: 0x7f11048b
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil8 = 2131297419;
			
			// aapt resource value: 0x7f11048c
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Cil9 = 2131297420;
			
			// aapt resource value: 0x7f11048d
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Exaust = 2131297421;
			
			// aapt resource value: 0x7f11048e
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Left = 2131297422;
			
			// aapt resource value: 0x7f11048f
			public const int StatusEventEnum_CAN_O2Sensor_Disconected_Rigth = 2131297423;
			
			// aapt resource value: 0x7f110490
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil1 = 2131297424;
			
			// aapt resource value: 0x7f110491
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil10 = 2131297425;
			
			// aapt resource value: 0x7f110492
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil11 = 2131297426;
			
			// aapt resource value: 0x7f110493
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil12 = 2131297427;
			
			// aapt resource value: 0x7f110494
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil13 = 2131297428;
			
			// aapt resource value: 0x7f110495
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil14 = 2131297429;
			
			// aapt resource value: 0x7f110496
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil15 = 2131297430;
			
			// aapt resource value: 0x7f110497
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil16 = 2131297431;
			
			// aapt resource value: 0x7f110498
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil2 = 2131297432;
			
			// aapt resource value: 0x7f110499
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil3 = 2131297433;
			
			// aapt resource value: 0x7f11049a
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil4 = 2131297434;
			
			// aapt resource value: 0x7f11049b
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil5 = 2131297435;
			
			// aapt resource value: 0x7f11049c
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil6 = 2131297436;
			
			// aapt resource value: 0x7f11049d
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil7 = 2131297437;
			
			// aapt resource value: 0x7f11049e
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil8 = 2131297438;
			
			// aapt resource value: 0x7f11049f
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Cil9 = 2131297439;
			
			// aapt resource value: 0x7f1104a0
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Exaust = 2131297440;
			
			// aapt resource value: 0x7f1104a1
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Left = 2131297441;
			
			// aapt resource value: 0x7f1104a2
			public const int StatusEventEnum_CAN_O2Sensor_Heater5V_Rigth = 2131297442;
			
			// aapt resource value: 0x7f1104a3
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil1 = 2131297443;
			
			// aapt resource value: 0x7f1104a4
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil10 = 2131297444;
			
			// aapt resource value: 0x7f1104a5
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil11 = 2131297445;
			
			// aapt resource value: 0x7f1104a6
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil12 = 2131297446;
			
			// aapt resource value: 0x7f1104a7
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil13 = 2131297447;
			
			// aapt resource value: 0x7f1104a8
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil14 = 2131297448;
			
			// aapt resource value: 0x7f1104a9
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil15 = 2131297449;
			
			// aapt resource value: 0x7f1104aa
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil16 = 2131297450;
			
			// aapt resource value: 0x7f1104ab
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil2 = 2131297451;
			
			// aapt resource value: 0x7f1104ac
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil3 = 2131297452;
			
			// aapt resource value: 0x7f1104ad
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil4 = 2131297453;
			
			// aapt resource value: 0x7f1104ae
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil5 = 2131297454;
			
			// aapt resource value: 0x7f1104af
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil6 = 2131297455;
			
			// aapt resource value: 0x7f1104b0
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil7 = 2131297456;
			
			// aapt resource value: 0x7f1104b1
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil8 = 2131297457;
			
			// aapt resource value: 0x7f1104b2
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Cil9 = 2131297458;
			
			// aapt resource value: 0x7f1104b3
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Exaust = 2131297459;
			
			// aapt resource value: 0x7f1104b4
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Left = 2131297460;
			
			// aapt resource value: 0x7f1104b5
			public const int StatusEventEnum_CAN_O2Sensor_HeaterGND_Rigth = 2131297461;
			
			// aapt resource value: 0x7f1104b6
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil1 = 2131297462;
			
			// aapt resource value: 0x7f1104b7
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil10 = 2131297463;
			
			// aapt resource value: 0x7f1104b8
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil11 = 2131297464;
			
			// aapt resource value: 0x7f1104b9
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil12 = 2131297465;
			
			// aapt resource value: 0x7f1104ba
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil13 = 2131297466;
			
			// aapt resource value: 0x7f1104bb
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil14 = 2131297467;
			
			// aapt resource value: 0x7f1104bc
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil15 = 2131297468;
			
			// aapt resource value: 0x7f1104bd
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil16 = 2131297469;
			
			// aapt resource value: 0x7f1104be
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil2 = 2131297470;
			
			// aapt resource value: 0x7f1104bf
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil3 = 2131297471;
			
			// aapt resource value: 0x7f1104c0
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil4 = 2131297472;
			
			// aapt resource value: 0x7f1104c1
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil5 = 2131297473;
			
			// aapt resource value: 0x7f1104c2
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil6 = 2131297474;
			
			// aapt resource value: 0x7f1104c3
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil7 = 2131297475;
			
			// aapt resource value: 0x7f1104c4
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil8 = 2131297476;
			
			// aapt resource value: 0x7f1104c5
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Cil9 = 2131297477;
			
			// aapt resource value: 0x7f1104c6
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Exaust = 2131297478;
			
			// aapt resource value: 0x7f1104c7
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Left = 2131297479;
			
			// aapt resource value: 0x7f1104c8
			public const int StatusEventEnum_CAN_O2Sensor_Heating_Rigth = 2131297480;
			
			// aapt resource value: 0x7f1104c9
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil1 = 2131297481;
			
			// aapt resource value: 0x7f1104ca
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil10 = 2131297482;
			
			// aapt resource value: 0x7f1104cb
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil11 = 2131297483;
			
			// aapt resource value: 0x7f1104cc
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil12 = 2131297484;
			
			// aapt resource value: 0x7f1104cd
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil13 = 2131297485;
			
			// aapt resource value: 0x7f1104ce
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil14 = 2131297486;
			
			// aapt resource value: 0x7f1104cf
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil15 = 2131297487;
			
			// aapt resource value: 0x7f1104d0
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil16 = 2131297488;
			
			// aapt resource value: 0x7f1104d1
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil2 = 2131297489;
			
			// aapt resource value: 0x7f1104d2
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil3 = 2131297490;
			
			// aapt resource value: 0x7f1104d3
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil4 = 2131297491;
			
			// aapt resource value: 0x7f1104d4
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil5 = 2131297492;
			
			// aapt resource value: 0x7f1104d5
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil6 = 2131297493;
			
			// aapt resource value: 0x7f1104d6
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil7 = 2131297494;
			
			// aapt resource value: 0x7f1104d7
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil8 = 2131297495;
			
			// aapt resource value: 0x7f1104d8
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Cil9 = 2131297496;
			
			// aapt resource value: 0x7f1104d9
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Exaust = 2131297497;
			
			// aapt resource value: 0x7f1104da
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Left = 2131297498;
			
			// aapt resource value: 0x7f1104db
			public const int StatusEventEnum_CAN_O2Sensor_HiVoltage_Rigth = 2131297499;
			
			// aapt resource value: 0x7f1104dc
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil1 = 2131297500;
			
			// aapt resource value: 0x7f1104dd
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil10 = 2131297501;
			
			// aapt resource value: 0x7f1104de
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil11 = 2131297502;
			
			// aapt resource value: 0x7f1104df
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil12 = 2131297503;
			
			// aapt resource value: 0x7f1104e0
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil13 = 2131297504;
			
			// aapt resource value: 0x7f1104e1
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil14 = 2131297505;
			
			// aapt resource value: 0x7f1104e2
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil15 = 2131297506;
			
			// aapt resource value: 0x7f1104e3
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil16 = 2131297507;
			
			// aapt resource value: 0x7f1104e4
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil2 = 2131297508;
			
			// aapt resource value: 0x7f1104e5
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil3 = 2131297509;
			
			// aapt resource value: 0x7f1104e6
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil4 = 2131297510;
			
			// aapt resource value: 0x7f1104e7
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil5 = 2131297511;
			
			// aapt resource value: 0x7f1104e8
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil6 = 2131297512;
			
			// aapt resource value: 0x7f1104e9
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil7 = 2131297513;
			
			// aapt resource value: 0x7f1104ea
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil8 = 2131297514;
			
			// aapt resource value: 0x7f1104eb
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Cil9 = 2131297515;
			
			// aapt resource value: 0x7f1104ec
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Exaust = 2131297516;
			
			// aapt resource value: 0x7f1104ed
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Left = 2131297517;
			
			// aapt resource value: 0x7f1104ee
			public const int StatusEventEnum_CAN_O2Sensor_Initializing_Rigth = 2131297518;
			
			// aapt resource value: 0x7f1104ef
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil1 = 2131297519;
			
			// aapt resource value: 0x7f1104f0
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil10 = 2131297520;
			
			// aapt resource value: 0x7f1104f1
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil11 = 2131297521;
			
			// aapt resource value: 0x7f1104f2
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil12 = 2131297522;
			
			// aapt resource value: 0x7f1104f3
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil13 = 2131297523;
			
			// aapt resource value: 0x7f1104f4
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil14 = 2131297524;
			
			// aapt resource value: 0x7f1104f5
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil15 = 2131297525;
			
			// aapt resource value: 0x7f1104f6
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil16 = 2131297526;
			
			// aapt resource value: 0x7f1104f7
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil2 = 2131297527;
			
			// aapt resource value: 0x7f1104f8
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil3 = 2131297528;
			
			// aapt resource value: 0x7f1104f9
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil4 = 2131297529;
			
			// aapt resource value: 0x7f1104fa
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil5 = 2131297530;
			
			// aapt resource value: 0x7f1104fb
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil6 = 2131297531;
			
			// aapt resource value: 0x7f1104fc
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil7 = 2131297532;
			
			// aapt resource value: 0x7f1104fd
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil8 = 2131297533;
			
			// aapt resource value: 0x7f1104fe
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Cil9 = 2131297534;
			
			// aapt resource value: 0x7f1104ff
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Exaust = 2131297535;
			
			// aapt resource value: 0x7f110500
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Left = 2131297536;
			
			// aapt resource value: 0x7f110501
			public const int StatusEventEnum_CAN_O2Sensor_LoVoltage_Rigth = 2131297537;
			
			// aapt resource value: 0x7f110502
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil1 = 2131297538;
			
			// aapt resource value: 0x7f110503
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil10 = 2131297539;
			
			// aapt resource value: 0x7f110504
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil11 = 2131297540;
			
			// aapt resource value: 0x7f110505
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil12 = 2131297541;
			
			// aapt resource value: 0x7f110506
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil13 = 2131297542;
			
			// aapt resource value: 0x7f110507
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil14 = 2131297543;
			
			// aapt resource value: 0x7f110508
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil15 = 2131297544;
			
			// aapt resource value: 0x7f110509
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil16 = 2131297545;
			
			// aapt resource value: 0x7f11050a
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil2 = 2131297546;
			
			// aapt resource value: 0x7f11050b
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil3 = 2131297547;
			
			// aapt resource value: 0x7f11050c
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil4 = 2131297548;
			
			// aapt resource value: 0x7f11050d
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil5 = 2131297549;
			
			// aapt resource value: 0x7f11050e
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil6 = 2131297550;
			
			// aapt resource value: 0x7f11050f
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil7 = 2131297551;
			
			// aapt resource value: 0x7f110510
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil8 = 2131297552;
			
			// aapt resource value: 0x7f110511
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Cil9 = 2131297553;
			
			// aapt resource value: 0x7f110512
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Exaust = 2131297554;
			
			// aapt resource value: 0x7f110513
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Left = 2131297555;
			
			// aapt resource value: 0x7f110514
			public const int StatusEventEnum_CAN_O2Sensor_NoEnergy_Rigth = 2131297556;
			
			// aapt resource value: 0x7f110515
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil1 = 2131297557;
			
			// aapt resource value: 0x7f110516
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil10 = 2131297558;
			
			// aapt resource value: 0x7f110517
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil11 = 2131297559;
			
			// aapt resource value: 0x7f110518
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil12 = 2131297560;
			
			// aapt resource value: 0x7f110519
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil13 = 2131297561;
			
			// aapt resource value: 0x7f11051a
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil14 = 2131297562;
			
			// aapt resource value: 0x7f11051b
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil15 = 2131297563;
			
			// aapt resource value: 0x7f11051c
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil16 = 2131297564;
			
			// aapt resource value: 0x7f11051d
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil2 = 2131297565;
			
			// aapt resource value: 0x7f11051e
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil3 = 2131297566;
			
			// aapt resource value: 0x7f11051f
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil4 = 2131297567;
			
			// aapt resource value: 0x7f110520
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil5 = 2131297568;
			
			// aapt resource value: 0x7f110521
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil6 = 2131297569;
			
			// aapt resource value: 0x7f110522
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil7 = 2131297570;
			
			// aapt resource value: 0x7f110523
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil8 = 2131297571;
			
			// aapt resource value: 0x7f110524
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Cil9 = 2131297572;
			
			// aapt resource value: 0x7f110525
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Exaust = 2131297573;
			
			// aapt resource value: 0x7f110526
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Left = 2131297574;
			
			// aapt resource value: 0x7f110527
			public const int StatusEventEnum_CAN_O2Sensor_SensorError_Rigth = 2131297575;
			
			// aapt resource value: 0x7f110528
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil1 = 2131297576;
			
			// aapt resource value: 0x7f110529
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil10 = 2131297577;
			
			// aapt resource value: 0x7f11052a
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil11 = 2131297578;
			
			// aapt resource value: 0x7f11052b
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil12 = 2131297579;
			
			// aapt resource value: 0x7f11052c
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil13 = 2131297580;
			
			// aapt resource value: 0x7f11052d
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil14 = 2131297581;
			
			// aapt resource value: 0x7f11052e
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil15 = 2131297582;
			
			// aapt resource value: 0x7f11052f
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil16 = 2131297583;
			
			// aapt resource value: 0x7f110530
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil2 = 2131297584;
			
			// aapt resource value: 0x7f110531
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil3 = 2131297585;
			
			// aapt resource value: 0x7f110532
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil4 = 2131297586;
			
			// aapt resource value: 0x7f110533
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil5 = 2131297587;
			
			// aapt resource value: 0x7f110534
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil6 = 2131297588;
			
			// aapt resource value: 0x7f110535
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil7 = 2131297589;
			
			// aapt resource value: 0x7f110536
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil8 = 2131297590;
			
			// aapt resource value: 0x7f110537
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Cil9 = 2131297591;
			
			// aapt resource value: 0x7f110538
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Exaust = 2131297592;
			
			// aapt resource value: 0x7f110539
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Left = 2131297593;
			
			// aapt resource value: 0x7f11053a
			public const int StatusEventEnum_CAN_O2Sensor_Signal5V_Rigth = 2131297594;
			
			// aapt resource value: 0x7f11053b
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil1 = 2131297595;
			
			// aapt resource value: 0x7f11053c
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil10 = 2131297596;
			
			// aapt resource value: 0x7f11053d
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil11 = 2131297597;
			
			// aapt resource value: 0x7f11053e
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil12 = 2131297598;
			
			// aapt resource value: 0x7f11053f
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil13 = 2131297599;
			
			// aapt resource value: 0x7f110540
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil14 = 2131297600;
			
			// aapt resource value: 0x7f110541
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil15 = 2131297601;
			
			// aapt resource value: 0x7f110542
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil16 = 2131297602;
			
			// aapt resource value: 0x7f110543
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil2 = 2131297603;
			
			// aapt resource value: 0x7f110544
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil3 = 2131297604;
			
			// aapt resource value: 0x7f110545
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil4 = 2131297605;
			
			// aapt resource value: 0x7f110546
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil5 = 2131297606;
			
			// aapt resource value: 0x7f110547
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil6 = 2131297607;
			
			// aapt resource value: 0x7f110548
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil7 = 2131297608;
			
			// aapt resource value: 0x7f110549
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil8 = 2131297609;
			
			// aapt resource value: 0x7f11054a
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Cil9 = 2131297610;
			
			// aapt resource value: 0x7f11054b
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Exaust = 2131297611;
			
			// aapt resource value: 0x7f11054c
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Left = 2131297612;
			
			// aapt resource value: 0x7f11054d
			public const int StatusEventEnum_CAN_O2Sensor_SignalGND_Rigth = 2131297613;
			
			// aapt resource value: 0x7f110554
			public const int StatusEventEnum_Cyl10IgnFaultEventEnum = 2131297620;
			
			// aapt resource value: 0x7f110555
			public const int StatusEventEnum_Cyl10InjFaultEventEnum = 2131297621;
			
			// aapt resource value: 0x7f110556
			public const int StatusEventEnum_Cyl11IgnFaultEventEnum = 2131297622;
			
			// aapt resource value: 0x7f110557
			public const int StatusEventEnum_Cyl11InjFaultEventEnum = 2131297623;
			
			// aapt resource value: 0x7f110558
			public const int StatusEventEnum_Cyl12IgnFaultEventEnum = 2131297624;
			
			// aapt resource value: 0x7f110559
			public const int StatusEventEnum_Cyl12InjFaultEventEnum = 2131297625;
			
			// aapt resource value: 0x7f11055a
			public const int StatusEventEnum_Cyl1IgnFaultEventEnum = 2131297626;
			
			// aapt resource value: 0x7f11055b
			public const int StatusEventEnum_Cyl1InjFaultEventEnum = 2131297627;
			
			// aapt resource value: 0x7f11055c
			public const int StatusEventEnum_Cyl2IgnFaultEventEnum = 2131297628;
			
			// aapt resource value: 0x7f11055d
			public const int StatusEventEnum_Cyl2InjFaultEventEnum = 2131297629;
			
			// aapt resource value: 0x7f11055e
			public const int StatusEventEnum_Cyl3IgnFaultEventEnum = 2131297630;
			
			// aapt resource value: 0x7f11055f
			public const int StatusEventEnum_Cyl3InjFaultEventEnum = 2131297631;
			
			// aapt resource value: 0x7f110560
			public const int StatusEventEnum_Cyl4IgnFaultEventEnum = 2131297632;
			
			// aapt resource value: 0x7f110561
			public const int StatusEventEnum_Cyl4InjFaultEventEnum = 2131297633;
			
			// aapt resource value: 0x7f110562
			public const int StatusEventEnum_Cyl5IgnFaultEventEnum = 2131297634;
			
			// aapt resource value: 0x7f110563
			public const int StatusEventEnum_Cyl5InjFaultEventEnum = 2131297635;
			
			// aapt resource value: 0x7f110564
			public const int StatusEventEnum_Cyl6IgnFaultEventEnum = 2131297636;
			
			// aapt resource value: 0x7f110565
			public const int StatusEventEnum_Cyl6InjFaultEventEnum = 2131297637;
			
			// aapt resource value: 0x7f110566
			public const int StatusEventEnum_Cyl7IgnFaultEventEnum = 2131297638;
			
			// aapt resource value: 0x7f110567
			public const int StatusEventEnum_Cyl7InjFaultEventEnum = 2131297639;
			
			// aapt resource value: 0x7f110568
			public const int StatusEventEnum_Cyl8IgnFaultEventEnum = 2131297640;
			
			// aapt resource value: 0x7f110569
			public const int StatusEventEnum_Cyl8InjFaultEventEnum = 2131297641;
			
			// aapt resource value: 0x7f11056a
			public const int StatusEventEnum_Cyl9IgnFaultEventEnum = 2131297642;
			
			// aapt resource value: 0x7f11056b
			public const int StatusEventEnum_Cyl9InjFaultEventEnum = 2131297643;
			
			// aapt resource value: 0x7f11056c
			public const int StatusEventEnum_DCDC_LockLowBatVoltStatusEvent = 2131297644;
			
			// aapt resource value: 0x7f11056d
			public const int StatusEventEnum_DCDC_LockLowDCLStatusEvent = 2131297645;
			
			// aapt resource value: 0x7f11056e
			public const int StatusEventEnum_DCDC_LockLowSocStatusEvent = 2131297646;
			
			// aapt resource value: 0x7f11056f
			public const int StatusEventEnum_Decoder_Exaust1_Pattern_Lost = 2131297647;
			
			// aapt resource value: 0x7f110570
			public const int StatusEventEnum_Decoder_Exaust1_Pattern_Recover = 2131297648;
			
			// aapt resource value: 0x7f110571
			public const int StatusEventEnum_Decoder_Exaust1_Position_Lost = 2131297649;
			
			// aapt resource value: 0x7f110572
			public const int StatusEventEnum_Decoder_Exaust1_Position_Recover = 2131297650;
			
			// aapt resource value: 0x7f110573
			public const int StatusEventEnum_Decoder_Exaust1_WrongBorder = 2131297651;
			
			// aapt resource value: 0x7f110574
			public const int StatusEventEnum_Decoder_Exaust2_Pattern_Lost = 2131297652;
			
			// aapt resource value: 0x7f110575
			public const int StatusEventEnum_Decoder_Exaust2_Pattern_Recover = 2131297653;
			
			// aapt resource value: 0x7f110576
			public const int StatusEventEnum_Decoder_Exaust2_Position_Lost = 2131297654;
			
			// aapt resource value: 0x7f110577
			public const int StatusEventEnum_Decoder_Exaust2_Position_Recover = 2131297655;
			
			// aapt resource value: 0x7f110578
			public const int StatusEventEnum_Decoder_Exaust2_WrongBorder = 2131297656;
			
			// aapt resource value: 0x7f110579
			public const int StatusEventEnum_Decoder_Intake1_Pattern_Lost = 2131297657;
			
			// aapt resource value: 0x7f11057a
			public const int StatusEventEnum_Decoder_Intake1_Pattern_Recover = 2131297658;
			
			// aapt resource value: 0x7f11057b
			public const int StatusEventEnum_Decoder_Intake1_Position_Lost = 2131297659;
			
			// aapt resource value: 0x7f11057c
			public const int StatusEventEnum_Decoder_Intake1_Position_Recover = 2131297660;
			
			// aapt resource value: 0x7f11057d
			public const int StatusEventEnum_Decoder_Intake1_WrongBorder = 2131297661;
			
			// aapt resource value: 0x7f11057e
			public const int StatusEventEnum_Decoder_Intake2_Pattern_Lost = 2131297662;
			
			// aapt resource value: 0x7f11057f
			public const int StatusEventEnum_Decoder_Intake2_Pattern_Recover = 2131297663;
			
			// aapt resource value: 0x7f110580
			public const int StatusEventEnum_Decoder_Intake2_Position_Lost = 2131297664;
			
			// aapt resource value: 0x7f110581
			public const int StatusEventEnum_Decoder_Intake2_Position_Recover = 2131297665;
			
			// aapt resource value: 0x7f110582
			public const int StatusEventEnum_Decoder_Intake2_WrongBorder = 2131297666;
			
			// aapt resource value: 0x7f110583
			public const int StatusEventEnum_Decoder_Sync_Pattern_Lost = 2131297667;
			
			// aapt resource value: 0x7f110584
			public const int StatusEventEnum_Decoder_Sync_Pattern_Recover = 2131297668;
			
			// aapt resource value: 0x7f110585
			public const int StatusEventEnum_Decoder_Sync_Position_Lost = 2131297669;
			
			// aapt resource value: 0x7f110586
			public const int StatusEventEnum_Decoder_Sync_Position_Recover = 2131297670;
			
			// aapt resource value: 0x7f110587
			public const int StatusEventEnum_Decoder_Sync_WrongBorder = 2131297671;
			
			// aapt resource value: 0x7f110588
			public const int StatusEventEnum_ECU_HW_Counterfeit = 2131297672;
			
			// aapt resource value: 0x7f1105c2
			public const int StatusEventEnum_EGate1_Critical_Error = 2131297730;
			
			// aapt resource value: 0x7f1105c3
			public const int StatusEventEnum_EGate1_Locked = 2131297731;
			
			// aapt resource value: 0x7f1105c4
			public const int StatusEventEnum_EGate1_NotCalibrated = 2131297732;
			
			// aapt resource value: 0x7f1105c5
			public const int StatusEventEnum_EGate1_Overheat = 2131297733;
			
			// aapt resource value: 0x7f1105c6
			public const int StatusEventEnum_EGate1_Position_Tracking = 2131297734;
			
			// aapt resource value: 0x7f1105c7
			public const int StatusEventEnum_EGate2_Critical_Error = 2131297735;
			
			// aapt resource value: 0x7f1105c8
			public const int StatusEventEnum_EGate2_Locked = 2131297736;
			
			// aapt resource value: 0x7f1105c9
			public const int StatusEventEnum_EGate2_NotCalibrated = 2131297737;
			
			// aapt resource value: 0x7f1105ca
			public const int StatusEventEnum_EGate2_Overheat = 2131297738;
			
			// aapt resource value: 0x7f1105cb
			public const int StatusEventEnum_EGate2_Position_Tracking = 2131297739;
			
			// aapt resource value: 0x7f110589
			public const int StatusEventEnum_EGT10_Hi_TempIncreaseRate = 2131297673;
			
			// aapt resource value: 0x7f11058a
			public const int StatusEventEnum_EGT10_Temp_Hi = 2131297674;
			
			// aapt resource value: 0x7f11058b
			public const int StatusEventEnum_EGT10_Temp_Lo = 2131297675;
			
			// aapt resource value: 0x7f11058c
			public const int StatusEventEnum_EGT11_Hi_TempIncreaseRate = 2131297676;
			
			// aapt resource value: 0x7f11058d
			public const int StatusEventEnum_EGT11_Temp_Hi = 2131297677;
			
			// aapt resource value: 0x7f11058e
			public const int StatusEventEnum_EGT11_Temp_Lo = 2131297678;
			
			// aapt resource value: 0x7f11058f
			public const int StatusEventEnum_EGT12_Hi_TempIncreaseRate = 2131297679;
			
			// aapt resource value: 0x7f110590
			public const int StatusEventEnum_EGT12_Temp_Hi = 2131297680;
			
			// aapt resource value: 0x7f110591
			public const int StatusEventEnum_EGT12_Temp_Lo = 2131297681;
			
			// aapt resource value: 0x7f110592
			public const int StatusEventEnum_EGT13_Hi_TempIncreaseRate = 2131297682;
			
			// aapt resource value: 0x7f110593
			public const int StatusEventEnum_EGT13_Temp_Hi = 2131297683;
			
			// aapt resource value: 0x7f110594
			public const int StatusEventEnum_EGT13_Temp_Lo = 2131297684;
			
			// aapt resource value: 0x7f110595
			public const int StatusEventEnum_EGT14_Hi_TempIncreaseRate = 2131297685;
			
			// aapt resource value: 0x7f110596
			public const int StatusEventEnum_EGT14_Temp_Hi = 2131297686;
			
			// aapt resource value: 0x7f110597
			public const int StatusEventEnum_EGT14_Temp_Lo = 2131297687;
			
			// aapt resource value: 0x7f110598
			public const int StatusEventEnum_EGT15_Hi_TempIncreaseRate = 2131297688;
			
			// aapt resource value: 0x7f110599
			public const int StatusEventEnum_EGT15_Temp_Hi = 2131297689;
			
			// aapt resource value: 0x7f11059a
			public const int StatusEventEnum_EGT15_Temp_Lo = 2131297690;
			
			// aapt resource value: 0x7f11059b
			public const int StatusEventEnum_EGT16_Hi_TempIncreaseRate = 2131297691;
			
			// aapt resource value: 0x7f11059c
			public const int StatusEventEnum_EGT16_Temp_Hi = 2131297692;
			
			// aapt resource value: 0x7f11059d
			public const int StatusEventEnum_EGT16_Temp_Lo = 2131297693;
			
			// aapt resource value: 0x7f11059e
			public const int StatusEventEnum_EGT1_Hi_TempIncreaseRate = 2131297694;
			
			// aapt resource value: 0x7f11059f
			public const int StatusEventEnum_EGT1_Temp_Hi = 2131297695;
			
			// aapt resource value: 0x7f1105a0
			public const int StatusEventEnum_EGT1_Temp_Lo = 2131297696;
			
			// aapt resource value: 0x7f1105a1
			public const int StatusEventEnum_EGT2_Hi_TempIncreaseRate = 2131297697;
			
			// aapt resource value: 0x7f1105a2
			public const int StatusEventEnum_EGT2_Temp_Hi = 2131297698;
			
			// aapt resource value: 0x7f1105a3
			public const int StatusEventEnum_EGT2_Temp_Lo = 2131297699;
			
			// aapt resource value: 0x7f1105a4
			public const int StatusEventEnum_EGT3_Hi_TempIncreaseRate = 2131297700;
			
			// aapt resource value: 0x7f1105a5
			public const int StatusEventEnum_EGT3_Temp_Hi = 2131297701;
			
			// aapt resource value: 0x7f1105a6
			public const int StatusEventEnum_EGT3_Temp_Lo = 2131297702;
			
			// aapt resource value: 0x7f1105a7
			public const int StatusEventEnum_EGT4_Hi_TempIncreaseRate = 2131297703;
			
			// aapt resource value: 0x7f1105a8
			public const int StatusEventEnum_EGT4_Temp_Hi = 2131297704;
			
			// aapt resource value: 0x7f1105a9
			public const int StatusEventEnum_EGT4_Temp_Lo = 2131297705;
			
			// aapt resource value: 0x7f1105aa
			public const int StatusEventEnum_EGT5_Hi_TempIncreaseRate = 2131297706;
			
			// aapt resource value: 0x7f1105ab
			public const int StatusEventEnum_EGT5_Temp_Hi = 2131297707;
			
			// aapt resource value: 0x7f1105ac
			public const int StatusEventEnum_EGT5_Temp_Lo = 2131297708;
			
			// aapt resource value: 0x7f1105ad
			public const int StatusEventEnum_EGT6_Hi_TempIncreaseRate = 2131297709;
			
			// aapt resource value: 0x7f1105ae
			public const int StatusEventEnum_EGT6_Temp_Hi = 2131297710;
			
			// aapt resource value: 0x7f1105af
			public const int StatusEventEnum_EGT6_Temp_Lo = 2131297711;
			
			// aapt resource value: 0x7f1105b0
			public const int StatusEventEnum_EGT7_Hi_TempIncreaseRate = 2131297712;
			
			// aapt resource value: 0x7f1105b1
			public const int StatusEventEnum_EGT7_Temp_Hi = 2131297713;
			
			// aapt resource value: 0x7f1105b2
			public const int StatusEventEnum_EGT7_Temp_Lo = 2131297714;
			
			// aapt resource value: 0x7f1105b3
			public const int StatusEventEnum_EGT8_Hi_TempIncreaseRate = 2131297715;
			
			// aapt resource value: 0x7f1105b4
			public const int StatusEventEnum_EGT8_Temp_Hi = 2131297716;
			
			// aapt resource value: 0x7f1105b5
			public const int StatusEventEnum_EGT8_Temp_Lo = 2131297717;
			
			// aapt resource value: 0x7f1105b6
			public const int StatusEventEnum_EGT9_Hi_TempIncreaseRate = 2131297718;
			
			// aapt resource value: 0x7f1105b7
			public const int StatusEventEnum_EGT9_Temp_Hi = 2131297719;
			
			// aapt resource value: 0x7f1105b8
			public const int StatusEventEnum_EGT9_Temp_Lo = 2131297720;
			
			// aapt resource value: 0x7f1105b9
			public const int StatusEventEnum_EGTExaust_Hi_TempIncreaseRate = 2131297721;
			
			// aapt resource value: 0x7f1105ba
			public const int StatusEventEnum_EGTExaust_Temp_Hi = 2131297722;
			
			// aapt resource value: 0x7f1105bb
			public const int StatusEventEnum_EGTExaust_Temp_Lo = 2131297723;
			
			// aapt resource value: 0x7f1105bc
			public const int StatusEventEnum_EGTLeft_Hi_TempIncreaseRate = 2131297724;
			
			// aapt resource value: 0x7f1105bd
			public const int StatusEventEnum_EGTLeft_Temp_Hi = 2131297725;
			
			// aapt resource value: 0x7f1105be
			public const int StatusEventEnum_EGTLeft_Temp_Lo = 2131297726;
			
			// aapt resource value: 0x7f1105bf
			public const int StatusEventEnum_EGTRight_Hi_TempIncreaseRate = 2131297727;
			
			// aapt resource value: 0x7f1105c0
			public const int StatusEventEnum_EGTRight_Temp_Hi = 2131297728;
			
			// aapt resource value: 0x7f1105c1
			public const int StatusEventEnum_EGTRight_Temp_Lo = 2131297729;
			
			// aapt resource value: 0x7f1105df
			public const int StatusEventEnum_EngineTemp_High = 2131297759;
			
			// aapt resource value: 0x7f1105cc
			public const int StatusEventEnum_ETCCorrelationEnum = 2131297740;
			
			// aapt resource value: 0x7f1105cd
			public const int StatusEventEnum_ETCReferenceTrackingEnum = 2131297741;
			
			// aapt resource value: 0x7f1105ce
			public const int StatusEventEnum_ETCStuckErrorEnum = 2131297742;
			
			// aapt resource value: 0x7f1105cf
			public const int StatusEventEnum_EV_BMS_CellVoltageOver5V = 2131297743;
			
			// aapt resource value: 0x7f1105d0
			public const int StatusEventEnum_EV_BMS_ChargeInterlock = 2131297744;
			
			// aapt resource value: 0x7f1105d2
			public const int StatusEventEnum_EV_BMS_HighestCellVoltageTooHigh = 2131297746;
			
			// aapt resource value: 0x7f1105d1
			public const int StatusEventEnum_EV_BMS_HighVoltageIsolation = 2131297745;
			
			// aapt resource value: 0x7f1105d3
			public const int StatusEventEnum_EV_BMS_LowestCellVoltageTooLow = 2131297747;
			
			// aapt resource value: 0x7f1105d4
			public const int StatusEventEnum_EV_BMS_PackTooHot = 2131297748;
			
			// aapt resource value: 0x7f1105d5
			public const int StatusEventEnum_EV_BMS_WeakCell = 2131297749;
			
			// aapt resource value: 0x7f1105d6
			public const int StatusEventEnum_EV_BMS_WeakPack = 2131297750;
			
			// aapt resource value: 0x7f1105d7
			public const int StatusEventEnum_EV_BrakeBoostCompressorFault = 2131297751;
			
			// aapt resource value: 0x7f1105d8
			public const int StatusEventEnum_EV_BrakeBoostHiPress = 2131297752;
			
			// aapt resource value: 0x7f1105d9
			public const int StatusEventEnum_EV_Inverter_EncoderFault = 2131297753;
			
			// aapt resource value: 0x7f1105da
			public const int StatusEventEnum_EV_Inverter_GeneralFault = 2131297754;
			
			// aapt resource value: 0x7f1105db
			public const int StatusEventEnum_EV_Inverter_OverCurrentFault = 2131297755;
			
			// aapt resource value: 0x7f1105dc
			public const int StatusEventEnum_EV_Inverter_OverTempFault = 2131297756;
			
			// aapt resource value: 0x7f1105dd
			public const int StatusEventEnum_EV_Inverter_OverVoltageFault = 2131297757;
			
			// aapt resource value: 0x7f1105de
			public const int StatusEventEnum_EV_Inverter_UnderVoltageFault = 2131297758;
			
			// aapt resource value: 0x7f110636
			public const int StatusEventEnum_FlexFuelMaxPress = 2131297846;
			
			// aapt resource value: 0x7f110637
			public const int StatusEventEnum_FlexFuelSensor_Fail = 2131297847;
			
			// aapt resource value: 0x7f1105e0
			public const int StatusEventEnum_VELDENIXB_Err_12VSwitch_Undervoltage = 2131297760;
			
			// aapt resource value: 0x7f1105e1
			public const int StatusEventEnum_VELDENIXB_Err_15VDriver_Undervoltage = 2131297761;
			
			// aapt resource value: 0x7f1105e2
			public const int StatusEventEnum_VELDENIXB_Err_ChargeCircuit = 2131297762;
			
			// aapt resource value: 0x7f1105e3
			public const int StatusEventEnum_VELDENIXB_Err_HiVBus_Overvoltage = 2131297763;
			
			// aapt resource value: 0x7f1105e4
			public const int StatusEventEnum_VELDENIXB_Err_IgnOrder = 2131297764;
			
			// aapt resource value: 0x7f1105e5
			public const int StatusEventEnum_VELDENIXB_Err_IntFuseBlown = 2131297765;
			
			// aapt resource value: 0x7f1105e6
			public const int StatusEventEnum_VELDENIXB_Err_OperationReboot = 2131297766;
			
			// aapt resource value: 0x7f1105e7
			public const int StatusEventEnum_VELDENIXB_Err_PowerStageOverTemp = 2131297767;
			
			// aapt resource value: 0x7f1105e8
			public const int StatusEventEnum_VELDENIXB_Err_Power_Undervoltage = 2131297768;
			
			// aapt resource value: 0x7f1105e9
			public const int StatusEventEnum_VELDENIXB_Err_SparkReboot = 2131297769;
			
			// aapt resource value: 0x7f1105ea
			public const int StatusEventEnum_VELDENIXB_Err_Unknown_Pulse = 2131297770;
			
			// aapt resource value: 0x7f1105eb
			public const int StatusEventEnum_VELDENIX_Damaged_Out1 = 2131297771;
			
			// aapt resource value: 0x7f1105ec
			public const int StatusEventEnum_VELDENIX_Damaged_Out10 = 2131297772;
			
			// aapt resource value: 0x7f1105ed
			public const int StatusEventEnum_VELDENIX_Damaged_Out11 = 2131297773;
			
			// aapt resource value: 0x7f1105ee
			public const int StatusEventEnum_VELDENIX_Damaged_Out12 = 2131297774;
			
			// aapt resource value: 0x7f1105ef
			public const int StatusEventEnum_VELDENIX_Damaged_Out13 = 2131297775;
			
			// aapt resource value: 0x7f1105f0
			public const int StatusEventEnum_VELDENIX_Damaged_Out14 = 2131297776;
			
			// aapt resource value: 0x7f1105f1
			public const int StatusEventEnum_VELDENIX_Damaged_Out15 = 2131297777;
			
			// aapt resource value: 0x7f1105f2
			public const int StatusEventEnum_VELDENIX_Damaged_Out16 = 2131297778;
			
			// aapt resource value: 0x7f1105f3
			public const int StatusEventEnum_VELDENIX_Damaged_Out2 = 2131297779;
			
			// aapt resource value: 0x7f1105f4
			public const int StatusEventEnum_VELDENIX_Damaged_Out3 = 2131297780;
			
			// aapt resource value: 0x7f1105f5
			public const int StatusEventEnum_VELDENIX_Damaged_Out4 = 2131297781;
			
			// aapt resource value: 0x7f1105f6
			public const int StatusEventEnum_VELDENIX_Damaged_Out5 = 2131297782;
			
			// aapt resource value: 0x7f1105f7
			public const int StatusEventEnum_VELDENIX_Damaged_Out6 = 2131297783;
			
			// aapt resource value: 0x7f1105f8
			public const int StatusEventEnum_VELDENIX_Damaged_Out7 = 2131297784;
			
			// aapt resource value: 0x7f1105f9
			public const int StatusEventEnum_VELDENIX_Damaged_Out8 = 2131297785;
			
			// aapt resource value: 0x7f1105fa
			public const int StatusEventEnum_VELDENIX_Damaged_Out9 = 2131297786;
			
			// aapt resource value: 0x7f1105fb
			public const int StatusEventEnum_VELDENIX_Disabled_Out1 = 2131297787;
			
			// aapt resource value: 0x7f1105fc
			public const int StatusEventEnum_VELDENIX_Disabled_Out10 = 2131297788;
			
			// aapt resource value: 0x7f1105fd
			public const int StatusEventEnum_VELDENIX_Disabled_Out11 = 2131297789;
			
			// aapt resource value: 0x7f1105fe
			public const int StatusEventEnum_VELDENIX_Disabled_Out12 = 2131297790;
			
			// aapt resource value: 0x7f1105ff
			public const int StatusEventEnum_VELDENIX_Disabled_Out13 = 2131297791;
			
			// aapt resource value: 0x7f110600
			public const int StatusEventEnum_VELDENIX_Disabled_Out14 = 2131297792;
			
			// aapt resource value: 0x7f110601
			public const int StatusEventEnum_VELDENIX_Disabled_Out15 = 2131297793;
			
			// aapt resource value: 0x7f110602
			public const int StatusEventEnum_VELDENIX_Disabled_Out16 = 2131297794;
			
			// aapt resource value: 0x7f110603
			public const int StatusEventEnum_VELDENIX_Disabled_Out2 = 2131297795;
			
			// aapt resource value: 0x7f110604
			public const int StatusEventEnum_VELDENIX_Disabled_Out3 = 2131297796;
			
			// aapt resource value: 0x7f110605
			public const int StatusEventEnum_VELDENIX_Disabled_Out4 = 2131297797;
			
			// aapt resource value: 0x7f110606
			public const int StatusEventEnum_VELDENIX_Disabled_Out5 = 2131297798;
			
			// aapt resource value: 0x7f110607
			public const int StatusEventEnum_VELDENIX_Disabled_Out6 = 2131297799;
			
			// aapt resource value: 0x7f110608
			public const int StatusEventEnum_VELDENIX_Disabled_Out7 = 2131297800;
			
			// aapt resource value: 0x7f110609
			public const int StatusEventEnum_VELDENIX_Disabled_Out8 = 2131297801;
			
			// aapt resource value: 0x7f11060a
			public const int StatusEventEnum_VELDENIX_Disabled_Out9 = 2131297802;
			
			// aapt resource value: 0x7f11060b
			public const int StatusEventEnum_VELDENIX_Err_12VSwitch_Undervoltage = 2131297803;
			
			// aapt resource value: 0x7f11060c
			public const int StatusEventEnum_VELDENIX_Err_15VDriver_Undervoltage = 2131297804;
			
			// aapt resource value: 0x7f11060d
			public const int StatusEventEnum_VELDENIX_Err_ChargeCircuit = 2131297805;
			
			// aapt resource value: 0x7f11060e
			public const int StatusEventEnum_VELDENIX_Err_HiVBus_Overvoltage = 2131297806;
			
			// aapt resource value: 0x7f11060f
			public const int StatusEventEnum_VELDENIX_Err_IgnOrder = 2131297807;
			
			// aapt resource value: 0x7f110610
			public const int StatusEventEnum_VELDENIX_Err_IntFuseBlown = 2131297808;
			
			// aapt resource value: 0x7f110611
			public const int StatusEventEnum_VELDENIX_Err_OperationReboot = 2131297809;
			
			// aapt resource value: 0x7f110612
			public const int StatusEventEnum_VELDENIX_Err_PowerStageOverTemp = 2131297810;
			
			// aapt resource value: 0x7f110613
			public const int StatusEventEnum_VELDENIX_Err_Power_Undervoltage = 2131297811;
			
			// aapt resource value: 0x7f110614
			public const int StatusEventEnum_VELDENIX_Err_SparkReboot = 2131297812;
			
			// aapt resource value: 0x7f110615
			public const int StatusEventEnum_VELDENIX_Err_Unknown_Pulse = 2131297813;
			
			// aapt resource value: 0x7f110616
			public const int StatusEventEnum_VELDENIX_NoLoad_Out1 = 2131297814;
			
			// aapt resource value: 0x7f110617
			public const int StatusEventEnum_VELDENIX_NoLoad_Out10 = 2131297815;
			
			// aapt resource value: 0x7f110618
			public const int StatusEventEnum_VELDENIX_NoLoad_Out11 = 2131297816;
			
			// aapt resource value: 0x7f110619
			public const int StatusEventEnum_VELDENIX_NoLoad_Out12 = 2131297817;
			
			// aapt resource value: 0x7f11061a
			public const int StatusEventEnum_VELDENIX_NoLoad_Out13 = 2131297818;
			
			// aapt resource value: 0x7f11061b
			public const int StatusEventEnum_VELDENIX_NoLoad_Out14 = 2131297819;
			
			// aapt resource value: 0x7f11061c
			public const int StatusEventEnum_VELDENIX_NoLoad_Out15 = 2131297820;
			
			// aapt resource value: 0x7f11061d
			public const int StatusEventEnum_VELDENIX_NoLoad_Out16 = 2131297821;
			
			// aapt resource value: 0x7f11061e
			public const int StatusEventEnum_VELDENIX_NoLoad_Out2 = 2131297822;
			
			// aapt resource value: 0x7f11061f
			public const int StatusEventEnum_VELDENIX_NoLoad_Out3 = 2131297823;
			
			// aapt resource value: 0x7f110620
			public const int StatusEventEnum_VELDENIX_NoLoad_Out4 = 2131297824;
			
			// aapt resource value: 0x7f110621
			public const int StatusEventEnum_VELDENIX_NoLoad_Out5 = 2131297825;
			
			// aapt resource value: 0x7f110622
			public const int StatusEventEnum_VELDENIX_NoLoad_Out6 = 2131297826;
			
			// aapt resource value: 0x7f110623
			public const int StatusEventEnum_VELDENIX_NoLoad_Out7 = 2131297827;
			
			// aapt resource value: 0x7f110624
			public const int StatusEventEnum_VELDENIX_NoLoad_Out8 = 2131297828;
			
			// aapt resource value: 0x7f110625
			public const int StatusEventEnum_VELDENIX_NoLoad_Out9 = 2131297829;
			
			// aapt resource value: 0x7f110626
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out1 = 2131297830;
			
			// aapt resource value: 0x7f110627
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out10 = 2131297831;
			
			// aapt resource value: 0x7f110628
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out11 = 2131297832;
			
			// aapt resource value: 0x7f110629
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out12 = 2131297833;
			
			// aapt resource value: 0x7f11062a
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out13 = 2131297834;
			
			// aapt resource value: 0x7f11062b
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out14 = 2131297835;
			
			// aapt resource value: 0x7f11062c
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out15 = 2131297836;
			
			// aapt resource value: 0x7f11062d
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out16 = 2131297837;
			
			// aapt resource value: 0x7f11062e
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out2 = 2131297838;
			
			// aapt resource value: 0x7f11062f
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out3 = 2131297839;
			
			// aapt resource value: 0x7f110630
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out4 = 2131297840;
			
			// aapt resource value: 0x7f110631
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out5 = 2131297841;
			
			// aapt resource value: 0x7f110632
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out6 = 2131297842;
			
			// aapt resource value: 0x7f110633
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out7 = 2131297843;
			
			// aapt resource value: 0x7f110634
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out8 = 2131297844;
			
			// aapt resource value: 0x7f110635
			public const int StatusEventEnum_VELDENIX_PartialDisch_Out9 = 2131297845;
			
			// aapt resource value: 0x7f110638
			public const int StatusEventEnum_FuelPressure_Diff = 2131297848;
			
			// aapt resource value: 0x7f110639
			public const int StatusEventEnum_FuelPressure_Low = 2131297849;
			
			// aapt resource value: 0x7f11063a
			public const int StatusEventEnum_GapSyncErrorEventEnum = 2131297850;
			
			// aapt resource value: 0x7f11063b
			public const int StatusEventEnum_HBridge_C1C2_ProtectionEnum = 2131297851;
			
			// aapt resource value: 0x7f11063c
			public const int StatusEventEnum_HBridge_C3C4_ProtectionEnum = 2131297852;
			
			// aapt resource value: 0x7f11063d
			public const int StatusEventEnum_HBridge_C5C6_ProtectionEnum = 2131297853;
			
			// aapt resource value: 0x7f11063e
			public const int StatusEventEnum_HBridge_C7C8_ProtectionEnum = 2131297854;
			
			// aapt resource value: 0x7f11063f
			public const int StatusEventEnum_Hbridge_Fail = 2131297855;
			
			// aapt resource value: 0x7f110640
			public const int StatusEventEnum_IgnTrimDisabledEnum = 2131297856;
			
			// aapt resource value: 0x7f110641
			public const int StatusEventEnum_IgnTrimEnabledEnum = 2131297857;
			
			// aapt resource value: 0x7f110642
			public const int StatusEventEnum_Injector_Fail = 2131297858;
			
			// aapt resource value: 0x7f110643
			public const int StatusEventEnum_Injector_Open = 2131297859;
			
			// aapt resource value: 0x7f110644
			public const int StatusEventEnum_InputExpander_CertificateError = 2131297860;
			
			// aapt resource value: 0x7f110645
			public const int StatusEventEnum_Lambda_Limits = 2131297861;
			
			// aapt resource value: 0x7f110646
			public const int StatusEventEnum_MAP_High = 2131297862;
			
			// aapt resource value: 0x7f110647
			public const int StatusEventEnum_MissToothEventEnum = 2131297863;
			
			// aapt resource value: 0x7f110648
			public const int StatusEventEnum_NoneEventEnum = 2131297864;
			
			// aapt resource value: 0x7f110649
			public const int StatusEventEnum_OilPressure_High = 2131297865;
			
			// aapt resource value: 0x7f11064a
			public const int StatusEventEnum_OilPressure_Low = 2131297866;
			
			// aapt resource value: 0x7f11064b
			public const int StatusEventEnum_OilPressure_Min_RPMBased = 2131297867;
			
			// aapt resource value: 0x7f11064c
			public const int StatusEventEnum_PanVacuum_Pressure_Lost = 2131297868;
			
			// aapt resource value: 0x7f11064d
			public const int StatusEventEnum_PedalCorrelationEnum = 2131297869;
			
			// aapt resource value: 0x7f11064e
			public const int StatusEventEnum_PedalStuckErrorEnum = 2131297870;
			
			// aapt resource value: 0x7f11064f
			public const int StatusEventEnum_PnH_Drv1_ComError = 2131297871;
			
			// aapt resource value: 0x7f110650
			public const int StatusEventEnum_PnH_Drv1_OpenloadAlert = 2131297872;
			
			// aapt resource value: 0x7f110651
			public const int StatusEventEnum_PnH_Drv1_OverVoltageAlert = 2131297873;
			
			// aapt resource value: 0x7f110652
			public const int StatusEventEnum_PnH_Drv1_ShortToBatAlert = 2131297874;
			
			// aapt resource value: 0x7f110653
			public const int StatusEventEnum_PnH_Drv1_ThermalAlert = 2131297875;
			
			// aapt resource value: 0x7f110654
			public const int StatusEventEnum_PnH_Drv1_ThermalError = 2131297876;
			
			// aapt resource value: 0x7f110655
			public const int StatusEventEnum_PnH_Drv1_TimeoutAlert = 2131297877;
			
			// aapt resource value: 0x7f110656
			public const int StatusEventEnum_PnH_Drv1_UnderVoltageAlert = 2131297878;
			
			// aapt resource value: 0x7f110657
			public const int StatusEventEnum_PnH_Drv2_ComError = 2131297879;
			
			// aapt resource value: 0x7f110658
			public const int StatusEventEnum_PnH_Drv2_OpenloadAlert = 2131297880;
			
			// aapt resource value: 0x7f110659
			public const int StatusEventEnum_PnH_Drv2_OverVoltageAlert = 2131297881;
			
			// aapt resource value: 0x7f11065a
			public const int StatusEventEnum_PnH_Drv2_ShortToBatAlert = 2131297882;
			
			// aapt resource value: 0x7f11065b
			public const int StatusEventEnum_PnH_Drv2_ThermalAlert = 2131297883;
			
			// aapt resource value: 0x7f11065c
			public const int StatusEventEnum_PnH_Drv2_ThermalError = 2131297884;
			
			// aapt resource value: 0x7f11065d
			public const int StatusEventEnum_PnH_Drv2_TimeoutAlert = 2131297885;
			
			// aapt resource value: 0x7f11065e
			public const int StatusEventEnum_PnH_Drv2_UnderVoltageAlert = 2131297886;
			
			// aapt resource value: 0x7f11065f
			public const int StatusEventEnum_PnH_Drv3_ComError = 2131297887;
			
			// aapt resource value: 0x7f110660
			public const int StatusEventEnum_PnH_Drv3_OpenloadAlert = 2131297888;
			
			// aapt resource value: 0x7f110661
			public const int StatusEventEnum_PnH_Drv3_OverVoltageAlert = 2131297889;
			
			// aapt resource value: 0x7f110662
			public const int StatusEventEnum_PnH_Drv3_ShortToBatAlert = 2131297890;
			
			// aapt resource value: 0x7f110663
			public const int StatusEventEnum_PnH_Drv3_ThermalAlert = 2131297891;
			
			// aapt resource value: 0x7f110664
			public const int StatusEventEnum_PnH_Drv3_ThermalError = 2131297892;
			
			// aapt resource value: 0x7f110665
			public const int StatusEventEnum_PnH_Drv3_TimeoutAlert = 2131297893;
			
			// aapt resource value: 0x7f110666
			public const int StatusEventEnum_PnH_Drv3_UnderVoltageAlert = 2131297894;
			
			// aapt resource value: 0x7f110667
			public const int StatusEventEnum_PnH_Drv4_ComError = 2131297895;
			
			// aapt resource value: 0x7f110668
			public const int StatusEventEnum_PnH_Drv4_OpenloadAlert = 2131297896;
			
			// aapt resource value: 0x7f110669
			public const int StatusEventEnum_PnH_Drv4_OverVoltageAlert = 2131297897;
			
			// aapt resource value: 0x7f11066a
			public const int StatusEventEnum_PnH_Drv4_ShortToBatAlert = 2131297898;
			
			// aapt resource value: 0x7f11066b
			public const int StatusEventEnum_PnH_Drv4_ThermalAlert = 2131297899;
			
			// aapt resource value: 0x7f11066c
			public const int StatusEventEnum_PnH_Drv4_ThermalError = 2131297900;
			
			// aapt resource value: 0x7f11066d
			public const int StatusEventEnum_PnH_Drv4_TimeoutAlert = 2131297901;
			
			// aapt resource value: 0x7f11066e
			public const int StatusEventEnum_PnH_Drv4_UnderVoltageAlert = 2131297902;
			
			// aapt resource value: 0x7f11066f
			public const int StatusEventEnum_PnH_Drv5_ComError = 2131297903;
			
			// aapt resource value: 0x7f110670
			public const int StatusEventEnum_PnH_Drv5_OpenloadAlert = 2131297904;
			
			// aapt resource value: 0x7f110671
			public const int StatusEventEnum_PnH_Drv5_OverVoltageAlert = 2131297905;
			
			// aapt resource value: 0x7f110672
			public const int StatusEventEnum_PnH_Drv5_ShortToBatAlert = 2131297906;
			
			// aapt resource value: 0x7f110673
			public const int StatusEventEnum_PnH_Drv5_ThermalAlert = 2131297907;
			
			// aapt resource value: 0x7f110674
			public const int StatusEventEnum_PnH_Drv5_ThermalError = 2131297908;
			
			// aapt resource value: 0x7f110675
			public const int StatusEventEnum_PnH_Drv5_TimeoutAlert = 2131297909;
			
			// aapt resource value: 0x7f110676
			public const int StatusEventEnum_PnH_Drv5_UnderVoltageAlert = 2131297910;
			
			// aapt resource value: 0x7f110677
			public const int StatusEventEnum_PnH_Drv6_ComError = 2131297911;
			
			// aapt resource value: 0x7f110678
			public const int StatusEventEnum_PnH_Drv6_OpenloadAlert = 2131297912;
			
			// aapt resource value: 0x7f110679
			public const int StatusEventEnum_PnH_Drv6_OverVoltageAlert = 2131297913;
			
			// aapt resource value: 0x7f11067a
			public const int StatusEventEnum_PnH_Drv6_ShortToBatAlert = 2131297914;
			
			// aapt resource value: 0x7f11067b
			public const int StatusEventEnum_PnH_Drv6_ThermalAlert = 2131297915;
			
			// aapt resource value: 0x7f11067c
			public const int StatusEventEnum_PnH_Drv6_ThermalError = 2131297916;
			
			// aapt resource value: 0x7f11067d
			public const int StatusEventEnum_PnH_Drv6_TimeoutAlert = 2131297917;
			
			// aapt resource value: 0x7f11067e
			public const int StatusEventEnum_PnH_Drv6_UnderVoltageAlert = 2131297918;
			
			// aapt resource value: 0x7f11067f
			public const int StatusEventEnum_PnH_Drv7_ComError = 2131297919;
			
			// aapt resource value: 0x7f110680
			public const int StatusEventEnum_PnH_Drv7_OpenloadAlert = 2131297920;
			
			// aapt resource value: 0x7f110681
			public const int StatusEventEnum_PnH_Drv7_OverVoltageAlert = 2131297921;
			
			// aapt resource value: 0x7f110682
			public const int StatusEventEnum_PnH_Drv7_ShortToBatAlert = 2131297922;
			
			// aapt resource value: 0x7f110683
			public const int StatusEventEnum_PnH_Drv7_ThermalAlert = 2131297923;
			
			// aapt resource value: 0x7f110684
			public const int StatusEventEnum_PnH_Drv7_ThermalError = 2131297924;
			
			// aapt resource value: 0x7f110685
			public const int StatusEventEnum_PnH_Drv7_TimeoutAlert = 2131297925;
			
			// aapt resource value: 0x7f110686
			public const int StatusEventEnum_PnH_Drv7_UnderVoltageAlert = 2131297926;
			
			// aapt resource value: 0x7f110687
			public const int StatusEventEnum_PnH_Drv8_ComError = 2131297927;
			
			// aapt resource value: 0x7f110688
			public const int StatusEventEnum_PnH_Drv8_OpenloadAlert = 2131297928;
			
			// aapt resource value: 0x7f110689
			public const int StatusEventEnum_PnH_Drv8_OverVoltageAlert = 2131297929;
			
			// aapt resource value: 0x7f11068a
			public const int StatusEventEnum_PnH_Drv8_ShortToBatAlert = 2131297930;
			
			// aapt resource value: 0x7f11068b
			public const int StatusEventEnum_PnH_Drv8_ThermalAlert = 2131297931;
			
			// aapt resource value: 0x7f11068c
			public const int StatusEventEnum_PnH_Drv8_ThermalError = 2131297932;
			
			// aapt resource value: 0x7f11068d
			public const int StatusEventEnum_PnH_Drv8_TimeoutAlert = 2131297933;
			
			// aapt resource value: 0x7f11068e
			public const int StatusEventEnum_PnH_Drv8_UnderVoltageAlert = 2131297934;
			
			// aapt resource value: 0x7f11068f
			public const int StatusEventEnum_PnH_M1_Alert = 2131297935;
			
			// aapt resource value: 0x7f110690
			public const int StatusEventEnum_PnH_M1_Ch_Alert = 2131297936;
			
			// aapt resource value: 0x7f110691
			public const int StatusEventEnum_PnH_M1_PreCrankFail = 2131297937;
			
			// aapt resource value: 0x7f110692
			public const int StatusEventEnum_PnH_M1_PreCrankNotExec = 2131297938;
			
			// aapt resource value: 0x7f110693
			public const int StatusEventEnum_PnH_M2_Alert = 2131297939;
			
			// aapt resource value: 0x7f110694
			public const int StatusEventEnum_PnH_M2_Ch_Alert = 2131297940;
			
			// aapt resource value: 0x7f110695
			public const int StatusEventEnum_PnH_M2_PreCrankFail = 2131297941;
			
			// aapt resource value: 0x7f110696
			public const int StatusEventEnum_PnH_M2_PreCrankNotExec = 2131297942;
			
			// aapt resource value: 0x7f110697
			public const int StatusEventEnum_PnH_OverVoltageAlert = 2131297943;
			
			// aapt resource value: 0x7f110698
			public const int StatusEventEnum_PnH_PCT_Error = 2131297944;
			
			// aapt resource value: 0x7f110699
			public const int StatusEventEnum_PnH_PRO_CertificateError = 2131297945;
			
			// aapt resource value: 0x7f11069a
			public const int StatusEventEnum_PnH_ShutdownAlert = 2131297946;
			
			// aapt resource value: 0x7f11069b
			public const int StatusEventEnum_PnH_ThermalAlert = 2131297947;
			
			// aapt resource value: 0x7f11069c
			public const int StatusEventEnum_PnH_UnderVoltageAlert = 2131297948;
			
			// aapt resource value: 0x7f11069d
			public const int StatusEventEnum_RPMReadError = 2131297949;
			
			// aapt resource value: 0x7f11069e
			public const int StatusEventEnum_RPM_High = 2131297950;
			
			// aapt resource value: 0x7f11069f
			public const int StatusEventEnum_Transbrake_Timeout = 2131297951;
			
			// aapt resource value: 0x7f1106a0
			public const int StatusEventEnum_TurboOverspeed = 2131297952;
			
			// aapt resource value: 0x7f1106a2
			public const int StatusEventEnum_WheelToothFastNoiseEventEnum = 2131297954;
			
			// aapt resource value: 0x7f1106a3
			public const int StatusEventEnum_WheelToothNoiseEventEnum = 2131297955;
			
			// aapt resource value: 0x7f1106a1
			public const int StatusEventEnum_WMI_TankLevel_Alert = 2131297953;
			
			// aapt resource value: 0x7f1106c6
			public const int status_bar_notification_info_overflow = 2131297990;
			
			// aapt resource value: 0x7f1106c7
			public const int status_name = 2131297991;
			
			// aapt resource value: 0x7f1106c8
			public const int drag_1320ft = 2131297992;
			
			// aapt resource value: 0x7f1106c9
			public const int drag_60ft = 2131297993;
			
			// aapt resource value: 0x7f1106ca
			public const int drag_660ft = 2131297994;
			
			// aapt resource value: 0x7f1106cb
			public const int menu_download = 2131297995;
			
			// aapt resource value: 0x7f1106cc
			public const int menu_ecu = 2131297996;
			
			// aapt resource value: 0x7f1106cd
			public const int menu_events = 2131297997;
			
			// aapt resource value: 0x7f1106ce
			public const int menu_open = 2131297998;
			
			// aapt resource value: 0x7f1106cf
			public const int menu_series = 2131297999;
			
			// aapt resource value: 0x7f1106d0
			public const int menu_units = 2131298000;
			
			// aapt resource value: 0x7f1106d1
			public const int str_appname = 2131298001;
		}
	}
}
#pragma warning restore 1591
