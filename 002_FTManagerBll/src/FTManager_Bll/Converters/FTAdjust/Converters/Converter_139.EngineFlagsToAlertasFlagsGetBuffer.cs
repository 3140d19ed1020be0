/*
 * Encodes sections of Ajuste.Config into byte buffers, one private method per section, each
 * returning a new ByteArray. Flag sections are packed into a fixed-length BitArray: booleans are
 * copied directly, two-state choices are compared against one enum member, and multi-bit enum
 * fields are written with their most significant bit first. Each filled array then goes through
 * BitMisc.FromReverseBitArray before being appended. Tables are written as UInt16 words per entry
 * and padded to their capacity by repeating the last entry. The alert section appends two other
 * flag buffers and then scaled Int16 thresholds, and the order of the Add calls fixes the layout.
 */
using System;
using System.Collections;
using System.Xml.Serialization;

using FTManager_Bll.FTAdjust;
using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using FlagsType = FTManager_Bll.FTAdjust.Configuration.FlagsType;

namespace FTManager_Bll.Converters.FTAdjust.Converters
{
	public partial class Converter_139 : IConverter
	{

		#region Propriedades

		#endregion

		/// <summary>
		/// Packs the engine configuration into a 64-bit array. Positions 0–59 are assigned and
		/// 60–63 stay false from the constructor. A two-state option is false only for the enum
		/// member tested, so a piston engine clears bit 0 and any other engine type sets it.
		/// </summary>
		private ByteArray EngineFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			BitArray tempBits = new BitArray(64, false);

			// Byte 0
			if (Ajuste.Config.EngineFlags.EngineType == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.EngineTypeEnum.Pistao)
				tempBits.Set(0, false);
			else
				tempBits.Set(0, true);
			if (Ajuste.Config.EngineFlags.MainMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.MainMapEnum.TPS)
				tempBits.Set(1, false);
			else
				tempBits.Set(1, true);
			if (Ajuste.Config.EngineFlags.TpsIdleMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.TpsIdleMapEnum.Enabled)
				tempBits.Set(2, false);
			else
				tempBits.Set(2, true);
			if (Ajuste.Config.EngineFlags.FastMap == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.FastMapEnum.TPS)
				tempBits.Set(3, false);
			else
				tempBits.Set(3, true);

			// The enum goes through Convert.ToInt16 and is widened into a single int, so _a[0] is
			// the value's least significant bit. Only bits 1 and 0 are copied, highest first.
			// WheelSensor 2 (binary 10) sets bit 4 and clears bit 5, and any higher bits of the
			// value are not encoded.
			System.Collections.BitArray _a = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.WheelSensor) });
			tempBits.Set(4, _a[1]); // Wheel Sensor b1
			tempBits.Set(5, _a[0]); // Wheel Sensor b0
			if (Ajuste.Config.EngineFlags.WheelSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WheelSensorEdgeEnum.Subida)
				tempBits.Set(6, false);
			else
				tempBits.Set(6, true);

			// This is a three-bit field in the same high-first order, so CamSensor 5 (binary 101)
			// gives positions 7, 8 and 9 as true, false, true.
			System.Collections.BitArray _b = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.CamSensor) });
			tempBits.Set(7, _b[2]); // Cam Sensor b2
			tempBits.Set(8, _b[1]); // Cam Sensor b1
			tempBits.Set(9, _b[0]); // Cam Sensor b0
			if (Ajuste.Config.EngineFlags.CamSensorEdge == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CamSensorEdgeEnum.Subida)
				tempBits.Set(10, false);
			else
				tempBits.Set(10, true);
			// Boolean settings are copied into their positions unchanged.
			tempBits.Set(11, Ajuste.Config.EngineFlags.Ignition_Enabled);

			if (Ajuste.Config.EngineFlags.WastedSpark == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.WastedSparkEnum.Normal)
				tempBits.Set(12, false);
			else
				tempBits.Set(12, true);

			if (Ajuste.Config.EngineFlags.Coil == FTManager_Bll.FTAdjust.Configuration.Engine.EngineFlagsType.CoilEnum.Single)
				tempBits.Set(13, false);
			else
				tempBits.Set(13, true);

			tempBits.Set(14, Ajuste.Config.EngineFlags.Distributor);

			// The ignition output edge takes positions 15–17 with the same three-bit, high-first
			// pattern, so value 4 (binary 100) sets only position 15.
			System.Collections.BitArray _c = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.IgnOutputEdge) });
			tempBits.Set(15, _c[2]); // Ignition output edge b2
			tempBits.Set(16, _c[1]); // Ignition output edge b1
			tempBits.Set(17, _c[0]); // Ignition output edge b0
			tempBits.Set(18, Ajuste.Config.EngineFlags.RpmLoad_Enabled);

			tempBits.Set(19, true); // Must be true always
			tempBits.Set(20, Ajuste.Config.EngineFlags.BankA_Enabled);

			// The two bank modes each use three bits, at 21–23 and 25–27. Each is preceded by its
			// bank's enable bit at 20 or 24.
			System.Collections.BitArray _d = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankA_Mode) });
			tempBits.Set(21, _d[2]); // Bank A edge b2
			tempBits.Set(22, _d[1]); // Bank A edge b1
			tempBits.Set(23, _d[0]); // Bank A edge b0

			tempBits.Set(24, Ajuste.Config.EngineFlags.BankB_Enabled);

			System.Collections.BitArray _e = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.EngineFlags.BankB_Mode) });
			tempBits.Set(25, _e[2]); // Bank B edge b2
			tempBits.Set(26, _e[1]); // Bank B edge b1
			tempBits.Set(27, _e[0]); // Bank B edge b0

			// Here the value goes through Convert.ToByte, which throws OverflowException outside
			// 0–255. _f[1], the value's bit 1, goes to position 28 and bit 0 goes to 29, the same
			// high-first order as the other fields.
			System.Collections.BitArray _f = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.AngleMode) });
			tempBits.Set(28, _f[1]); // Angle mode b0
			tempBits.Set(29, _f[0]); // Angle mode b1
									 // Start up injection
			tempBits.Set(30, false);

			// Start up ignition
			tempBits.Set(31, false);
			// Start up A enabled
			tempBits.Set(32, Ajuste.Config.EngineFlags.StartUpA);
			// Start up B enabled
			tempBits.Set(33, Ajuste.Config.EngineFlags.StartUpB);
			// Use first pulse for A cycle
			tempBits.Set(34, Ajuste.Config.EngineFlags.FirstPulseA);
			// Use first pulse for B cycle
			tempBits.Set(35, Ajuste.Config.EngineFlags.FirstPulseB);

			// The wheel/cam condition mode keeps only its two low bits. Value 3 sets both 36 and
			// 37, and value 2 sets only 36.
			System.Collections.BitArray _g = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelCamSensorCondMode) });
			tempBits.Set(36, _g[1]); // WheelCam condition mode b0
			tempBits.Set(37, _g[0]); // WheelCam condition mode b1
			tempBits.Set(38, Ajuste.Config.EngineFlags.InjCylTrim_HiMap_Enabled);

			// WheelType fills three positions, so 6 (binary 110) gives 39 true, 40 true and 41
			// false.
			System.Collections.BitArray _h = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.WheelType) });
			tempBits.Set(39, _h[2]); // WheelType b0
			tempBits.Set(40, _h[1]); // WheelType b1
			tempBits.Set(41, _h[0]); // WheelType b2
			tempBits.Set(42, Ajuste.Config.EngineFlags.HardCut_Enabled);

			// HardCutMode uses two bits at 43–44, placed between the hard-cut enable bit (42) and
			// the cut-off enable bit (45).
			System.Collections.BitArray _i = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.HardCutMode) });
			tempBits.Set(43, _i[1]); // HardCut b0
			tempBits.Set(44, _i[0]); // HardCut b1
			tempBits.Set(45, Ajuste.Config.EngineFlags.CutOff_Enabled);

			tempBits.Set(46, Ajuste.Config.EngineFlags.IgnitionMaxTiming_Enabled);
			tempBits.Set(47, Ajuste.Config.EngineFlags.IgnitionMinTiming_Enabled);
			tempBits.Set(48, Ajuste.Config.EngineFlags.MSDCut_Enabled);

			// The MSD cut type uses two bits at 49–50 and follows its enable flag at 48.
			System.Collections.BitArray _mscIb = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.MSDCutType) });
			tempBits.Set(49, _mscIb[1]); // _mscIb b0
			tempBits.Set(50, _mscIb[0]); // _mscIb b1
			tempBits.Set(51, Ajuste.Config.EngineFlags.BankACylinderTrim_EN);

			tempBits.Set(52, Ajuste.Config.EngineFlags.BankBCylinderTrim_EN);
			tempBits.Set(53, Ajuste.Config.EngineFlags.OutputPins_EN);

			// Dwell mode takes two bits at 54–55, high bit first, and the remaining flags up to 59
			// follow it.
			System.Collections.BitArray _di = new System.Collections.BitArray(new byte[] { Convert.ToByte(Ajuste.Config.EngineFlags.DwellMode) });
			tempBits.Set(54, _di[1]); // Dwell Mode b0
			tempBits.Set(55, _di[0]); // Dwell Mode b1
			tempBits.Set(56, Ajuste.Config.EngineFlags.BankAInjCylinderTrim_MAP_EN);

			tempBits.Set(57, Ajuste.Config.EngineFlags.BankBInjCylinderTrim_MAP_EN);
			tempBits.Set(58, Ajuste.Config.EngineFlags.VeldeNixBus);
			tempBits.Set(59, Ajuste.Config.EngineFlags.VeldeNix_EN);

			// The position numbers used above are those before BitMisc.FromReverseBitArray
			// converts the whole array, and its result is appended as the method's only content.
			buffer.Add(BitMisc.FromReverseBitArray(tempBits));

			return buffer;
		}

		/// <summary>
		/// Writes three UInt16 words per entry in the order the table's Keys enumerate: output,
		/// bank, then angle times ten, so 15.5 becomes 155. Convert.ToUInt16 rounds to the nearest
		/// integer and throws OverflowException for a negative angle or a result above 65535.
		/// </summary>
		private ByteArray InjAngleTable_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// Declared outside the loop so that, after the loop, it still holds the last entry for
			// the padding step.
			FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleItem item = null;

			foreach (var key in Ajuste.Config.InjAngleTable.Table.Keys)
			{
				item = Ajuste.Config.InjAngleTable.Table[key];
				buffer.Add(Convert.ToUInt16(item.Saida));
				buffer.Add(Convert.ToUInt16(item.Bancada));
				buffer.Add(Convert.ToUInt16(item.Angulo * 10.0));
			}

			// The padding repeats the last entry read by the loop above, and writes zeros only
			// when the table is empty. With 3 entries and a capacity of 8, the last entry is written 5 more times.
			for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Injection.InjectionAngleTable.INJANGLETABLECAPACITY - Ajuste.Config.InjAngleTable.Table.Count; i++)
			{
				// When Count exceeds the capacity, the loop condition is false from the start, so
				// no padding is written and every entry stays in the buffer.
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Saida));
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Bancada));
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Angulo * 10.0));
			}
			return buffer;
		}

		/// <summary>
		/// Writes two UInt16 words per entry, output and angle times ten, so 22.5 becomes 225, with
		/// the same rounding and overflow rules as the injection table.
		/// </summary>
		private ByteArray IgnAngleTable_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			// After the loop, this holds the last entry, which the padding loop below repeats.
			FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleItem item = null;

			foreach (var key in Ajuste.Config.IgnAngleTable.Table.Keys)
			{
				item = Ajuste.Config.IgnAngleTable.Table[key];
				buffer.Add(Convert.ToUInt16(item.Saida));
				buffer.Add(Convert.ToUInt16(item.Angulo * 10.0));
			}

			// The padding repeats the last item from the loop above (zeros for an empty table) so
			// the block always has the capacity's number of entries.
			for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.Ignition.IgnitionAngleTable.IGNANGLETABLECAPACITY - Ajuste.Config.IgnAngleTable.Table.Count; i++)
			{
				// A table with more entries than IGNANGLETABLECAPACITY skips this loop entirely,
				// because the bound is then negative.
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Saida));
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Angulo * 10.0));
			}
			return buffer;
		}

		/// <summary>
		/// Writes three UInt16 words per wheel gap entry and pads the table to
		/// WHEELGAPSETUPTABLECAPACITY entries, repeating the last item (zeros for an empty table).
		/// </summary>
		private ByteArray WheelGapTable_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			WheelGapSetupItem item = null;

			foreach (var key in Ajuste.Config.WheelGapTable.Table.Keys)
			{
				item = Ajuste.Config.WheelGapTable.Table[key];
				buffer.Add(Convert.ToUInt16(item.GapTeeth));
				buffer.Add(Convert.ToUInt16(item.TeethNextGap));
				// The threshold is stored in thousandths, so 0.25 becomes 250. A threshold above
				// 65.535 or below zero makes Convert.ToUInt16 throw OverflowException.
				buffer.Add(Convert.ToUInt16(item.Threshold * 1000.0));
			}

			// If the table has more entries than WHEELGAPSETUPTABLECAPACITY, the bound is negative
			// and no padding is written.
			for (int i = 0; i < FTManager_Bll.FTAdjust.Configuration.WheelGapSetupTable.WHEELGAPSETUPTABLECAPACITY - Ajuste.Config.WheelGapTable.Table.Count; i++)
			{
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.GapTeeth));
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.TeethNextGap));
				buffer.Add(item == null ? (ushort)0 : Convert.ToUInt16(item.Threshold * 1000.0));
			}
			return buffer;
		}

		private ByteArray EditionModeFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			// Must contain 13 bits!!
			BitArray tempBits = new BitArray(16, false);

			// Each bit is false only for Simples, or Auto for the pin modes at 7 and 8, so any
			// other enum value sets it. Positions 13–15 stay false from the constructor.
			tempBits.Set(0, Ajuste.Config.EditionModeFlags.InjTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(1, Ajuste.Config.EditionModeFlags.IgnTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(2, Ajuste.Config.EditionModeFlags.InjFastInject == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(3, Ajuste.Config.EditionModeFlags.InjAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(4, Ajuste.Config.EditionModeFlags.IgnAngleTableMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(5, Ajuste.Config.EditionModeFlags.WheelTypeMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(6, Ajuste.Config.EditionModeFlags.DataloggerMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(7, Ajuste.Config.EditionModeFlags.InjPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto ? false : true);
			tempBits.Set(8, Ajuste.Config.EditionModeFlags.IgnPinMode == FlagsType.EditionModeFlagsType.PinModeEnum.Auto ? false : true);
			tempBits.Set(9, Ajuste.Config.EditionModeFlags.IdleEditionMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(10, Ajuste.Config.EditionModeFlags.LambdaClosedLoopMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(11, Ajuste.Config.EditionModeFlags.RpmSettingsMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);
			tempBits.Set(12, Ajuste.Config.EditionModeFlags.WestgateControlMode == FlagsType.EditionModeFlagsType.EditionModeEnum.Simples ? false : true);

			buffer.Add(BitMisc.FromReverseBitArray(tempBits));

			return buffer;
		}

		/// <summary>
		/// Uses all 16 positions. Each enum comparison is true only for the one named member, so
		/// bit 8 is set only for Roda_Traseira and every other member clears it.
		/// </summary>
		private ByteArray LaunchControlFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			BitArray tempBits = new BitArray(16, false);

			tempBits.Set(0, Ajuste.Config.LaunchControlFlags.TwoStepEnabled);
			tempBits.Set(1, Ajuste.Config.LaunchControlFlags.TwoStepEnabledOnStop);
			tempBits.Set(2, Ajuste.Config.LaunchControlFlags.TwoStepUseTPS);
			tempBits.Set(3, Ajuste.Config.LaunchControlFlags.BurnoutEnabled);
			tempBits.Set(4, Ajuste.Config.LaunchControlFlags.BurnoutRPMDisable);
			tempBits.Set(5, Ajuste.Config.LaunchControlFlags.ThreeStepEnabled);
			tempBits.Set(6, Ajuste.Config.LaunchControlFlags.TwoStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
			tempBits.Set(7, Ajuste.Config.LaunchControlFlags.TwoSensorRef == FlagsType.LaunchControlFlagsType.TwoSensorRefEnum.AcimaCal);
			tempBits.Set(8, Ajuste.Config.LaunchControlFlags.TwoStepSpeedReference == FlagsType.LaunchControlFlagsType.LaunchSpeedReferenceModeEnum.Roda_Traseira);
			tempBits.Set(9, Ajuste.Config.LaunchControlFlags.ThreeStepRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
			tempBits.Set(10, Ajuste.Config.LaunchControlFlags.ThreeStepInputMode == FlagsType.LaunchControlFlagsType.ThreeInputModeEnum.Automatico);
			tempBits.Set(11, Ajuste.Config.LaunchControlFlags.ThreeStepUseTPS);
			tempBits.Set(12, Ajuste.Config.LaunchControlFlags.BurnoutRetardAdvancedMode == FlagsType.LaunchControlFlagsType.LaunchAdvancedModeEnum.Avancado);
			// TwoStepInputMode keeps its two low bits, high first, so value 1 clears 13 and sets
			// 14.
			System.Collections.BitArray a = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.LaunchControlFlags.TwoStepInputMode) });
			tempBits.Set(13, a[1]);
			tempBits.Set(14, a[0]);
			tempBits.Set(15, Ajuste.Config.LaunchControlFlags.TwoStepLockTimeEN);
			buffer.Add(BitMisc.FromReverseBitArray(tempBits));

			return buffer;
		}

		/// <summary>
		/// Packs throttle settings into a 32-bit array with two- and three-bit enum fields written
		/// high bit first. Positions 20–31 are never set and stay false.
		/// </summary>
		private ByteArray ThrottleEtcFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			BitArray tempBits = new BitArray(32, false);

			System.Collections.BitArray a = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.TpsType) });
			tempBits.Set(0, a[1]);
			tempBits.Set(1, a[0]);

			// ThrottleSpeed 3 (binary 011) gives positions 2, 3 and 4 as false, true, true.
			System.Collections.BitArray c = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.ThrottleSpeed) });
			tempBits.Set(2, c[2]);
			tempBits.Set(3, c[1]);
			tempBits.Set(4, c[0]);

			System.Collections.BitArray d = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalMode) });
			tempBits.Set(5, d[1]);
			tempBits.Set(6, d[0]);

			tempBits.Set(7, Ajuste.Config.ThrottleEtcFlags.PedalCalibrated);

			System.Collections.BitArray e = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.PedalType) });
			tempBits.Set(8, e[1]);
			tempBits.Set(9, e[0]);

			// The two throttle types use the same three-bit layout, at 10–12 and 17–19, and the
			// calibration and wire-inversion booleans sit between them.
			System.Collections.BitArray g = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_1_Type) });
			tempBits.Set(10, g[2]);
			tempBits.Set(11, g[1]);
			tempBits.Set(12, g[0]);

			tempBits.Set(13, Ajuste.Config.ThrottleEtcFlags.Throttle_1_Calibrated);
			tempBits.Set(14, Ajuste.Config.ThrottleEtcFlags.Throttle_2_Calibrated);
			tempBits.Set(15, Ajuste.Config.ThrottleEtcFlags.Motor_1_WireInverted);
			tempBits.Set(16, Ajuste.Config.ThrottleEtcFlags.Motor_2_WireInverted);
			System.Collections.BitArray h = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.ThrottleEtcFlags.Throttle_2_Type) });
			tempBits.Set(17, h[2]);
			tempBits.Set(18, h[1]);
			tempBits.Set(19, h[0]);

			// Reservado - 20 à 31

			buffer.Add(BitMisc.FromReverseBitArray(tempBits));

			return buffer;
		}

		/// <summary>
		/// Packs idle settings into 16 positions. Positions 12–15 are never set and stay false.
		/// </summary>
		private ByteArray IdleFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			BitArray tempBits = new BitArray(16, false);

			tempBits.Set(0, Ajuste.Config.IdleFlags.IdleEnabled);

			// ActuatorType and StepMotorType each keep three low bits, at 1–3 and 5–7, so a value
			// of 8 or more loses its higher bits.
			System.Collections.BitArray a = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.ActuatorType) });
			tempBits.Set(1, a[2]);
			tempBits.Set(2, a[1]);
			tempBits.Set(3, a[0]);

			tempBits.Set(4, Ajuste.Config.IdleFlags.ActuatorAutomatic);

			System.Collections.BitArray c = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.IdleFlags.StepMotorType) });
			tempBits.Set(5, c[2]);
			tempBits.Set(6, c[1]);
			tempBits.Set(7, c[0]);

			tempBits.Set(8, Ajuste.Config.IdleFlags.OpenTps_EN);
			tempBits.Set(9, Ajuste.Config.IdleFlags.Eletro1Correction_EN);
			tempBits.Set(10, Ajuste.Config.IdleFlags.Eletro2Correction_EN);
			tempBits.Set(11, Ajuste.Config.IdleFlags.ACCorrection_EN);

			// Reservado - 12 à 15

			buffer.Add(BitMisc.FromReverseBitArray(tempBits));

			return buffer;
		}

		/// <summary>
		/// Fills every one of the 64 positions, so any new flag here needs a position that is no
		/// longer used or a larger array.
		/// </summary>
		private ByteArray AuxOutFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();
			BitArray tempBits = new BitArray(64, false);

			System.Collections.BitArray a = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_1) });
			tempBits.Set(0, a[1]);
			tempBits.Set(1, a[0]);
			tempBits.Set(2, Ajuste.Config.AuxOutFlags.EletroAcEN_1);
			tempBits.Set(3, Ajuste.Config.AuxOutFlags.EletroTempEN_1);

			System.Collections.BitArray c = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.EletroMode_2) });
			tempBits.Set(4, c[1]);
			tempBits.Set(5, c[0]);
			tempBits.Set(6, Ajuste.Config.AuxOutFlags.EletroAcEN_2);
			tempBits.Set(7, Ajuste.Config.AuxOutFlags.EletroTempEN_2);

			System.Collections.BitArray e = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.FuelPumpMode) });
			tempBits.Set(8, e[1]);
			tempBits.Set(9, e[0]);

			tempBits.Set(10, Ajuste.Config.AuxOutFlags.ShiftOutputEN);

			System.Collections.BitArray g = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.AC_Actuation) });
			tempBits.Set(11, g[1]);
			tempBits.Set(12, g[0]);
			tempBits.Set(13, Ajuste.Config.AuxOutFlags.AC_DesligarAbaixoDe);
			tempBits.Set(14, Ajuste.Config.AuxOutFlags.AC_DesligarAcimaDe);
			tempBits.Set(15, Ajuste.Config.AuxOutFlags.AC_DesligarTPSAcimaDe);
			tempBits.Set(16, Ajuste.Config.AuxOutFlags.VTEC_AcionarAbaixoDe);
			tempBits.Set(17, Ajuste.Config.AuxOutFlags.VTEC_AcionarAcimaDe);

			System.Collections.BitArray h = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.BOOST_Mode) });
			tempBits.Set(18, h[2]);
			tempBits.Set(19, h[1]);
			tempBits.Set(20, h[0]);

			tempBits.Set(21, Ajuste.Config.AuxOutFlags.BOOST_SaidaProgressiva);
			// This bit is true only for Invertida, and position 29 uses the same test for the
			// nitro signal.
			tempBits.Set(22, Ajuste.Config.AuxOutFlags.BOOST_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);

			tempBits.Set(23, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_EN);
			// This is true only for the Speed mode, so every other limiter mode clears it.
			tempBits.Set(24, Ajuste.Config.AuxOutFlags.LaunchRevLimiter_Mode == FlagsType.AuxOutFlagsType.LaunchRevLimiterModeEnum.Speed);

			System.Collections.BitArray j = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.NITRO_Mode) });
			tempBits.Set(25, j[2]);
			tempBits.Set(26, j[1]);
			tempBits.Set(27, j[0]);

			tempBits.Set(28, Ajuste.Config.AuxOutFlags.NITRO_SaidaProgressiva);
			tempBits.Set(29, Ajuste.Config.AuxOutFlags.NITRO_SinalSaida == FlagsType.AuxOutFlagsType.BOOST_NITRO_SinalSaidaEnum.Invertida);
			tempBits.Set(30, Ajuste.Config.AuxOutFlags.NITRO_TempEN);
			tempBits.Set(31, Ajuste.Config.AuxOutFlags.MapOut_EN);

			tempBits.Set(32, Ajuste.Config.AuxOutFlags.AuxOutIdleStartUp_ON);
			tempBits.Set(33, Ajuste.Config.AuxOutFlags.AuxOutIdleTemperature_ON);
			tempBits.Set(34, Ajuste.Config.AuxOutFlags.AuxOutIdleRPM_ON);

			tempBits.Set(35, Ajuste.Config.AuxOutFlags.BOOST_IncreaseButton_EN);

			tempBits.Set(36, Ajuste.Config.AuxOutFlags.TimeBasedRetard_EN);
			tempBits.Set(37, Ajuste.Config.AuxOutFlags.TimeBasedEnrich_EN);
			tempBits.Set(38, Ajuste.Config.AuxOutFlags.GearBasedRetard_EN);

			tempBits.Set(39, Ajuste.Config.AuxOutFlags.GearChangeRetard_EN);
			// Gear detection mode takes three bits at 40–42, high first, so value 2 sets only 41.
			System.Collections.BitArray k = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.GearDetectionMode) });
			tempBits.Set(40, k[2]);
			tempBits.Set(41, k[1]);
			tempBits.Set(42, k[0]);

			tempBits.Set(43, Ajuste.Config.AuxOutFlags.CrankShaftTimeBasedRetard_EN);
			tempBits.Set(44, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetard_EN);

			tempBits.Set(45, Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiter_EN);

			System.Collections.BitArray l = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRetardMode) });
			tempBits.Set(46, l[1]);
			tempBits.Set(47, l[0]);

			System.Collections.BitArray m = new System.Collections.BitArray(new int[] { Convert.ToInt16(Ajuste.Config.AuxOutFlags.DriveShaftTimeBasedRevLimiterMode) });
			tempBits.Set(48, m[1]);
			tempBits.Set(49, m[0]);

			tempBits.Set(50, Ajuste.Config.AuxOutFlags.GearBasedEnrich_EN);
			tempBits.Set(51, Ajuste.Config.AuxOutFlags.GearDetection_EN);
			// Positions 52 and 59 both test for PorMarcha, on the gear-change output mode and on
			// the shift alert mode respectively.
			tempBits.Set(52, Ajuste.Config.AuxOutFlags.GearChangeOutMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
			tempBits.Set(53, Ajuste.Config.AuxOutFlags.GearChangeOutFirstChangeTime_EN);

			tempBits.Set(54, Ajuste.Config.AuxOutFlags.GearChangeRetardUseTPS_EN);
			tempBits.Set(55, Ajuste.Config.AuxOutFlags.LambdaClosedLoop_EN);
			tempBits.Set(56, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmInf_EN);
			tempBits.Set(57, Ajuste.Config.AuxOutFlags.LambdaClosedLoopRpmSup_EN);
			tempBits.Set(58, Ajuste.Config.AuxOutFlags.ShiftAlert_EN);
			tempBits.Set(59, Ajuste.Config.AuxOutFlags.ShiftAlertMode == FlagsType.AuxOutFlagsType.ShiftAlertModeEnum.PorMarcha);
			tempBits.Set(60, Ajuste.Config.AuxOutFlags.ShiftAlertDisp_EN);
			tempBits.Set(61, Ajuste.Config.AuxOutFlags.ShiftAlertOut_EN);
			tempBits.Set(62, Ajuste.Config.AuxOutFlags.LambdaClosedLoopOnCut_EN);
			// The last position is true only for the Subida pulse edge.
			tempBits.Set(63, Ajuste.Config.AuxOutFlags.GearDetectionPulseMode == FlagsType.AuxOutFlagsType.GearDetectionPulseModeEnum.Subida);

			buffer.Add(BitMisc.FromReverseBitArray(tempBits));

			return buffer;
		}

		/// <summary>
		/// Appends the enabled-flags and actions-flags buffers first, then one Int16 word per
		/// threshold. Each value's place in the block is fixed by the order of these calls.
		/// </summary>
		private ByteArray AlertasFlags_GetBuffer()
		{
			ByteArray buffer = new ByteArray();

			buffer.Add(AlertEnabledFlags_GetBuffer());
			buffer.Add(AlertActionsFlags_GetBuffer());
			// The RPM limit is written unscaled, and a value above 32767 makes Convert.ToInt16
			// throw OverflowException.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessRPM)); // Excessive RPM
			// Dividing by 0.1 scales to tenths, so 12.5 becomes 125. Convert.ToInt16 rounds to the
			// nearest integer rather than truncating, so a floating-point quotient just below a
			// whole number still gives that number.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.InjectorOpenPrecent / 0.1)); // Injector failure
			// Pressures divided by 0.001 are stored in thousandths, so 3.5 becomes 3500. Any
			// pressure above 32.767 exceeds the Int16 range and throws OverflowException.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_Press / 0.001)); // Minimun Oil pressure at RPM
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.MinOilPressRPM_RPM)); // Minimun Oil pressure at RPM
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.ExcessMapPress / 0.001)); // Excessive MAP pressure
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighOilPress / 0.001)); // High Oil Pressure
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowOilPress / 0.001)); // Low Oil Pressure
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.LowFuelPress / 0.001)); // Low Fuel Pressure
			// The engine temperature is stored in tenths, so 105.5 becomes 1055, and anything
			// above 3276.7 overflows.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.HighEngineTemp / 0.1)); // High Engine Temperature
			// Both the fuel-pressure-difference pressure and its error band use the same
			// thousandths scale, in that order.
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Press / 0.001)); // Fuel Pressure Difference Error
			buffer.Add(Convert.ToInt16(Ajuste.Config.AlertasFlags.DifFuelPress_Error / 0.001)); // Fuel Pressure Difference Error
			buffer.Add(Convert.ToInt16(0));// Unused

			return buffer;
		}

	}
}
