/*
 * Holds two serializable sets of configuration switches, one for auxiliary outputs and one for
 * idle control, made of bool flags and nested enum modes exposed as get/set properties. Both
 * classes follow the same pattern. The constructor fills the properties with defaults. Clone
 * builds a fresh instance through that constructor and then overwrites each property. The ==
 * operator and Equals compare two instances property by property and stop at the first difference.
 * Because every property is a bool or an enum, copies share no state with their source, so adding
 * a property means updating the constructor, Clone, == and Equals together.
 */
using System;
using System.Xml.Serialization;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType {
	/// <summary>
	/// Flags and modes for the auxiliary outputs, grouped into two Eletro outputs, fuel pump, AC,
	/// VTEC, boost, launch rev limiter, nitro, idle switches, time and gear based corrections, gear
	/// detection, lambda closed loop and shift alert. The Serializable attribute marks the class
	/// for the runtime's serializers, and since every member is a bool or enum, an instance carries
	/// only flag and mode values.
	/// </summary>
	[Serializable]
	public class AuxOutFlagsType {
		/// <summary>
		/// Number of decimals of the bank A fuel flow (Inj_BankA_FuelFlow_DecQtty).
		/// </summary>
		public enum Inj_BankA_FuelFlow_DecQttyEnum { OneDec = 1, TwoDec = 2 }
		/// <summary>
		/// Number of decimals of the bank B fuel flow (Inj_BankB_FuelFlow_DecQtty).
		/// </summary>
		public enum Inj_BankB_FuelFlow_DecQttyEnum { OneDec = 1, TwoDec = 2 }
		#region Eletro 1
		/// <summary>
		/// Output mode of Eletro 1. The constructor sets OnOff, and this group of three is the
		/// first one compared by == and Equals.
		/// </summary>
		public EletroOnModeEnum EletroMode_1 { get; set; }
		public bool EletroAcEN_1 { get; set; }
		/// <summary>
		/// Defaults to true in the constructor, unlike most enables here, so a new instance already
		/// has this flag on.
		/// </summary>
		public bool EletroTempEN_1 { get; set; }
		#endregion

		#region Eletro 2
		/// <summary>
		/// Mirrors the Eletro 1 group with the same defaults: OnOff, AC enable off and temperature
		/// enable on.
		/// </summary>
		public EletroOnModeEnum EletroMode_2 { get; set; }
		public bool EletroAcEN_2 { get; set; }
		public bool EletroTempEN_2 { get; set; }
		#endregion

		/// <summary>
		/// The constructor picks Temporizada (2) rather than the zero member Disabled, so a fresh
		/// instance and default(FuelPumpModeEnum) differ.
		/// </summary>
		public FuelPumpModeEnum FuelPumpMode { get; set; }
		public bool ShiftOutputEN { get; set; }

		#region AC
		public AC_ActuationEnum AC_Actuation { get; set; }
		/// <summary>
		/// Not assigned in the constructor, so a new instance holds the bool default false; Clone,
		/// == and Equals still copy and compare it.
		/// </summary>
		public bool AC_DesligarTPSAcimaDe { get; set; }
		public bool AC_DesligarAbaixoDe { get; set; }
		public bool AC_DesligarAcimaDe { get; set; }
		#endregion

		#region VTEC
		public bool VTEC_AcionarAbaixoDe { get; set; }
		public bool VTEC_AcionarAcimaDe { get; set; }
		#endregion

		#region Boost
		/// <summary>
		/// Boost and nitro share BOOST_NITRO_ModeEnum and BOOST_NITRO_SinalSaidaEnum, so a member
		/// added to either enum becomes available to both groups at once. Both modes default to
		/// Disabled.
		/// </summary>
		public BOOST_NITRO_ModeEnum BOOST_Mode { get; set; }
		public bool BOOST_SaidaProgressiva { get; set; }
		public BOOST_NITRO_SinalSaidaEnum BOOST_SinalSaida { get; set; }
		#endregion

		#region Launch Rev Limiter
		/// <summary>
		/// Launch rev limiter starts disabled with its mode at Time (0).
		/// </summary>
		public bool LaunchRevLimiter_EN { get; set; }
		public LaunchRevLimiterModeEnum LaunchRevLimiter_Mode { get; set; }
		#endregion

		#region Nitro
		public BOOST_NITRO_ModeEnum NITRO_Mode { get; set; }
		public bool NITRO_SaidaProgressiva { get; set; }
		public BOOST_NITRO_SinalSaidaEnum NITRO_SinalSaida { get; set; }
		public bool NITRO_TempEN { get; set; }
		#endregion

		public bool MapOut_EN { get; set; }
		/// <summary>
		/// Three idle-related switches for the auxiliary outputs: the constructor sets StartUp off
		/// and Temperature and RPM on.
		/// </summary>
		public bool AuxOutIdleStartUp_ON { get; set; }
		public bool AuxOutIdleTemperature_ON { get; set; }
		public bool AuxOutIdleRPM_ON { get; set; }

		#region Boost Increase Button
		public bool BOOST_IncreaseButton_EN { get; set; }
		#endregion

		#region Time Based Retard
		public bool TimeBasedRetard_EN { get; set; }
		#endregion

		#region Time Based Enrich
		public bool TimeBasedEnrich_EN { get; set; }
		#endregion

		#region Gear Based Retard
		public bool GearBasedRetard_EN { get; set; }

		public bool GearChangeRetard_EN { get; set; }
		#endregion

		#region GearDetection
		/// <summary>
		/// Selects one of the twelve GearDetectionModeEnum sources and defaults to RPM (0).
		/// </summary>
		public GearDetectionModeEnum GearDetectionMode { get; set; }
		#endregion

		#region
		/// <summary>
		/// The crank-shaft and drive-shaft enables all start false.
		/// </summary>
		public bool CrankShaftTimeBasedRetard_EN { get; set; }

		public bool DriveShaftTimeBasedRetard_EN { get; set; }
		public bool DriveShaftTimeBasedRevLimiter_EN { get; set; }
		/// <summary>
		/// Both drive-shaft modes default to Speed (1), not the zero member RPM_Cardan, so an unset
		/// enum value and a fresh instance differ.
		/// </summary>
		public SpeedDetectionMondeEnum DriveShaftTimeBasedRetardMode { get; set; }
		public SpeedDetectionMondeEnum DriveShaftTimeBasedRevLimiterMode { get; set; }

		#endregion

		#region Gear Based Enrich
		public bool GearBasedEnrich_EN { get; set; }
		#endregion

		#region Gear Change
		public bool GearDetection_EN { get; set; }
		/// <summary>
		/// Reuses ShiftAlertModeEnum (Unico or PorMarcha), the same type as ShiftAlertMode below,
		/// and defaults to Unico.
		/// </summary>
		public ShiftAlertModeEnum GearChangeOutMode { get; set; }
		public bool GearChangeOutFirstChangeTime_EN { get; set; }

		public bool GearChangeRetardUseTPS_EN { get; set; }
		#endregion

		#region
		/// <summary>
		/// The three lambda closed-loop enables all start false.
		/// </summary>
		public bool LambdaClosedLoop_EN { get; set; }
		public bool LambdaClosedLoopRpmInf_EN { get; set; }
		public bool LambdaClosedLoopRpmSup_EN { get; set; }
		#endregion

		/// <summary>
		/// Shift alert has a master enable plus separate display and output enables, all false by
		/// default, and a mode that defaults to Unico.
		/// </summary>
		public bool ShiftAlert_EN { get; set; }
		public ShiftAlertModeEnum ShiftAlertMode { get; set; }
		public bool ShiftAlertDisp_EN { get; set; }
		public bool ShiftAlertOut_EN { get; set; }

		public bool LambdaClosedLoopOnCut_EN { get; set; }

		#region
		/// <summary>
		/// Defaults to Descida (0), the zero member of GearDetectionPulseModeEnum.
		/// </summary>
		public GearDetectionPulseModeEnum GearDetectionPulseMode { get; set; }
		#endregion

		/// <summary>
		/// OnOff is both the zero member and the default the constructor gives both Eletro modes.
		/// </summary>
		public enum EletroOnModeEnum {
			OnOff = 0,
			SoftOnOff = 1,
			PWM = 2,
		}

		public enum FuelPumpModeEnum {
			Disabled = 0,
			AlwaysON = 1,
			Temporizada = 2,
			StartupOnly = 3
		}

		/// <summary>
		/// Nenhum is declared last but carries 0, so it is what default(AC_ActuationEnum) and a
		/// cast of 0 give. The constructor chooses Positivo (1) instead.
		/// </summary>
		public enum AC_ActuationEnum {
			/// <summary>
			/// Nível Alto(0 Volts).
			/// </summary>
			Positivo = 1,
			/// <summary>
			/// Nível Baixo(12 Volts).
			/// </summary>
			Negativo = 2,
			Nenhum = 0

		}

		/// <summary>
		/// Values run 0 to 6 with Disabled at 0. The explicit numbers keep each member's integer
		/// fixed if members are reordered.
		/// </summary>
		public enum BOOST_NITRO_ModeEnum {
			Disabled = 0,
			RPM = 1,
			Time = 2,
			Speed = 3,
			MAP = 4,
			Gear_RPM = 5,
			Gear_Time = 6,
		}

		/// <summary>
		/// Used by both BOOST_SinalSaida and NITRO_SinalSaida, each defaulting to Normal (0).
		/// </summary>
		public enum BOOST_NITRO_SinalSaidaEnum {
			/// <summary>
			/// 5 Volts no pino de saída.
			/// </summary>
			Normal = 0,
			/// <summary>
			/// 0 Volt no pino de saída.
			/// </summary>
			Invertida = 1
		}

		/// <summary>
		/// Time (0) is the constructor's choice for LaunchRevLimiter_Mode.
		/// </summary>
		public enum LaunchRevLimiterModeEnum {
			Time = 0,
			Speed = 1
		}

		/// <summary>
		/// Numbered 0 to 11 without gaps, and the explicit values keep each source's integer stable
		/// when members are moved.
		/// </summary>
		public enum GearDetectionModeEnum {
			RPM = 0,
			AnalogIn = 1,
			Speed = 2,
			Pulse = 3,
			GearChangeOut = 4,
			CAN_20 = 5,
			GearCtrlFunc = 6,
			Liberty = 7,
			AutoGearbox = 8,

			GearChangeManager = 9,

			JetskiDirCtrl = 10,
			ExternalTcu = 11
		}

		/// <summary>
		/// Type of both drive-shaft mode properties.
		/// </summary>
		public enum SpeedDetectionMondeEnum {
			RPM_Cardan = 0,
			Speed = 1
		}

		/// <summary>
		/// Shared by ShiftAlertMode and GearChangeOutMode, which both default to Unico (0).
		/// </summary>
		public enum ShiftAlertModeEnum {
			Unico = 0,
			PorMarcha = 1
		}

		/// <summary>
		/// Type of GearDetectionPulseMode only.
		/// </summary>
		public enum GearDetectionPulseModeEnum {
			Descida = 0,
			Subida = 1
		}

		/// <summary>
		/// Construtor da Classe.
		/// </summary>
		public AuxOutFlagsType() {
			//Eletro 1
			EletroMode_1 = EletroOnModeEnum.OnOff;
			// Clone calls this constructor and then overwrites every property, so in a clone none
			// of these defaults survive.
			EletroAcEN_1 = false;
			EletroTempEN_1 = true;

			//Eletro 2
			EletroMode_2 = EletroOnModeEnum.OnOff;
			EletroAcEN_2 = false;
			EletroTempEN_2 = true;

			FuelPumpMode = FuelPumpModeEnum.Temporizada;
			ShiftOutputEN = false;

			//AC
			AC_Actuation = AC_ActuationEnum.Positivo;
			AC_DesligarAbaixoDe = false;
			AC_DesligarAcimaDe = false;

			//VTEC
			VTEC_AcionarAbaixoDe = false;
			VTEC_AcionarAcimaDe = false;

			//Boost
			BOOST_Mode = BOOST_NITRO_ModeEnum.Disabled;
			BOOST_SaidaProgressiva = false;
			BOOST_SinalSaida = BOOST_NITRO_SinalSaidaEnum.Normal;

			//Launch Rev Limiter
			LaunchRevLimiter_EN = false;
			LaunchRevLimiter_Mode = LaunchRevLimiterModeEnum.Time;

			//Nitro
			NITRO_Mode = BOOST_NITRO_ModeEnum.Disabled;
			NITRO_SaidaProgressiva = false;
			NITRO_SinalSaida = BOOST_NITRO_SinalSaidaEnum.Normal;
			NITRO_TempEN = false;

			MapOut_EN = false;
			AuxOutIdleStartUp_ON = false;
			AuxOutIdleTemperature_ON = true;
			AuxOutIdleRPM_ON = true;

			//Boost Increase Button
			BOOST_IncreaseButton_EN = false;

			//Time Based Retard
			TimeBasedRetard_EN = false;

			//Time Based Enrich
			TimeBasedEnrich_EN = false;

			//Gear Based Retard
			GearBasedRetard_EN = false;
			GearChangeRetard_EN = false;

			//GearDetection
			GearDetectionMode = GearDetectionModeEnum.RPM;

			CrankShaftTimeBasedRetard_EN = false;
			DriveShaftTimeBasedRetard_EN = false;
			DriveShaftTimeBasedRevLimiter_EN = false;
			DriveShaftTimeBasedRetardMode = SpeedDetectionMondeEnum.Speed;
			DriveShaftTimeBasedRevLimiterMode = SpeedDetectionMondeEnum.Speed;

			//Gear Based Enrich
			GearBasedEnrich_EN = false;

			//Gear Change
			GearDetection_EN = false;
			GearChangeOutMode = ShiftAlertModeEnum.Unico;
			GearChangeOutFirstChangeTime_EN = false;
			GearChangeRetardUseTPS_EN = false;

			LambdaClosedLoop_EN = false;
			LambdaClosedLoopRpmInf_EN = false;
			LambdaClosedLoopRpmSup_EN = false;

			ShiftAlert_EN = false;
			ShiftAlertMode = ShiftAlertModeEnum.Unico;
			ShiftAlertDisp_EN = false;
			ShiftAlertOut_EN = false;

			LambdaClosedLoopOnCut_EN = false;

			GearDetectionPulseMode = GearDetectionPulseModeEnum.Descida;
		}

		/// <summary>
		/// Returns a new AuxOutFlagsType typed as object, so callers must cast it back. It builds
		/// the copy through the constructor and then assigns every property from this instance.
		/// Since each property is a bool or an enum, the copy shares nothing with the source, and a
		/// later change to either leaves the other alone. A copy made this way compares == to its
		/// source.
		/// </summary>
		public object Clone() {
			AuxOutFlagsType auxOut = new AuxOutFlagsType();
			auxOut.EletroMode_1 = this.EletroMode_1;
			auxOut.EletroAcEN_1 = this.EletroAcEN_1;
			auxOut.EletroTempEN_1 = this.EletroTempEN_1;

			auxOut.EletroMode_2 = this.EletroMode_2;
			auxOut.EletroAcEN_2 = this.EletroAcEN_2;
			auxOut.EletroTempEN_2 = this.EletroTempEN_2;


			auxOut.FuelPumpMode = this.FuelPumpMode;
			auxOut.ShiftOutputEN = this.ShiftOutputEN;
			//AC
			auxOut.AC_DesligarTPSAcimaDe = this.AC_DesligarTPSAcimaDe;
			// AC_DesligarTPSAcimaDe, assigned just above, is copied even though the constructor
			// never sets it, so a clone keeps the source's value.
			auxOut.AC_Actuation = this.AC_Actuation;
			auxOut.AC_DesligarAbaixoDe = this.AC_DesligarAbaixoDe;
			auxOut.AC_DesligarAcimaDe = this.AC_DesligarAcimaDe;

			//VTEC
			auxOut.VTEC_AcionarAbaixoDe = this.VTEC_AcionarAbaixoDe;
			auxOut.VTEC_AcionarAcimaDe = this.VTEC_AcionarAcimaDe;

			//Boost
			auxOut.BOOST_Mode = this.BOOST_Mode;
			auxOut.BOOST_SaidaProgressiva = this.BOOST_SaidaProgressiva;
			auxOut.BOOST_SinalSaida = this.BOOST_SinalSaida;

			//Launch Rev Limiter
			auxOut.LaunchRevLimiter_EN = this.LaunchRevLimiter_EN;
			auxOut.LaunchRevLimiter_Mode = this.LaunchRevLimiter_Mode;

			//Nitro
			auxOut.NITRO_Mode = this.NITRO_Mode;
			auxOut.NITRO_SaidaProgressiva = this.NITRO_SaidaProgressiva;
			auxOut.NITRO_SinalSaida = this.NITRO_SinalSaida;
			auxOut.NITRO_TempEN = this.NITRO_TempEN;

			auxOut.MapOut_EN = this.MapOut_EN;
			auxOut.AuxOutIdleStartUp_ON = this.AuxOutIdleStartUp_ON;
			auxOut.AuxOutIdleTemperature_ON = this.AuxOutIdleTemperature_ON;
			auxOut.AuxOutIdleRPM_ON = this.AuxOutIdleRPM_ON;

			//Boost Increase Button
			auxOut.BOOST_IncreaseButton_EN = this.BOOST_IncreaseButton_EN;

			//Time Based Retard
			auxOut.TimeBasedRetard_EN = this.TimeBasedRetard_EN;

			//Time Based Enrich
			auxOut.TimeBasedEnrich_EN = this.TimeBasedEnrich_EN;

			//Gear Based Retard
			auxOut.GearBasedRetard_EN = this.GearBasedRetard_EN;
			auxOut.GearChangeRetard_EN = this.GearChangeRetard_EN;

			//GearDetection
			auxOut.GearDetectionMode = this.GearDetectionMode;

			auxOut.CrankShaftTimeBasedRetard_EN = this.CrankShaftTimeBasedRetard_EN;
			auxOut.DriveShaftTimeBasedRetard_EN = this.DriveShaftTimeBasedRetard_EN;
			auxOut.DriveShaftTimeBasedRevLimiter_EN = this.DriveShaftTimeBasedRevLimiter_EN;
			auxOut.DriveShaftTimeBasedRetardMode = this.DriveShaftTimeBasedRetardMode;
			auxOut.DriveShaftTimeBasedRevLimiterMode = this.DriveShaftTimeBasedRevLimiterMode;

			//Gear Based Enrich
			auxOut.GearBasedEnrich_EN = this.GearBasedEnrich_EN;

			//Gear Change
			auxOut.GearDetection_EN = this.GearDetection_EN;
			auxOut.GearChangeOutMode = this.GearChangeOutMode;
			auxOut.GearChangeOutFirstChangeTime_EN = this.GearChangeOutFirstChangeTime_EN;
			auxOut.GearChangeRetardUseTPS_EN = this.GearChangeRetardUseTPS_EN;

			auxOut.LambdaClosedLoop_EN = this.LambdaClosedLoop_EN;
			auxOut.LambdaClosedLoopRpmInf_EN = this.LambdaClosedLoopRpmInf_EN;
			auxOut.LambdaClosedLoopRpmSup_EN = this.LambdaClosedLoopRpmSup_EN;

			auxOut.ShiftAlert_EN = this.ShiftAlert_EN;
			auxOut.ShiftAlertMode = this.ShiftAlertMode;
			auxOut.ShiftAlertDisp_EN = this.ShiftAlertDisp_EN;
			auxOut.ShiftAlertOut_EN = this.ShiftAlertOut_EN;

			auxOut.LambdaClosedLoopOnCut_EN = this.LambdaClosedLoopOnCut_EN;

			auxOut.GearDetectionPulseMode = this.GearDetectionPulseMode;



			return auxOut;
		}


		/// <summary>
		/// Defined as the negation of ==, which C# requires to be declared as a pair, so the two
		/// operators always agree.
		/// </summary>
		public static bool operator !=(AuxOutFlagsType objeto1, AuxOutFlagsType objeto2) {
			return !(objeto1 == objeto2);
		}

		/// <summary>
		/// Compares by value, so two distinct instances are equal when every property matches. For
		/// example, two objects made with new AuxOutFlagsType() differ by reference, pass both null
		/// checks, match on every default and return true. Setting ShiftAlert_EN to true on one of
		/// them makes the check on that property return false. The checks stop at the first
		/// mismatch, so their order affects only speed, not the result.
		/// </summary>
		public static bool operator ==(AuxOutFlagsType objeto1, AuxOutFlagsType objeto2) {
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(objeto1, objeto2)) {
				// ReferenceEquals covers both the both-null case and the same-instance case in one
				// test.
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)objeto1 == null) || ((object)objeto2 == null)) {
				// The operands are cast to object so the null test uses reference comparison;
				// writing objeto1 == null would call this operator again and recurse without end.
				return false;
			}

			//Eletro 1
			if (objeto1.EletroMode_1 != objeto2.EletroMode_1) return false;
			if (objeto1.EletroAcEN_1 != objeto2.EletroAcEN_1) return false;
			if (objeto1.EletroTempEN_1 != objeto2.EletroTempEN_1) return false;

			//Eletro 2
			if (objeto1.EletroMode_2 != objeto2.EletroMode_2) return false;
			if (objeto1.EletroAcEN_2 != objeto2.EletroAcEN_2) return false;
			if (objeto1.EletroTempEN_2 != objeto2.EletroTempEN_2) return false;

			if (objeto1.FuelPumpMode != objeto2.FuelPumpMode) return false;
			if (objeto1.ShiftOutputEN != objeto2.ShiftOutputEN) return false;

			//AC
			if (objeto1.AC_Actuation != objeto2.AC_Actuation) return false;
			if (objeto1.AC_DesligarTPSAcimaDe != objeto2.AC_DesligarTPSAcimaDe) return false;
			if (objeto1.AC_DesligarAbaixoDe != objeto2.AC_DesligarAbaixoDe) return false;
			if (objeto1.AC_DesligarAcimaDe != objeto2.AC_DesligarAcimaDe) return false;

			//VTEC
			if (objeto1.VTEC_AcionarAbaixoDe != objeto2.VTEC_AcionarAbaixoDe) return false;
			if (objeto1.VTEC_AcionarAcimaDe != objeto2.VTEC_AcionarAcimaDe) return false;

			//Boost
			if (objeto1.BOOST_Mode != objeto2.BOOST_Mode) return false;
			if (objeto1.BOOST_SaidaProgressiva != objeto2.BOOST_SaidaProgressiva) return false;
			if (objeto1.BOOST_SinalSaida != objeto2.BOOST_SinalSaida) return false;

			//Launch Rev Limiter
			if (objeto1.LaunchRevLimiter_EN != objeto2.LaunchRevLimiter_EN) return false;
			if (objeto1.LaunchRevLimiter_Mode != objeto2.LaunchRevLimiter_Mode) return false;

			//Nitro
			if (objeto1.NITRO_Mode != objeto2.NITRO_Mode) return false;
			if (objeto1.NITRO_SaidaProgressiva != objeto2.NITRO_SaidaProgressiva) return false;
			if (objeto1.NITRO_SinalSaida != objeto2.NITRO_SinalSaida) return false;
			if (objeto1.NITRO_TempEN != objeto2.NITRO_TempEN) return false;

			if (objeto1.MapOut_EN != objeto2.MapOut_EN) return false;
			if (objeto1.AuxOutIdleStartUp_ON != objeto2.AuxOutIdleStartUp_ON) return false;
			if (objeto1.AuxOutIdleTemperature_ON != objeto2.AuxOutIdleTemperature_ON) return false;
			if (objeto1.AuxOutIdleRPM_ON != objeto2.AuxOutIdleRPM_ON) return false;

			//Boost Increase Button
			if (objeto1.BOOST_IncreaseButton_EN != objeto2.BOOST_IncreaseButton_EN) return false;

			//Time Based Retard
			if (objeto1.TimeBasedRetard_EN != objeto2.TimeBasedRetard_EN) return false;

			//Time Based Enrich
			if (objeto1.TimeBasedEnrich_EN != objeto2.TimeBasedEnrich_EN) return false;

			//Gear Based Retard
			if (objeto1.GearBasedRetard_EN != objeto2.GearBasedRetard_EN) return false;
			if (objeto1.GearChangeRetard_EN != objeto2.GearChangeRetard_EN) return false;

			//GearDetection
			if (objeto1.GearDetectionMode != objeto2.GearDetectionMode) return false;

			if (objeto1.CrankShaftTimeBasedRetard_EN != objeto2.CrankShaftTimeBasedRetard_EN) return false;
			if (objeto1.DriveShaftTimeBasedRetard_EN != objeto2.DriveShaftTimeBasedRetard_EN) return false;
			if (objeto1.DriveShaftTimeBasedRevLimiter_EN != objeto2.DriveShaftTimeBasedRevLimiter_EN) return false;
			if (objeto1.DriveShaftTimeBasedRetardMode != objeto2.DriveShaftTimeBasedRetardMode) return false;
			if (objeto1.DriveShaftTimeBasedRevLimiterMode != objeto2.DriveShaftTimeBasedRevLimiterMode) return false;

			//Gear Based Enrich
			if (objeto1.GearBasedEnrich_EN != objeto2.GearBasedEnrich_EN) return false;

			//Gear Change
			if (objeto1.GearDetection_EN != objeto2.GearDetection_EN) return false;
			if (objeto1.GearChangeOutMode != objeto2.GearChangeOutMode) return false;
			if (objeto1.GearChangeOutFirstChangeTime_EN != objeto2.GearChangeOutFirstChangeTime_EN) return false;
			if (objeto1.GearChangeRetardUseTPS_EN != objeto2.GearChangeRetardUseTPS_EN) return false;

			if (objeto1.LambdaClosedLoop_EN != objeto2.LambdaClosedLoop_EN) return false;
			if (objeto1.LambdaClosedLoopRpmInf_EN != objeto2.LambdaClosedLoopRpmInf_EN) return false;
			if (objeto1.LambdaClosedLoopRpmSup_EN != objeto2.LambdaClosedLoopRpmSup_EN) return false;

			if (objeto1.ShiftAlert_EN != objeto2.ShiftAlert_EN) return false;
			if (objeto1.ShiftAlertMode != objeto2.ShiftAlertMode) return false;
			if (objeto1.ShiftAlertDisp_EN != objeto2.ShiftAlertDisp_EN) return false;
			if (objeto1.ShiftAlertOut_EN != objeto2.ShiftAlertOut_EN) return false;

			if (objeto1.LambdaClosedLoopOnCut_EN != objeto2.LambdaClosedLoopOnCut_EN) return false;

			if (objeto1.GearDetectionPulseMode != objeto2.GearDetectionPulseMode) return false;

			return true;
		}

		/// <summary>
		/// Performs the same property-by-property comparison as ==, so for two AuxOutFlagsType
		/// values both give the same answer. A reference match returns true at once, and a null
		/// argument casts to null and yields false.
		/// </summary>
		public override bool Equals(object obj) {
			if (ReferenceEquals(this, obj))
				return true;

			AuxOutFlagsType comp = (AuxOutFlagsType)obj;

			// If one is null, but not both, return false.
			if (((object)this == null) || ((object)comp == null)) {
				return false;
			}

			//Eletro 1
			if (!this.EletroMode_1.Equals(comp.EletroMode_1)) return false;
			// The first check calls Equals on the enum while the rest use !=. For enums both
			// compare the underlying values, so the result is the same.
			if (this.EletroAcEN_1 != comp.EletroAcEN_1) return false;
			if (this.EletroTempEN_1 != comp.EletroTempEN_1) return false;

			//Eletro 2
			if (this.EletroMode_2 != comp.EletroMode_2) return false;
			if (this.EletroAcEN_2 != comp.EletroAcEN_2) return false;
			if (this.EletroTempEN_2 != comp.EletroTempEN_2) return false;

			if (this.FuelPumpMode != comp.FuelPumpMode) return false;
			if (this.ShiftOutputEN != comp.ShiftOutputEN) return false;
			//AC
			if (this.AC_Actuation != comp.AC_Actuation) return false;
			if (this.AC_DesligarTPSAcimaDe != comp.AC_DesligarTPSAcimaDe) return false;
			if (this.AC_DesligarAbaixoDe != comp.AC_DesligarAbaixoDe) return false;
			if (this.AC_DesligarAcimaDe != comp.AC_DesligarAcimaDe) return false;

			//VTEC
			if (this.VTEC_AcionarAbaixoDe != comp.VTEC_AcionarAbaixoDe) return false;
			if (this.VTEC_AcionarAcimaDe != comp.VTEC_AcionarAcimaDe) return false;

			//Boost
			if (this.BOOST_Mode != comp.BOOST_Mode) return false;
			if (this.BOOST_SaidaProgressiva != comp.BOOST_SaidaProgressiva) return false;
			if (this.BOOST_SinalSaida != comp.BOOST_SinalSaida) return false;

			//Launch Rev Limiter
			if (this.LaunchRevLimiter_EN != comp.LaunchRevLimiter_EN) return false;
			if (this.LaunchRevLimiter_Mode != comp.LaunchRevLimiter_Mode) return false;

			//Nitro
			if (this.NITRO_Mode != comp.NITRO_Mode) return false;
			if (this.NITRO_SaidaProgressiva != comp.NITRO_SaidaProgressiva) return false;
			if (this.NITRO_SinalSaida != comp.NITRO_SinalSaida) return false;
			if (this.NITRO_TempEN != comp.NITRO_TempEN) return false;

			if (this.MapOut_EN != comp.MapOut_EN) return false;
			if (this.AuxOutIdleStartUp_ON != comp.AuxOutIdleStartUp_ON) return false;
			if (this.AuxOutIdleTemperature_ON != comp.AuxOutIdleTemperature_ON) return false;
			if (this.AuxOutIdleRPM_ON != comp.AuxOutIdleRPM_ON) return false;

			//Boost Increase Button
			if (this.BOOST_IncreaseButton_EN != comp.BOOST_IncreaseButton_EN) return false;

			//Time Based Retard
			if (this.TimeBasedRetard_EN != comp.TimeBasedRetard_EN) return false;

			//Time Based Enrich
			if (this.TimeBasedEnrich_EN != comp.TimeBasedEnrich_EN) return false;

			//Gear Based Retard
			if (this.GearBasedRetard_EN != comp.GearBasedRetard_EN) return false;
			if (this.GearChangeRetard_EN != comp.GearChangeRetard_EN) return false;

			//GearDetection
			if (this.GearDetectionMode != comp.GearDetectionMode) return false;

			if (this.CrankShaftTimeBasedRetard_EN != comp.CrankShaftTimeBasedRetard_EN) return false;
			if (this.DriveShaftTimeBasedRetard_EN != comp.DriveShaftTimeBasedRetard_EN) return false;
			if (this.DriveShaftTimeBasedRevLimiter_EN != comp.DriveShaftTimeBasedRevLimiter_EN) return false;
			if (this.DriveShaftTimeBasedRetardMode != comp.DriveShaftTimeBasedRetardMode) return false;
			if (this.DriveShaftTimeBasedRevLimiterMode != comp.DriveShaftTimeBasedRevLimiterMode) return false;

			//Gear Based Enrich
			if (this.GearBasedEnrich_EN != comp.GearBasedEnrich_EN) return false;

			//Gear Change
			if (this.GearDetection_EN != comp.GearDetection_EN) return false;
			if (this.GearChangeOutMode != comp.GearChangeOutMode) return false;
			if (this.GearChangeOutFirstChangeTime_EN != comp.GearChangeOutFirstChangeTime_EN) return false;
			if (this.GearChangeRetardUseTPS_EN != comp.GearChangeRetardUseTPS_EN) return false;

			if (this.LambdaClosedLoop_EN != comp.LambdaClosedLoop_EN) return false;
			if (this.LambdaClosedLoopRpmInf_EN != comp.LambdaClosedLoopRpmInf_EN) return false;
			if (this.LambdaClosedLoopRpmSup_EN != comp.LambdaClosedLoopRpmSup_EN) return false;

			if (this.ShiftAlert_EN != comp.ShiftAlert_EN) return false;
			if (this.ShiftAlertMode != comp.ShiftAlertMode) return false;
			if (this.ShiftAlertDisp_EN != comp.ShiftAlertDisp_EN) return false;
			if (this.ShiftAlertOut_EN != comp.ShiftAlertOut_EN) return false;

			if (this.LambdaClosedLoopOnCut_EN != comp.LambdaClosedLoopOnCut_EN) return false;

			if (this.GearDetectionPulseMode != comp.GearDetectionPulseMode) return false;

			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}




	/// <summary>
	/// Flags and modes for idle control: whether idle is enabled, the actuator kind and step-motor
	/// type, output inversion, and which load corrections (Eletro 1, Eletro 2, AC, automatic
	/// gearbox) apply. It follows the same constructor, Clone, == and Equals pattern as
	/// AuxOutFlagsType over its own eleven properties.
	/// </summary>
	[Serializable]
	public class IdleFlagsType {
		public bool IdleEnabled { get; set; }
		/// <summary>
		/// Defaults to Nenhum (0), the zero member of ActuatorTypeEnum.
		/// </summary>
		public ActuatorTypeEnum ActuatorType { get; set; }
		/// <summary>
		/// Starts true in the constructor, as does IgnitionExitRamp; every other idle flag starts
		/// false.
		/// </summary>
		public bool ActuatorAutomatic { get; set; }
		public StepMotorTypeEnum StepMotorType { get; set; }
		public bool OpenTps_EN { get; set; }
		public bool IdleActuatorInvertOutput { get; set; }
		public bool Eletro1Correction_EN { get; set; }
		public bool Eletro2Correction_EN { get; set; }
		public bool ACCorrection_EN { get; set; }
		public bool IgnitionExitRamp { get; set; }
		public bool AutoGearbox_Corr_En { get; set; }

		/// <summary>
		/// Values 0 to 4 with Nenhum at 0, and the explicit numbers fix each member's integer.
		/// </summary>
		public enum ActuatorTypeEnum {
			Nenhum = 0,
			ETPS = 1,
			StepMotor = 2,
			PWM = 3,
			Actuator = 4
		}

		public enum StepMotorModelEnum {
			Unipolar = 0,
			Bipolar = 1,
		}

		/// <summary>
		/// Type of StepMotorType, with Custom (0) as the constructor default.
		/// </summary>
		public enum StepMotorTypeEnum {
			Custom = 0,
			GM = 1,
			VW = 2
		}

		/// <summary>
		/// Construtor da Classe.
		/// </summary>
		public IdleFlagsType() {
			// Assigns all eleven properties, so unlike AuxOutFlagsType no property here relies on
			// the implicit bool default.
			IdleEnabled = false;
			ActuatorType = ActuatorTypeEnum.Nenhum;
			ActuatorAutomatic = true;
			StepMotorType = StepMotorTypeEnum.Custom;
			OpenTps_EN = false;
			IdleActuatorInvertOutput = false;
			Eletro1Correction_EN = false;
			Eletro2Correction_EN = false;
			ACCorrection_EN = false;
			IgnitionExitRamp = true;
			AutoGearbox_Corr_En = false;

		}

		/// <summary>
		/// Copies all eleven properties onto a fresh instance, in an order different from the
		/// declarations. All of them are bools or enums, so the clone is independent of its source.
		/// The result is typed object and must be cast back.
		/// </summary>
		public object Clone() {
			IdleFlagsType idleFlags = new IdleFlagsType();
			idleFlags.IdleEnabled = this.IdleEnabled;
			idleFlags.ActuatorType = this.ActuatorType;
			idleFlags.OpenTps_EN = this.OpenTps_EN;
			idleFlags.ActuatorAutomatic = this.ActuatorAutomatic;
			idleFlags.StepMotorType = this.StepMotorType;
			idleFlags.IdleActuatorInvertOutput = this.IdleActuatorInvertOutput;
			idleFlags.Eletro1Correction_EN = this.Eletro1Correction_EN;
			idleFlags.Eletro2Correction_EN = this.Eletro2Correction_EN;
			idleFlags.ACCorrection_EN = this.ACCorrection_EN;
			idleFlags.IgnitionExitRamp = this.IgnitionExitRamp;
			idleFlags.AutoGearbox_Corr_En = this.AutoGearbox_Corr_En;
			return idleFlags;
		}


		/// <summary>
		/// Negation of ==, declared as the pair C# requires.
		/// </summary>
		public static bool operator !=(IdleFlagsType objeto1, IdleFlagsType objeto2) {
			return !(objeto1 == objeto2);
		}

		/// <summary>
		/// Uses the same scheme as the AuxOutFlagsType operator. A reference test covers both-null
		/// and same-instance, the object casts keep the null test from calling this operator again,
		/// and then each property is compared in turn. A fresh instance and one with ActuatorType
		/// set to StepMotor (2) pass the IdleEnabled check but fail the second, returning false.
		/// </summary>
		public static bool operator ==(IdleFlagsType objeto1, IdleFlagsType objeto2) {
			// If both are null, or both are same instance, return true.
			if (System.Object.ReferenceEquals(objeto1, objeto2)) {
				return true;
			}

			// If one is null, but not both, return false.
			if (((object)objeto1 == null) || ((object)objeto2 == null)) {
				return false;
			}

			if (objeto1.IdleEnabled != objeto2.IdleEnabled) return false;
			if (objeto1.ActuatorType != objeto2.ActuatorType) return false;
			if (objeto1.OpenTps_EN != objeto2.OpenTps_EN) return false;
			if (objeto1.ActuatorAutomatic != objeto2.ActuatorAutomatic) return false;
			if (objeto1.StepMotorType != objeto2.StepMotorType) return false;
			if (objeto1.IdleActuatorInvertOutput != objeto2.IdleActuatorInvertOutput) return false;
			if (objeto1.Eletro1Correction_EN != objeto2.Eletro1Correction_EN) return false;
			if (objeto1.Eletro2Correction_EN != objeto2.Eletro2Correction_EN) return false;
			if (objeto1.ACCorrection_EN != objeto2.ACCorrection_EN) return false;
			if (objeto1.IgnitionExitRamp != objeto2.IgnitionExitRamp) return false;
			if (objeto1.AutoGearbox_Corr_En != objeto2.AutoGearbox_Corr_En) return false;
			return true;

		}

		/// <summary>
		/// Mirrors ==: it returns true for the same reference, false for a null argument after the
		/// cast, and otherwise compares the same eleven properties.
		/// </summary>
		public override bool Equals(object obj) {
			if (ReferenceEquals(this, obj))
				return true;

			IdleFlagsType compare = (IdleFlagsType)obj;

			// If one is null, but not both, return false.
			if (((object)this == null) || ((object)compare == null)) {
				return false;
			}

			// The first three checks call Equals on the bool and enum values and the rest use !=.
			// Both compare by value, so mixing them changes nothing.
			if (!this.IdleEnabled.Equals(compare.IdleEnabled)) return false;
			if (!this.ActuatorType.Equals(compare.ActuatorType)) return false;
			if (!this.OpenTps_EN.Equals(compare.OpenTps_EN)) return false;
			if (this.ActuatorAutomatic != compare.ActuatorAutomatic) return false;
			if (this.StepMotorType != compare.StepMotorType) return false;
			if (this.IdleActuatorInvertOutput != compare.IdleActuatorInvertOutput) return false;
			if (this.Eletro1Correction_EN != compare.Eletro1Correction_EN) return false;
			if (this.Eletro2Correction_EN != compare.Eletro2Correction_EN) return false;
			if (this.ACCorrection_EN != compare.ACCorrection_EN) return false;
			if (this.IgnitionExitRamp != compare.IgnitionExitRamp) return false;
			if (this.AutoGearbox_Corr_En != compare.AutoGearbox_Corr_En) return false;
			return true;
		}

		public override int GetHashCode() {
			return base.GetHashCode();
		}
	}
}
