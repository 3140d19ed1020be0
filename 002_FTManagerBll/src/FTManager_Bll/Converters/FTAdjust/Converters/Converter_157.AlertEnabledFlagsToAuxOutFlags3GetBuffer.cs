/*
 * Turns sections of the tuning configuration in this.Ajuste.Config into ByteArray buffers, one
 * private method per section. Each method builds a fresh buffer and reads only its own section.
 * Most methods place boolean options and small enum values at fixed positions in a fixed-size
 * BitArray and hand it to BitMisc.FromReverseBitArray. InjLambdaSensorsFlags_GetBuffer instead
 * copies its bits with BitArray.CopyTo, and GearRamps_GetBuffer writes scaled Int16 pairs padded
 * to the table capacity. Enum values are first turned into a 32-bit BitArray and their low bits
 * copied most-significant first, so the number of indices read fixes each field's width. The
 * methods share no state and need no call order; the Set indices alone define the layout, so
 * changing one moves a field in the output.
 */
using System;
using FTManager_Bll.FTAdjust.Configuration.Alertas;
using FTManager_Bll.Util;
using System.Collections;
using FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
    public partial class Converter_157:IConverter
	{
		/// <summary>
		/// Packs sixteen alert on/off options, one bit each, at positions 0 to 15 in the order
		/// listed. Any higher positions allowed by AlertEnabledFlagsType.SIZE_BITS stay false. If
		/// SIZE_BITS were below 16, the later Set calls would throw ArgumentOutOfRangeException.
		/// </summary>
		private ByteArray AlertEnabledFlags_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			// Every bit starts false, so any position not set below is output as zero.
			BitArray baAlertEnabledFlags = new BitArray(AlertEnabledFlagsType.SIZE_BITS, false);
			baAlertEnabledFlags.Set(0, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessRPM);
			baAlertEnabledFlags.Set(1, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectionOpen);
			baAlertEnabledFlags.Set(2, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MinOilPressRPM);
			baAlertEnabledFlags.Set(3, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.ExcessMAP);
			baAlertEnabledFlags.Set(4, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighOilPress);
			baAlertEnabledFlags.Set(5, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowOilPress);
			baAlertEnabledFlags.Set(6, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.LowFuelPress);
			baAlertEnabledFlags.Set(7, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.HighEngineTemp);
			baAlertEnabledFlags.Set(8, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.DiferentialFuelPress);
			baAlertEnabledFlags.Set(9, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.InjectorsFail);
			baAlertEnabledFlags.Set(10, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_HI);
			baAlertEnabledFlags.Set(11, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.EGT_LO);
			baAlertEnabledFlags.Set(12, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.MF_Limit);
			baAlertEnabledFlags.Set(13, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelMaxPress);
			baAlertEnabledFlags.Set(14, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.FlexFuelSensor);
			baAlertEnabledFlags.Set(15, this.Ajuste.Config.AlertasFlags.AlertEnabledFlags.RPMReadError);
			// FromReverseBitArray decides how the bits map onto bytes; its result is appended as
			// one block, so the buffer holds exactly those bytes.
			byte[] raw = BitMisc.FromReverseBitArray(baAlertEnabledFlags);
			baRes.Add(raw);
			return baRes;
		}

		/// <summary>
		/// Encodes one three-bit action code per alert, in the same alert order as
		/// AlertEnabledFlags_GetBuffer. The first ten alerts fill positions 0 to 29 and the last
		/// six fill 32 to 49.
		/// </summary>
		private ByteArray AlertActionsFlags_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			BitArray baAlertActionsFlags = new BitArray(AlertActionsFlagsType.SIZE_BITS, false);
			// Convert.ToInt16 turns the enum into its number, and an enum value outside the Int16
			// range makes it throw OverflowException. The short is widened to int, so
			// BitArray(int[]) yields 32 bits with index 0 as the least significant bit.
			BitArray baExcessRPM = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessRPM)
			});
			// Bits are written most-significant first: ExcessRPM 5 (binary 101) sets positions 0,
			// 1, 2 to 1, 0, 1, and 6 (binary 110) sets them to 1, 1, 0. Only bits 0 to 2 are read,
			// so a value of 8 or more loses its higher bits and 8 encodes as 000.
			baAlertActionsFlags.Set(0, baExcessRPM[2]);
			baAlertActionsFlags.Set(1, baExcessRPM[1]);
			baAlertActionsFlags.Set(2, baExcessRPM[0]);
			BitArray baInjectionOpen = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectionOpen)
			});
			baAlertActionsFlags.Set(3, baInjectionOpen[2]);
			baAlertActionsFlags.Set(4, baInjectionOpen[1]);
			baAlertActionsFlags.Set(5, baInjectionOpen[0]);
			BitArray baMinOilPressRPM = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MinOilPressRPM)
			});
			baAlertActionsFlags.Set(6, baMinOilPressRPM[2]);
			baAlertActionsFlags.Set(7, baMinOilPressRPM[1]);
			baAlertActionsFlags.Set(8, baMinOilPressRPM[0]);
			BitArray baExcessMAP = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.ExcessMAP)
			});
			baAlertActionsFlags.Set(9, baExcessMAP[2]);
			baAlertActionsFlags.Set(10, baExcessMAP[1]);
			baAlertActionsFlags.Set(11, baExcessMAP[0]);
			BitArray baHighOilPress = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighOilPress)
			});
			baAlertActionsFlags.Set(12, baHighOilPress[2]);
			baAlertActionsFlags.Set(13, baHighOilPress[1]);
			baAlertActionsFlags.Set(14, baHighOilPress[0]);
			BitArray baLowOilPress = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowOilPress)
			});
			baAlertActionsFlags.Set(15, baLowOilPress[2]);
			baAlertActionsFlags.Set(16, baLowOilPress[1]);
			baAlertActionsFlags.Set(17, baLowOilPress[0]);
			BitArray baLowFuelPress = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.LowFuelPress)
			});
			baAlertActionsFlags.Set(18, baLowFuelPress[2]);
			baAlertActionsFlags.Set(19, baLowFuelPress[1]);
			baAlertActionsFlags.Set(20, baLowFuelPress[0]);
			BitArray baHighEngineTemp = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.HighEngineTemp)
			});
			baAlertActionsFlags.Set(21, baHighEngineTemp[2]);
			baAlertActionsFlags.Set(22, baHighEngineTemp[1]);
			baAlertActionsFlags.Set(23, baHighEngineTemp[0]);
			BitArray baDiferentialFuelPress = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.DiferentialFuelPress)
			});
			baAlertActionsFlags.Set(24, baDiferentialFuelPress[2]);
			baAlertActionsFlags.Set(25, baDiferentialFuelPress[1]);
			baAlertActionsFlags.Set(26, baDiferentialFuelPress[0]);
			BitArray baInjectorsFail = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.InjectorsFail)
			});
			baAlertActionsFlags.Set(27, baInjectorsFail[2]);
			baAlertActionsFlags.Set(28, baInjectorsFail[1]);
			baAlertActionsFlags.Set(29, baInjectorsFail[0]);
			BitArray baEGT_HI = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_HI)
			});
			// Positions 30 and 31 are never set and stay false, because EGT_HI starts at 32
			// instead of directly after InjectorsFail.
			baAlertActionsFlags.Set(32, baEGT_HI[2]);
			baAlertActionsFlags.Set(33, baEGT_HI[1]);
			baAlertActionsFlags.Set(34, baEGT_HI[0]);
			BitArray baEGT_LO = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.EGT_LO)
			});
			baAlertActionsFlags.Set(35, baEGT_LO[2]);
			baAlertActionsFlags.Set(36, baEGT_LO[1]);
			baAlertActionsFlags.Set(37, baEGT_LO[0]);
			BitArray baMRLimit = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.MF_Limit)
			});
			baAlertActionsFlags.Set(38, baMRLimit[2]);
			baAlertActionsFlags.Set(39, baMRLimit[1]);
			baAlertActionsFlags.Set(40, baMRLimit[0]);
			BitArray baFlexFuelMaxPress = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelMaxPress)
			});
			baAlertActionsFlags.Set(41, baFlexFuelMaxPress[2]);
			baAlertActionsFlags.Set(42, baFlexFuelMaxPress[1]);
			baAlertActionsFlags.Set(43, baFlexFuelMaxPress[0]);
			BitArray baFlexFuelSensor = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.FlexFuelSensor)
			});
			baAlertActionsFlags.Set(44, baFlexFuelSensor[2]);
			baAlertActionsFlags.Set(45, baFlexFuelSensor[1]);
			baAlertActionsFlags.Set(46, baFlexFuelSensor[0]);
			BitArray baRPMReadError = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AlertasFlags.AlertActionsFlags.RPMReadError)
			});
			// RPMReadError ends at position 49, the highest index used.
			// AlertActionsFlagsType.SIZE_BITS must therefore be at least 50, or this Set throws
			// ArgumentOutOfRangeException.
			baAlertActionsFlags.Set(47, baRPMReadError[2]);
			baAlertActionsFlags.Set(48, baRPMReadError[1]);
			baAlertActionsFlags.Set(49, baRPMReadError[0]);
			byte[] raw = BitMisc.FromReverseBitArray(baAlertActionsFlags);
			baRes.Add(raw);
			return baRes;
		}

		/// <summary>
		/// Packs wheel and traction options into 16 bits; positions 6, 7, 14 and 15 are never set
		/// and stay zero.
		/// </summary>
		private ByteArray WheelFlags_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			BitArray baWheelFlags = new BitArray(16, false);
			// This bit, the next one and position 5 are 1 only when the tyre type equals
			// WheelTireTypeEnum.Slick; every other member encodes as 0.
			baWheelFlags.Set(0, this.Ajuste.Config.WheelFlags.FrontWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
			baWheelFlags.Set(1, this.Ajuste.Config.WheelFlags.RearWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
			BitArray baFrontRearType = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WheelFlags.TractionType)
			});
			// TractionType takes two bits, with the high bit at 2 and the low bit at 3. A value of
			// 2 gives 1, 0, and a value of 4 or more keeps only its low two bits.
			baWheelFlags.Set(2, baFrontRearType[1]);
			baWheelFlags.Set(3, baFrontRearType[0]);
			baWheelFlags.Set(4, this.Ajuste.Config.WheelFlags.DriveshaftCalcSpeed_EN);
			baWheelFlags.Set(5, this.Ajuste.Config.WheelFlags.DriveshaftWheelType == WheelFlagsType.WheelTireTypeEnum.Slick);
			BitArray baFrontDataSource = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WheelFlags.FrontDataSource)
			});
			// FrontDataSource and RearDataSource each take three bits, most-significant first, at
			// 8 to 10 and 11 to 13. For example, RearDataSource 3 (binary 011) sets positions 11,
			// 12, 13 to 0, 1, 1.
			baWheelFlags.Set(8, baFrontDataSource[2]);
			baWheelFlags.Set(9, baFrontDataSource[1]);
			baWheelFlags.Set(10, baFrontDataSource[0]);
			BitArray baRearDataSource = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WheelFlags.RearDataSource)
			});
			baWheelFlags.Set(11, baRearDataSource[2]);
			baWheelFlags.Set(12, baRearDataSource[1]);
			baWheelFlags.Set(13, baRearDataSource[0]);
			byte[] raw = BitMisc.FromReverseBitArray(baWheelFlags);
			baRes.Add(raw);
			return baRes;
		}

		/// <summary>
		/// Writes two Int16 values per gear ramp entry: Atraso multiplied by 10, then Tempo
		/// multiplied by 100. Entries follow the order in which the table's Keys enumerate.
		/// Default-constructed items then fill the rest up to GEARRAMPTABLECAPACITY, so a table
		/// holding no more than that capacity always yields exactly that many pairs.
		/// </summary>
		private ByteArray GearRamps_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			// Reused by both loops; it only ever holds the item currently being written.
			FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem rampItemBase = null;
			foreach (int rampItemKey in this.Ajuste.Config.GearRamps.Table.Keys)
			{
				rampItemBase = this.Ajuste.Config.GearRamps.Table[rampItemKey];
				// Convert.ToInt16(double) rounds to the nearest integer with ties to even. Atraso
				// 0.25 gives 2.5 and becomes 2, while Atraso 0.75 gives 7.5 and becomes 8. It
				// throws OverflowException outside the Int16 range, so a Tempo of 328 (32800)
				// throws.
				baRes.Add(Convert.ToInt16(rampItemBase.Atraso * 10.0));
				baRes.Add(Convert.ToInt16(rampItemBase.Tempo * 100.0));
			}
			// When Count equals or exceeds the capacity, the bound is zero or negative and no
			// padding is added. If the table holds three entries fewer than GEARRAMPTABLECAPACITY,
			// three padding pairs follow the real entries.
			for (int j = 0; j < FTManager_Bll.FTAdjust.Configuration.Gear.GearRampTable.GEARRAMPTABLECAPACITY - this.Ajuste.Config.GearRamps.Table.Count; j++)
			{
				// A fresh item is created for each padding pair. Padding therefore carries
				// whatever Atraso and Tempo the parameterless constructor leaves, scaled like the
				// real entries.
				rampItemBase = new FTManager_Bll.FTAdjust.Configuration.Gear.GearRampItem();
				baRes.Add(Convert.ToInt16(rampItemBase.Atraso * 10.0));
				baRes.Add(Convert.ToInt16(rampItemBase.Tempo * 100.0));
			}
			return baRes;
		}

		/// <summary>
		/// Packs the ProNitro options into 16 bits: Enabled at 0, the two-bit StartMode at 1 and 2,
		/// and the output-mode bit at 3. Bits 4 to 15 stay zero.
		/// </summary>
		private ByteArray ProNitroFlags_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			BitArray baProNitroFlags = new BitArray(16, false);
			baProNitroFlags.Set(0, this.Ajuste.Config.ProNitroFlags.Enabled);
			BitArray baStartMode = new BitArray(
				new int[]
				{
					Convert.ToInt16(
						this.Ajuste.Config.ProNitroFlags.StartMode)
				});
			// High bit first: StartMode 1 sets only position 2, StartMode 2 sets only position 1,
			// and StartMode 3 sets both.
			baProNitroFlags.Set(1, baStartMode[1]);
			baProNitroFlags.Set(
				2, baStartMode[0]);
			// This bit is 1 only when OutputMode equals ProNitroOutputModeEnum.Invertida; any
			// other mode encodes as 0.
			baProNitroFlags.Set(3, this.Ajuste.Config.ProNitroFlags.OutputMode == ProNitroFlagsType.ProNitroOutputModeEnum.Invertida);
			byte[] raw = BitMisc.FromReverseBitArray(baProNitroFlags);
			baRes.Add(raw);
			return baRes;
		}

		/// <summary>
		/// Fills all 64 positions of the second auxiliary-output block, leaving no spare bits. The
		/// two-bit enum fields are written high bit first. AuxLambdaType and
		/// GearController_StGage_Shifter_Type are the three-bit fields and start from their bit 2.
		/// </summary>
		private ByteArray AuxOutFlags2_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			// Unlike the alert methods, the width here is the literal 64 rather than a SIZE_BITS
			// constant.
			BitArray baAuxOutFlags2 = new BitArray(64, false);
			baAuxOutFlags2.Set(0, this.Ajuste.Config.AuxOutFlags2.AuxLambdaEnabled);
			BitArray baAuxLambdaType = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.AuxLambdaType)
			});
			// AuxLambdaType 4 (binary 100) sets position 1 and clears 2 and 3; only the low three
			// bits are read.
			baAuxOutFlags2.Set(1, baAuxLambdaType[2]);
			baAuxOutFlags2.Set(2, baAuxLambdaType[1]);
			baAuxOutFlags2.Set(3, baAuxLambdaType[0]);
			baAuxOutFlags2.Set(4, this.Ajuste.Config.AuxOutFlags2.GearRPMDropTimeOut_EN);
			baAuxOutFlags2.Set(5, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_EN);
			BitArray baTimeBasedOutputActivationMode = new BitArray(
				new int[]
				{
					Convert.ToInt16(
						this.Ajuste.Config.AuxOutFlags2.TimeBasedOutputActivationMode)
				});
			baAuxOutFlags2.Set(6, baTimeBasedOutputActivationMode[1]);
			baAuxOutFlags2.Set(
				7, baTimeBasedOutputActivationMode[0]);
			baAuxOutFlags2.Set(8, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_RPM_EN);
			baAuxOutFlags2.Set(9, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_TPS_EN);
			baAuxOutFlags2.Set(10, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_DriveShaft_EN);
			baAuxOutFlags2.Set(11, this.Ajuste.Config.AuxOutFlags2.TimeBasedOutput_Speed_EN);
			BitArray baMAPBasedOut_Mode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.MapOutputMode)
			});
			// MapOutputMode 1 sets only position 13 and MapOutputMode 2 sets only position 12;
			// higher values keep only their low two bits.
			baAuxOutFlags2.Set(12, baMAPBasedOut_Mode[1]);
			baAuxOutFlags2.Set(13, baMAPBasedOut_Mode[0]);
			baAuxOutFlags2.Set(14, this.Ajuste.Config.AuxOutFlags2.MapOutput_RPM_EN);
			baAuxOutFlags2.Set(15, this.Ajuste.Config.AuxOutFlags2.MapOutput_TPS_EN);
			baAuxOutFlags2.Set(16, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_EN);
			baAuxOutFlags2.Set(17, this.Ajuste.Config.AuxOutFlags2.GearChangeEnrich_UseTPS);
			BitArray baNitroSwitchMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.NitroSwitchMode)
			});
			baAuxOutFlags2.Set(18, baNitroSwitchMode[1]);
			baAuxOutFlags2.Set(
				19, baNitroSwitchMode[0]);
			baAuxOutFlags2.Set(20, this.Ajuste.Config.AuxOutFlags2.GearChangeMinTime_EN);
			baAuxOutFlags2.Set(21, this.Ajuste.Config.AuxOutFlags2.MapOutputInverted);
			baAuxOutFlags2.Set(22, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_EN);
			baAuxOutFlags2.Set(23, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_InvertOutputs);
			baAuxOutFlags2.Set(24, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_Height_EN);
			baAuxOutFlags2.Set(25, this.Ajuste.Config.AuxOutFlags2.Wheelie_RetardStage_YawRate_EN);
			baAuxOutFlags2.Set(26, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_EN);
			baAuxOutFlags2.Set(27, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_InvertOutputs);
			baAuxOutFlags2.Set(28, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_Height_EN);
			baAuxOutFlags2.Set(29, this.Ajuste.Config.AuxOutFlags2.Wheelie_CutStage_YawRate_EN);
			BitArray baWheelieMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.Wheelie_Stages_Mode)
			});
			baAuxOutFlags2.Set(30, baWheelieMode[1]);
			baAuxOutFlags2.Set(31, baWheelieMode[0]);
			BitArray baLambdaClosedLoopOnCutMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopOnCutMode)
			});
			baAuxOutFlags2.Set(32, baLambdaClosedLoopOnCutMode[1]);
			baAuxOutFlags2.Set(33, baLambdaClosedLoopOnCutMode[0]);
			baAuxOutFlags2.Set(34, this.Ajuste.Config.AuxOutFlags2.LambdaClosedLoopAvrProtec_EN);
			BitArray baBurnoutSwitchMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.BurnoutSwitchMode)
			});
			baAuxOutFlags2.Set(35, baBurnoutSwitchMode[1]);
			baAuxOutFlags2.Set(36, baBurnoutSwitchMode[0]);
			BitArray baInj_BankA_FuelFlow_DecQtty = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.Inj_BankA_FuelFlow_DecQtty)
			});
			baAuxOutFlags2.Set(37, baInj_BankA_FuelFlow_DecQtty[1]);
			baAuxOutFlags2.Set(38, baInj_BankA_FuelFlow_DecQtty[0]);
			BitArray baInj_BankB_FuelFlow_DecQtty = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.Inj_BankB_FuelFlow_DecQtty)
			});
			baAuxOutFlags2.Set(39, baInj_BankB_FuelFlow_DecQtty[1]);
			baAuxOutFlags2.Set(40, baInj_BankB_FuelFlow_DecQtty[0]);
			BitArray baGearChangeOut_Mode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.GearChangeOut_Mode)
			});
			baAuxOutFlags2.Set(41, baGearChangeOut_Mode[1]);
			baAuxOutFlags2.Set(42, baGearChangeOut_Mode[0]);
			baAuxOutFlags2.Set(43, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_PwrRed_En);
			BitArray baGearChangeOut_ResetSource = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetSource)
			});
			baAuxOutFlags2.Set(44, baGearChangeOut_ResetSource[1]);
			baAuxOutFlags2.Set(45, baGearChangeOut_ResetSource[0]);
			baAuxOutFlags2.Set(46, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_ResetBtnAct_12V);
			baAuxOutFlags2.Set(47, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_UpShiftBtnAct_12V);
			BitArray baGearChangeOut_MultiOutMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.GearChangeOut_MultiOutMode)
			});
			baAuxOutFlags2.Set(48, baGearChangeOut_MultiOutMode[1]);
			baAuxOutFlags2.Set(49, baGearChangeOut_MultiOutMode[0]);
			// Position 50 is 1 only for GearChangeOutDurationModeEnum.KeepActive; every other
			// duration mode encodes as 0.
			baAuxOutFlags2.Set(50, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_DurationMode == AuxOutFlags2Type.GearChangeOutDurationModeEnum.KeepActive);
			baAuxOutFlags2.Set(51, this.Ajuste.Config.AuxOutFlags2.GearChangeOut_OutSignal_12V);
			baAuxOutFlags2.Set(52, this.Ajuste.Config.AuxOutFlags2.GearController_EN);
			baAuxOutFlags2.Set(53, this.Ajuste.Config.AuxOutFlags2.GearController_MinTPS_EN);
			BitArray baGearController_StGage_Shifter_Type = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Type)
			});
			// A three-bit field sits between single flags at 54 to 56. A value needing more than
			// three bits silently loses its upper bits instead of spilling into 57.
			baAuxOutFlags2.Set(54, baGearController_StGage_Shifter_Type[2]);
			baAuxOutFlags2.Set(55, baGearController_StGage_Shifter_Type[1]);
			baAuxOutFlags2.Set(56, baGearController_StGage_Shifter_Type[0]);
			baAuxOutFlags2.Set(57, this.Ajuste.Config.AuxOutFlags2.GearController_StGage_Shifter_Inv);
			baAuxOutFlags2.Set(58, this.Ajuste.Config.AuxOutFlags2.TwoStep_Button_InvertInput);
			baAuxOutFlags2.Set(59, this.Ajuste.Config.AuxOutFlags2.TwoStep_ClutchBtn_InvertInput);
			baAuxOutFlags2.Set(60, this.Ajuste.Config.AuxOutFlags2.TwoStep_LineLock_InvertOutput);
			baAuxOutFlags2.Set(61, this.Ajuste.Config.AuxOutFlags2.TwoStep_Launch_Delay_EN);
			baAuxOutFlags2.Set(62, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_En);
			baAuxOutFlags2.Set(63, this.Ajuste.Config.AuxOutFlags2.TransbreakPulse_InvertInput);
			byte[] raw = BitMisc.FromReverseBitArray(baAuxOutFlags2);
			baRes.Add(raw);
			return baRes;
		}

		/// <summary>
		/// Sets one bit per cylinder lambda option at 0 to 15, then the left bank, right bank and
		/// exhaust options at 16 to 18. Positions 19 to 31 stay false.
		/// </summary>
		private ByteArray InjLambdaSensorsFlags_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			BitArray baInjLambdaFlags = new BitArray(32, false);
			baInjLambdaFlags.Set(0, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil1);
			baInjLambdaFlags.Set(1, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil2);
			baInjLambdaFlags.Set(2, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil3);
			baInjLambdaFlags.Set(3, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil4);
			baInjLambdaFlags.Set(4, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil5);
			baInjLambdaFlags.Set(5, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil6);
			baInjLambdaFlags.Set(6, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil7);
			baInjLambdaFlags.Set(7, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil8);
			baInjLambdaFlags.Set(8, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil9);
			baInjLambdaFlags.Set(9, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil10);
			baInjLambdaFlags.Set(10, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil11);
			baInjLambdaFlags.Set(11, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil12);
			baInjLambdaFlags.Set(12, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil13);
			baInjLambdaFlags.Set(13, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil14);
			baInjLambdaFlags.Set(14, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil15);
			baInjLambdaFlags.Set(15, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Cil16);
			baInjLambdaFlags.Set(16, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Left_Bank);
			baInjLambdaFlags.Set(17, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Right_Bank);
			baInjLambdaFlags.Set(18, this.Ajuste.Config.InjLambdaSensorsFlags.Inj_Lambda_O2_Exhaust);
			// Count is 32, so the array is 4 bytes. Unlike the other methods this uses CopyTo,
			// which puts bit index i into bit i % 8 of byte i / 8, least significant first.
			// Inj_Lambda_O2_Cil9 therefore lands in bit 0 of the second byte, and the exhaust
			// option in bit 2 of the third byte.
			byte[] raw = new byte[baInjLambdaFlags.Count / 8];
			baInjLambdaFlags.CopyTo(raw, 0);
			baRes.Add(raw);
			return baRes;
		}

		/// <summary>
		/// Packs the wastegate options into 32 bits. Positions 16 to 19 and 29 to 31 are never set
		/// and stay zero.
		/// </summary>
		private ByteArray WstgtFlags_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			BitArray baWastegateFlags1 = new BitArray(32, false);
			baWastegateFlags1.Set(0, this.Ajuste.Config.WstgtFlags.Enabled);
			BitArray baMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WstgtFlags.Mode)
			});
			// Mode takes three bits, most significant at position 1: Mode 3 (binary 011) leaves
			// position 1 clear and sets 2 and 3.
			baWastegateFlags1.Set(1, baMode[2]);
			baWastegateFlags1.Set(2, baMode[1]);
			baWastegateFlags1.Set(3, baMode[0]);
			baWastegateFlags1.Set(4, this.Ajuste.Config.WstgtFlags.MinTPS_En);
			baWastegateFlags1.Set(5, this.Ajuste.Config.WstgtFlags.MinMAP_En);
			baWastegateFlags1.Set(6, this.Ajuste.Config.WstgtFlags.BoostPlus_En);
			baWastegateFlags1.Set(7, this.Ajuste.Config.WstgtFlags.BoostPlus_BtnAct_12V);
			baWastegateFlags1.Set(8, this.Ajuste.Config.WstgtFlags.InvertOutputs);
			baWastegateFlags1.Set(9, this.Ajuste.Config.WstgtFlags.ProgressiveOut_En);
			BitArray baSystemPressure = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WstgtFlags.SystemPressure)
			});
			// SystemPressure, ValveType and ValveSpeed each take two bits, high bit first, at
			// 10–11, 12–13 and 14–15.
			baWastegateFlags1.Set(10, baSystemPressure[1]);
			baWastegateFlags1.Set(
				11, baSystemPressure[0]);
			BitArray baValveType = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WstgtFlags.ValveType)
			});
			baWastegateFlags1.Set(12, baValveType[1]);
			baWastegateFlags1.Set(
				13, baValveType[0]);
			BitArray baValveSpeed = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WstgtFlags.ValveSpeed)
			});
			baWastegateFlags1.Set(14, baValveSpeed[1]);
			baWastegateFlags1.Set(
				15, baValveSpeed[0]);
			// Position 20 is 1 only when ControlType equals ControlTypeEnum.PID; every other
			// control type encodes as 0.
			baWastegateFlags1.Set(20, this.Ajuste.Config.WstgtFlags.ControlType == WstgtFlagsType.ControlTypeEnum.PID);
			baWastegateFlags1.Set(21, this.Ajuste.Config.WstgtFlags.Max_MapPressure_En);
			baWastegateFlags1.Set(22, this.Ajuste.Config.WstgtFlags.Max_MapPressure_TwoStep_En);
			BitArray baControlReaction = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.WstgtFlags.ControlReaction)
			});
			// ControlReaction takes six bits, the widest field here, with its most significant bit
			// at 23. A value of 10 (binary 001010) sets 25 and 27 and clears the rest of 23 to 28.
			// Values of 64 or more keep only their low six bits.
			baWastegateFlags1.Set(23, baControlReaction[5]);
			baWastegateFlags1.Set(24, baControlReaction[4]);
			baWastegateFlags1.Set(25, baControlReaction[3]);
			baWastegateFlags1.Set(26, baControlReaction[2]);
			baWastegateFlags1.Set(27, baControlReaction[1]);
			baWastegateFlags1.Set(28, baControlReaction[0]);
			byte[] raw = BitMisc.FromReverseBitArray(baWastegateFlags1);
			baRes.Add(raw);
			return baRes;
		}

		/// <summary>
		/// Fills all 64 positions of the third auxiliary-output block with no gaps.
		/// GearController_SensorType is the only three-bit field. Wheelie_CutStages_Mode,
		/// DiffCtrl_BtnMode, DiffCtrl_HBridgeMode, TwoStep_CANSource, Adjust_Changer_Mode and
		/// PitLimit_SwitchMode each take two bits, high bit first.
		/// </summary>
		private ByteArray AuxOutFlags3_GetBuffer()
		{
			ByteArray baRes = new ByteArray();
			BitArray baAuxOutFlags3 = new BitArray(64, false);
			baAuxOutFlags3.Set(0, this.Ajuste.Config.AuxOutFlags3.TransbreakPulse_InvertOutput);
			baAuxOutFlags3.Set(1, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertOutput);
			baAuxOutFlags3.Set(2, this.Ajuste.Config.AuxOutFlags3.Burnout_InvertInput);
			baAuxOutFlags3.Set(3, this.Ajuste.Config.AuxOutFlags3.GearController_Ignition_En);
			BitArray baGearController_SensorType = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags3.GearController_SensorType)
			});
			// For example, GearController_SensorType 2 (binary 010) sets only position 5 and
			// clears 4 and 6.
			baAuxOutFlags3.Set(4, baGearController_SensorType[2]);
			baAuxOutFlags3.Set(5, baGearController_SensorType[1]);
			baAuxOutFlags3.Set(6, baGearController_SensorType[0]);
			baAuxOutFlags3.Set(7, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Enabled);
			baAuxOutFlags3.Set(8, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_On);
			baAuxOutFlags3.Set(9, this.Ajuste.Config.AuxOutFlags3.StarterBtn_Dash_Switch_On);
			baAuxOutFlags3.Set(10, this.Ajuste.Config.AuxOutFlags3.StarterBtn_External_Switch_Inv);
			baAuxOutFlags3.Set(11, this.Ajuste.Config.AuxOutFlags3.StarterBtn_InvertOutput);
			baAuxOutFlags3.Set(12, this.Ajuste.Config.AuxOutFlags3.LambdaClosedLoop_EngTemp_EN);
			baAuxOutFlags3.Set(13, this.Ajuste.Config.AuxOutFlags3.GenPWMOut_MAPMin_En);
			baAuxOutFlags3.Set(14, this.Ajuste.Config.AuxOutFlags3.ComVar_InvertOutput);
			BitArray baWheelie_CutStages_Mode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags3.Wheelie_CutStages_Mode)
			});
			baAuxOutFlags3.Set(15, baWheelie_CutStages_Mode[1]);
			baAuxOutFlags3.Set(16, baWheelie_CutStages_Mode[0]);
			baAuxOutFlags3.Set(17, this.Ajuste.Config.AuxOutFlags3.FuelPump_En);
			baAuxOutFlags3.Set(18, this.Ajuste.Config.AuxOutFlags3.FuelPump_InvertOuput);
			baAuxOutFlags3.Set(19, this.Ajuste.Config.AuxOutFlags3.AuxPump_En);
			baAuxOutFlags3.Set(20, this.Ajuste.Config.AuxOutFlags3.AuxPump_InvertOuput);
			baAuxOutFlags3.Set(21, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_En);
			baAuxOutFlags3.Set(22, this.Ajuste.Config.AuxOutFlags3.RPMBasedOut_InvertOuput);
			baAuxOutFlags3.Set(23, this.Ajuste.Config.AuxOutFlags3.Eletro1_EN);
			baAuxOutFlags3.Set(24, this.Ajuste.Config.AuxOutFlags3.Eletro2_EN);
			baAuxOutFlags3.Set(25, this.Ajuste.Config.AuxOutFlags3.DiffCtrl_EN);
			BitArray baDiffCtrl_BtnMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags3.DiffCtrl_BtnMode)
			});
			baAuxOutFlags3.Set(26, baDiffCtrl_BtnMode[1]);
			baAuxOutFlags3.Set(27, baDiffCtrl_BtnMode[0]);
			BitArray baDiffCtrl_HBridgeMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags3.DiffCtrl_HBridgeMode)
			});
			baAuxOutFlags3.Set(28, baDiffCtrl_HBridgeMode[1]);
			baAuxOutFlags3.Set(29, baDiffCtrl_HBridgeMode[0]);
			baAuxOutFlags3.Set(30, this.Ajuste.Config.AuxOutFlags3.LineLock_EN);
			baAuxOutFlags3.Set(31, this.Ajuste.Config.AuxOutFlags3.LineLock_Burnout);
			baAuxOutFlags3.Set(32, this.Ajuste.Config.AuxOutFlags3.LineLock_TwoStep);
			baAuxOutFlags3.Set(33, this.Ajuste.Config.AuxOutFlags3.LineLock_ThreeStep);
			baAuxOutFlags3.Set(34, this.Ajuste.Config.AuxOutFlags3.LineLock_PressCtrl_EN);
			BitArray baTwoStep_CANSource = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags3.TwoStep_CANSource)
			});
			baAuxOutFlags3.Set(35, baTwoStep_CANSource[1]);
			baAuxOutFlags3.Set(36, baTwoStep_CANSource[0]);
			baAuxOutFlags3.Set(37, this.Ajuste.Config.AuxOutFlags3.AC_EN);
			baAuxOutFlags3.Set(38, this.Ajuste.Config.AuxOutFlags3.AC_InvertOutput);
			baAuxOutFlags3.Set(39, this.Ajuste.Config.AuxOutFlags3.ThreeStep_InvertInput);
			baAuxOutFlags3.Set(40, this.Ajuste.Config.AuxOutFlags3.ProNitro_InvertInput);
			baAuxOutFlags3.Set(41, this.Ajuste.Config.AuxOutFlags3.Nitro_InvertInput);
			baAuxOutFlags3.Set(42, this.Ajuste.Config.AuxOutFlags3.ProgOut_InvertInput);
			baAuxOutFlags3.Set(43, this.Ajuste.Config.AuxOutFlags3.AC_InvertInput);
			baAuxOutFlags3.Set(44, this.Ajuste.Config.AuxOutFlags3.ThreeStep_RollStart_En);
			baAuxOutFlags3.Set(45, this.Ajuste.Config.AuxOutFlags3.MaxThrottlePos_En);
			BitArray baAdjust_Changer_Mode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Mode)
			});
			baAuxOutFlags3.Set(46, baAdjust_Changer_Mode[1]);
			baAuxOutFlags3.Set(47, baAdjust_Changer_Mode[0]);
			baAuxOutFlags3.Set(48, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_BtnA_Inv);
			baAuxOutFlags3.Set(49, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn1_Inv);
			baAuxOutFlags3.Set(50, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn2_Inv);
			baAuxOutFlags3.Set(51, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn3_Inv);
			baAuxOutFlags3.Set(52, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn4_Inv);
			baAuxOutFlags3.Set(53, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_Btn5_Inv);
			baAuxOutFlags3.Set(54, this.Ajuste.Config.AuxOutFlags3.Adjust_Changer_En);
			baAuxOutFlags3.Set(55, this.Ajuste.Config.AuxOutFlags3.PitLimit_En);
			BitArray baPitLimit_SwitchMode = new BitArray(new int[]
			{
				Convert.ToInt16(
					this.Ajuste.Config.AuxOutFlags3.PitLimit_SwitchMode)
			});
			baAuxOutFlags3.Set(56, baPitLimit_SwitchMode[1]);
			baAuxOutFlags3.Set(57, baPitLimit_SwitchMode[0]);
			baAuxOutFlags3.Set(58, this.Ajuste.Config.AuxOutFlags3.PitLimit_InvertInput);
			baAuxOutFlags3.Set(59, this.Ajuste.Config.AuxOutFlags3.MAP_DigFilter_En);
			baAuxOutFlags3.Set(60, this.Ajuste.Config.AuxOutFlags3.TimeBasedOut_InvertOutput);
			baAuxOutFlags3.Set(61, this.Ajuste.Config.AuxOutFlags3.Transbreak_Timeout_En);
			baAuxOutFlags3.Set(62, this.Ajuste.Config.AuxOutFlags3.Transbreak_AddStaging_En);
			// Position 63 is the last index of the 64-bit array. Adding another flag needs a
			// larger BitArray, because Set(64) would throw ArgumentOutOfRangeException.
			baAuxOutFlags3.Set(63, this.Ajuste.Config.AuxOutFlags3.Eletro1_InvertOutput);
			byte[] raw = BitMisc.FromReverseBitArray(baAuxOutFlags3);
			baRes.Add(raw);
			return baRes;
		}
	}
}
