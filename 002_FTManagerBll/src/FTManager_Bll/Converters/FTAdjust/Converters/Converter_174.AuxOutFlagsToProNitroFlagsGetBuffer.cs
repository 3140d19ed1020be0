/*
 * Serializes the tuning configuration in Ajuste.Config into binary buffers for the ECU's
 * auxiliary-output, alert, wheel, gear-ramp and ProNitro settings. Each flags method fills a
 * fixed-length BitArray at fixed positions and converts it to bytes through
 * BitMisc.FromReverseBitArray. Boolean settings take one bit each. Enum settings either become one
 * bit that is true only for a single named member, or a small multi-bit field whose highest bit
 * goes to the lowest position. AlertasFlags_GetBuffer chains the enabled and action bit blocks
 * ahead of scaled 16-bit thresholds, and GearRamps_GetBuffer writes scaled pairs padded to a fixed
 * table capacity.
 */
using System;
using System.Collections;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.FTAdjust.Configuration.Gear;
using FTManager_Bll.Util;

using static FTManager_Bll.FTAdjust.Configuration.FlagsType.AuxOutFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.ProNitroFlagsType;
using static FTManager_Bll.FTAdjust.Configuration.FlagsType.WheelFlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	///<summary>
	///AuxOutFlags e AlertasFlags em formato binario
	///</summary>
	public partial class Converter_174 : IConverter
	{

		///<summary>
		/// Recupera o buffer de AuxOutFlags
		///</summary>
		private ByteArray AuxOutFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// The frame is 64 positions wide and every position from 0 to 63 is assigned below, so
			// no bit keeps its default false.
			BitArray bits = new BitArray(64, false);

			// Convert.ToInt16 takes the enum's numeric value and throws OverflowException if it is
			// outside the Int16 range. Wrapping it in an int[] gives a 32-bit BitArray where index
			// 0 is the least significant bit, so only indices 0 and 1 are read here and any higher
			// bits are dropped.
			BitArray EletroMode_1 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
			// The field is stored with its high bit first. For example, EletroMode_1 = 2 (binary
			// 10) sets bit 0 to true and bit 1 to false. A value of 1 sets bit 0 to false and bit
			// 1 to true.
			bits.Set(0, EletroMode_1[1]);
			bits.Set(1, EletroMode_1[0]);
			bits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
			bits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

			BitArray EletroMode_2 = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
			bits.Set(4, EletroMode_2[1]);
			bits.Set(5, EletroMode_2[0]);
			bits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
			bits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

			BitArray FuelPumpMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
			bits.Set(8, FuelPumpMode[1]);
			bits.Set(9, FuelPumpMode[0]);
			bits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

			BitArray AC_Actuation = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
			bits.Set(11, AC_Actuation[1]);
			bits.Set(12, AC_Actuation[0]);
			bits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
			bits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
			bits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
			bits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
			bits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

			// BOOST_Mode and NITRO_Mode take three positions, so values 0 through 7 fit. Value 5
			// (binary 101) writes true, false, true to bits 18, 19 and 20.
			BitArray BoostMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
			bits.Set(18, BoostMode[2]);
			bits.Set(19, BoostMode[1]);
			bits.Set(20, BoostMode[0]);
			bits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
			// The bit is true only for BOOST_NITRO_SinalSaidaEnum.Invertida, and every other enum
			// member encodes as false.
			bits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == BOOST_NITRO_SinalSaidaEnum.Invertida);
			bits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
			// Speed maps to true. Any other LaunchRevLimiter_Mode value, whatever its numeric
			// value, collapses to false.
			bits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == LaunchRevLimiterModeEnum.Speed);

			BitArray NitroMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
			bits.Set(25, NitroMode[2]);
			bits.Set(26, NitroMode[1]);
			bits.Set(27, NitroMode[0]);
			bits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
			bits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == BOOST_NITRO_SinalSaidaEnum.Invertida);
			bits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
			bits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

			bits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
			bits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
			bits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);
			bits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);
			bits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
			bits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
			bits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);
			bits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);

			// Three-bit field for GearDetectionMode at positions 40 to 42, again highest bit
			// first. A value of 3 writes false, true, true.
			BitArray auxOutGearDetectionMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
			bits.Set(40, auxOutGearDetectionMode[2]);
			bits.Set(41, auxOutGearDetectionMode[1]);
			bits.Set(42, auxOutGearDetectionMode[0]);
			bits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
			bits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);
			bits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

			// Each of the two drive-shaft mode fields keeps only its low two bits, placed high bit
			// first at 46–47 and 48–49.
			BitArray DriveShaftTimeBasedRetardMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
			bits.Set(46, DriveShaftTimeBasedRetardMode[1]);
			bits.Set(47, DriveShaftTimeBasedRetardMode[0]);

			BitArray DriveShaftTimeBasedRevLimiterMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
			bits.Set(48, DriveShaftTimeBasedRevLimiterMode[1]);
			bits.Set(49, DriveShaftTimeBasedRevLimiterMode[0]);

			bits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
			bits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
			// Both GearChangeOutMode here and ShiftAlertMode at bit 59 compare against
			// ShiftAlertModeEnum.PorMarcha, so each encodes only as PorMarcha or not PorMarcha.
			bits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == ShiftAlertModeEnum.PorMarcha);
			bits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);
			bits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
			bits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
			bits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
			bits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
			bits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
			bits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == ShiftAlertModeEnum.PorMarcha);
			bits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
			bits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
			bits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);

			// True only for the Subida pulse mode, which fills the last of the 64 positions.
			bits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == GearDetectionPulseModeEnum.Subida);

			// The byte order and bit order inside each byte are set by
			// BitMisc.FromReverseBitArray. Any change to the positions above shifts how the
			// receiver reads every flag.
			byte[] b = BitMisc.FromReverseBitArray(bits);
			buffer.Add(b);

			return buffer;
		}

		///<summary>
		/// Recupera o buffer de AlertasFlags
		///</summary>
		private ByteArray AlertasFlags_GetBuffer()
		{
			// The layout is the enabled-flags block, then the actions block, then twelve Int16
			// thresholds in a fixed order. The receiver depends on that order, so reordering these
			// Add calls moves every later field.
			ByteArray buffer = new ByteArray();

			// Both blocks come from the helper methods below, so their byte lengths follow
			// AlertEnabledFlagsType.SIZE_BITS and AlertActionsFlagsType.SIZE_BITS.
			buffer.Add(this.AlertEnabledFlags_GetBuffer());
			buffer.Add(this.AlertActionsFlags_GetBuffer());

			// Convert.ToInt16 on a floating-point value rounds to the nearest integer, with ties
			// going to the even value, and throws OverflowException outside −32768 to 32767. That
			// bounds every threshold after scaling.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM));
			// Stored in tenths. For example, 85.3 divided by 0.1 is about 852.99999, which rounds
			// to 853.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1));
			// Pressures are stored in thousandths. For example, 1.5 becomes 1500, and any pressure
			// of 32.768 or more overflows Int16 and throws.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001));
			// Temperature is stored in tenths, so 105.5 becomes 1055.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001));
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001));
			// This value is multiplied rather than divided, so it is stored scaled down by 1000.
			// For example, 150000 becomes 150, and 1499 rounds to 1.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.TurboOverspeed * 0.001));

			return buffer;
		}

		///<summary>
		/// Recupera o buffer de AlertEnabledFlags
		///</summary>
		private ByteArray AlertEnabledFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// SIZE_BITS must be at least 31, because positions 0 through 30 are set below.
			// BitArray.Set throws ArgumentOutOfRangeException for an index at or past Length.
			BitArray bits = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);

			bits.Set(0, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
			bits.Set(1, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
			bits.Set(2, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
			bits.Set(3, Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
			bits.Set(4, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
			bits.Set(5, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
			bits.Set(6, Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
			bits.Set(7, Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
			bits.Set(8, Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
			bits.Set(9, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
			bits.Set(10, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
			bits.Set(11, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
			bits.Set(12, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
			bits.Set(13, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
			bits.Set(14, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
			bits.Set(15, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
			bits.Set(16, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TurboOverspeed);
			bits.Set(17, Ajuste.Config.AlertasFlags.AlertEnabledFlags.PanVacuummPressLost);
			bits.Set(18, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_CylOverheat);
			bits.Set(19, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGateOvertemperature);
			bits.Set(20, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorDriver);
			bits.Set(21, Ajuste.Config.AlertasFlags.AlertEnabledFlags.EngineTempSensor);
			bits.Set(22, Ajuste.Config.AlertasFlags.AlertEnabledFlags.AirTempSensor);
			bits.Set(23, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapSensor);
			bits.Set(24, Ajuste.Config.AlertasFlags.AlertEnabledFlags.TPSSensor);
			bits.Set(25, Ajuste.Config.AlertasFlags.AlertEnabledFlags.BatVSensor);
			bits.Set(26, Ajuste.Config.AlertasFlags.AlertEnabledFlags.RotationSensor);
			bits.Set(27, Ajuste.Config.AlertasFlags.AlertEnabledFlags.FaseSensor);
			bits.Set(28, Ajuste.Config.AlertasFlags.AlertEnabledFlags.IgnitionError);
			bits.Set(29, Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionError);
			bits.Set(30, Ajuste.Config.AlertasFlags.AlertEnabledFlags.MapError);

			// Any positions above 30 stay false, and the resulting byte count follows SIZE_BITS.
			byte[] b = BitMisc.FromReverseBitArray(bits);

			buffer.Add(b);

			return buffer;
		}

		///<summary>
		/// Recupera o buffer de AlertActionsFlags
		///</summary>
		private ByteArray AlertActionsFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// SIZE_BITS must be at least 67, because the last field is written at positions 64 to
			// 66. A smaller size makes Set throw ArgumentOutOfRangeException.
			BitArray bits = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);

			// Each alert action is a three-bit field taking values 0 through 7, written highest
			// bit first. For example, action 4 (binary 100) writes true, false, false to bits 0, 1
			// and 2.
			BitArray ExcessRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM) });
			bits.Set(0, ExcessRPM[2]);
			bits.Set(1, ExcessRPM[1]);
			bits.Set(2, ExcessRPM[0]);

			BitArray InjectionOpen = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen) });
			bits.Set(3, InjectionOpen[2]);
			bits.Set(4, InjectionOpen[1]);
			bits.Set(5, InjectionOpen[0]);

			BitArray MinOilPressRPM = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM) });
			bits.Set(6, MinOilPressRPM[2]);
			bits.Set(7, MinOilPressRPM[1]);
			bits.Set(8, MinOilPressRPM[0]);

			BitArray ExcessMAP = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP) });
			bits.Set(9, ExcessMAP[2]);
			bits.Set(10, ExcessMAP[1]);
			bits.Set(11, ExcessMAP[0]);

			BitArray HighOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress) });
			bits.Set(12, HighOilPress[2]);
			bits.Set(13, HighOilPress[1]);
			bits.Set(14, HighOilPress[0]);

			BitArray LowOilPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress) });
			bits.Set(15, LowOilPress[2]);
			bits.Set(16, LowOilPress[1]);
			bits.Set(17, LowOilPress[0]);

			BitArray LowFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress) });
			bits.Set(18, LowFuelPress[2]);
			bits.Set(19, LowFuelPress[1]);
			bits.Set(20, LowFuelPress[0]);

			BitArray HighEngineTemp = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp) });
			bits.Set(21, HighEngineTemp[2]);
			bits.Set(22, HighEngineTemp[1]);
			bits.Set(23, HighEngineTemp[0]);

			BitArray DiferentialFuelPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress) });
			bits.Set(24, DiferentialFuelPress[2]);
			bits.Set(25, DiferentialFuelPress[1]);
			bits.Set(26, DiferentialFuelPress[0]);

			BitArray InjectorsFail = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail) });
			bits.Set(27, InjectorsFail[2]);
			bits.Set(28, InjectorsFail[1]);
			bits.Set(29, InjectorsFail[0]);

			// Positions 30 and 31 are skipped, so they remain false and EGT_HI starts at 32.
			BitArray EGT_HI = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI) });
			bits.Set(32, EGT_HI[2]);
			bits.Set(33, EGT_HI[1]);
			bits.Set(34, EGT_HI[0]);

			BitArray EGT_LO = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO) });
			bits.Set(35, EGT_LO[2]);
			bits.Set(36, EGT_LO[1]);
			bits.Set(37, EGT_LO[0]);

			BitArray MF_Limit = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit) });
			bits.Set(38, MF_Limit[2]);
			bits.Set(39, MF_Limit[1]);
			bits.Set(40, MF_Limit[0]);

			BitArray FlexFuelMaxPress = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress) });
			bits.Set(41, FlexFuelMaxPress[2]);
			bits.Set(42, FlexFuelMaxPress[1]);
			bits.Set(43, FlexFuelMaxPress[0]);

			BitArray FlexFuelSensor = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor) });
			bits.Set(44, FlexFuelSensor[2]);
			bits.Set(45, FlexFuelSensor[1]);
			bits.Set(46, FlexFuelSensor[0]);

			BitArray RPMReadError = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError) });
			bits.Set(47, RPMReadError[2]);
			bits.Set(48, RPMReadError[1]);
			bits.Set(49, RPMReadError[0]);

			BitArray TurboOverspeed = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.TurboOverspeed) });
			bits.Set(50, TurboOverspeed[2]);
			bits.Set(51, TurboOverspeed[1]);
			bits.Set(52, TurboOverspeed[0]);

			BitArray PanVacuummPressLost = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.PanVacuummPressLost) });
			bits.Set(53, PanVacuummPressLost[2]);
			bits.Set(54, PanVacuummPressLost[1]);
			bits.Set(55, PanVacuummPressLost[0]);

			BitArray EGT_CylOverheat = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_CylOverheat) });
			bits.Set(56, EGT_CylOverheat[2]);
			bits.Set(57, EGT_CylOverheat[1]);
			bits.Set(58, EGT_CylOverheat[0]);

			BitArray EGateOvertemperature = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.EGateOvertemperature) });
			bits.Set(59, EGateOvertemperature[2]);
			bits.Set(60, EGateOvertemperature[1]);
			bits.Set(61, EGateOvertemperature[0]);

			// Positions 62 and 63 are skipped in the same way, so InjectorDriver starts at 64.
			BitArray InjectorDriver = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorDriver) });
			bits.Set(64, InjectorDriver[2]);
			bits.Set(65, InjectorDriver[1]);
			bits.Set(66, InjectorDriver[0]);

			byte[] b = BitMisc.FromReverseBitArray(bits);
			buffer.Add(b);

			return buffer;
		}

		///<summary>
		/// Recupera o buffer de AlertasOutputEnableFlags
		///</summary>
		private ByteArray AlertOutputEnable_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Uses the same 31 positions and the same alert order as the enabled-flags block, but
			// reads AlertOutputFlags. SIZE_BITS must therefore be at least 31.
			BitArray bits = new BitArray(AlertOutputEnableFlagsType.SIZE_BITS, false);

			bits.Set(0, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessRPM);
			bits.Set(1, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionOpen);
			bits.Set(2, Ajuste.Config.AlertasFlags.AlertOutputFlags.MinOilPressRPM);
			bits.Set(3, Ajuste.Config.AlertasFlags.AlertOutputFlags.ExcessMAP);
			bits.Set(4, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighOilPress);
			bits.Set(5, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowOilPress);
			bits.Set(6, Ajuste.Config.AlertasFlags.AlertOutputFlags.LowFuelPress);
			bits.Set(7, Ajuste.Config.AlertasFlags.AlertOutputFlags.HighEngineTemp);
			bits.Set(8, Ajuste.Config.AlertasFlags.AlertOutputFlags.DiferentialFuelPress);
			bits.Set(9, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorsFail);
			bits.Set(10, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_HI);
			bits.Set(11, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_LO);
			bits.Set(12, Ajuste.Config.AlertasFlags.AlertOutputFlags.MF_Limit);
			bits.Set(13, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelMaxPress);
			bits.Set(14, Ajuste.Config.AlertasFlags.AlertOutputFlags.FlexFuelSensor);
			bits.Set(15, Ajuste.Config.AlertasFlags.AlertOutputFlags.RPMReadError);
			bits.Set(16, Ajuste.Config.AlertasFlags.AlertOutputFlags.TurboOverspeed);
			bits.Set(17, Ajuste.Config.AlertasFlags.AlertOutputFlags.PanVacuummPressLost);
			bits.Set(18, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGT_CylOverheat);
			bits.Set(19, Ajuste.Config.AlertasFlags.AlertOutputFlags.EGateOvertemperature);
			bits.Set(20, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectorDriver);
			bits.Set(21, Ajuste.Config.AlertasFlags.AlertOutputFlags.EngineTempSensor);
			bits.Set(22, Ajuste.Config.AlertasFlags.AlertOutputFlags.AirTempSensor);
			bits.Set(23, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapSensor);
			bits.Set(24, Ajuste.Config.AlertasFlags.AlertOutputFlags.TPSSensor);
			bits.Set(25, Ajuste.Config.AlertasFlags.AlertOutputFlags.BatVSensor);
			bits.Set(26, Ajuste.Config.AlertasFlags.AlertOutputFlags.RotationSensor);
			bits.Set(27, Ajuste.Config.AlertasFlags.AlertOutputFlags.FaseSensor);
			bits.Set(28, Ajuste.Config.AlertasFlags.AlertOutputFlags.IgnitionError);
			bits.Set(29, Ajuste.Config.AlertasFlags.AlertOutputFlags.InjectionError);
			bits.Set(30, Ajuste.Config.AlertasFlags.AlertOutputFlags.MapError);

			byte[] b = BitMisc.FromReverseBitArray(bits);
			buffer.Add(b);

			return buffer;
		}

		///<summary>
		/// Recupera o buffer de WheelFlags
		///</summary>
		private ByteArray WheelFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// A 16-bit frame. Positions 6, 7, 14 and 15 are never set, so they stay false.
			BitArray bits = new BitArray(0x10, false);

			// Each tire-type bit is true only for Slick, and any other WheelTireTypeEnum value
			// gives false.
			bits.Set(0, Ajuste.Config.WheelFlags.FrontWheelType == WheelTireTypeEnum.Slick);
			bits.Set(1, Ajuste.Config.WheelFlags.RearWheelType == WheelTireTypeEnum.Slick);

			// TractionType keeps only its low two bits, high bit first. A value of 2 gives bit 2
			// true and bit 3 false.
			BitArray TractionType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.TractionType) });
			bits.Set(2, TractionType[1]);
			bits.Set(3, TractionType[0]);

			bits.Set(4, Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
			bits.Set(5, Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelTireTypeEnum.Slick);

			// The data-source fields are three bits wide, so values 0 through 7 are kept. Value 6
			// (binary 110) writes true, true, false to bits 8, 9 and 10.
			BitArray WheelDataSourceType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.FrontDataSource) });
			bits.Set(8, WheelDataSourceType[2]);
			bits.Set(9, WheelDataSourceType[1]);
			bits.Set(10, WheelDataSourceType[0]);

			// The same local is reassigned, so the front value must already be written before this
			// line replaces it.
			WheelDataSourceType = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.WheelFlags.RearDataSource) });
			bits.Set(11, WheelDataSourceType[2]);
			bits.Set(12, WheelDataSourceType[1]);
			bits.Set(13, WheelDataSourceType[0]);

			// The 16 bits yield two bytes, in the order chosen by BitMisc.FromReverseBitArray.
			byte[] b = BitMisc.FromReverseBitArray(bits);
			buffer.Add(b);

			return buffer;
		}

		///<summary>
		/// Recupera o buffer de buffer de GearRamps
		///</summary>
		private ByteArray GearRamps_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Declared outside both loops and reassigned on each pass, so no value carries over
			// between entries.
			GearRampItem item = null;

			// Entries are written in the enumeration order of Table.Keys, and each key is looked
			// up again through the indexer.
			foreach (int key in Ajuste.Config.GearRamps.Table.Keys)
			{
				item = Ajuste.Config.GearRamps.Table[key];

				// Each ramp becomes two Int16 values. Atraso is stored in tenths and Tempo in
				// hundredths, so Atraso 2.5 and Tempo 0.35 become 25 and 35, rounded to nearest
				// with OverflowException past Int16.
				buffer.Add(Convert.ToInt16(item.Atraso * 10));
				buffer.Add(Convert.ToInt16(item.Tempo * 100));
			}

			// Pads the output with default items so it holds GEARRAMPTABLECAPACITY pairs. With a
			// capacity of 10 and 3 stored ramps, 7 default pairs follow. If Count reaches or
			// exceeds the capacity, the loop runs zero times and the output holds Count pairs.
			for (int i = 0; i < GearRampTable.GEARRAMPTABLECAPACITY - Ajuste.Config.GearRamps.Table.Count; i++)
			{
				// The padding values come from whatever a new GearRampItem holds for Atraso and
				// Tempo, scaled the same way as real entries.
				item = new GearRampItem();

				buffer.Add(Convert.ToInt16(item.Atraso * 10));
				buffer.Add(Convert.ToInt16(item.Tempo * 100));
			}

			return buffer;
		}

		///<summary>
		/// Recupera o buffer de ProNitroFlags
		///</summary>
		private ByteArray ProNitroFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Only positions 0 through 3 are used, and the rest of the 16 stay false.
			BitArray bits = new BitArray(0x10, false);

			bits.Set(0, Ajuste.Config.ProNitroFlags.Enabled);

			// StartMode keeps only its low two bits, high bit first. A value of 1 gives bit 1
			// false and bit 2 true.
			BitArray ProNitroStartMode = new BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ProNitroFlags.StartMode) });
			bits.Set(1, ProNitroStartMode[1]);
			bits.Set(2, ProNitroStartMode[0]);

			// True only when OutputMode is Invertida.
			bits.Set(3, Ajuste.Config.ProNitroFlags.OutputMode == ProNitroOutputModeEnum.Invertida);

			// The result is two bytes, since the frame has 16 positions.
			byte[] b = BitMisc.FromReverseBitArray(bits);
			buffer.Add(b);

			return buffer;
		}
	}
}
