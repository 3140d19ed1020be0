/*
 * Holds the datalogger's enable and start/finish settings as nine properties, plus two enums that
 * give the bit position of each flag in a flag word. Clone, both equality operators, Equals and
 * GetHashCode each walk the same nine properties by hand. A property added to the class must be
 * added to every one of them, or copies will drop it and comparisons will ignore it. Equality is
 * by value, so two default instances compare equal.
 */
using System;

namespace FTManager_Bll.FTAdjust.Datalogger
{
	[Serializable]
	public class DataloggerFlagsType
	{
		public bool Enabled { get; set; }
		public bool Auto_Start { get; set; }
		public bool Dash_Button { get; set; }
		public bool Auto_Finish { get; set; }
		public DataloggerStartRefEnum Auto_Reference { get; set; }
		public DataloggerStartModeEnum StartMode { get; set; }
		public bool ExportMap_EN { get; set; }
		public bool SwitchInv { get; set; }
		public bool AutoErase_EN { get; set; }

		/// <summary>
		/// Bit of each flag in the ECU flag word, named as the converters use it.
		/// </summary>
		public enum DataFlags { EN = 0, Auto_Start = 1, Dash_Button = 2, Auto_Finish = 3, Auto_Reference = 4, DataloggerButton_Settings_LowBit = 5, DataloggerButton_Settings_HighBit = 6, DataloggerMap_Export = 7, DataloggerSwitch_Inv = 8, DataloggerAutoErase = 9 }
		/// <summary>
		/// Bit of each flag in the ECU flag word, named as the converters use it.
		/// </summary>
		public enum Enum { Enable = 0, Auto_Start = 1, Dash_Button = 2, Auto_Reset = 3, Start_RPM_Speed = 4, AutoStart_Mode1 = 5, AutoStart_Mode0 = 6, ExportMap_EN = 7, SwitchInv = 8, AutoErase_EN = 9 }
		/// <summary>
		/// Only two values here, while the bit enums reserve two bits (5 and 6) for the start mode;
		/// this class holds no conversion between them.
		/// </summary>
		public enum DataloggerStartModeEnum
		{
			Automatic,
			Switch
		}

		/// <summary>
		/// RPM is 0 and Speed is 1; that integer is what GetHashCode adds for Auto_Reference.
		/// </summary>
		public enum DataloggerStartRefEnum
		{
			RPM,
			Speed
		}

		/// <summary>
		/// Defaults turn on logging, auto start and the dash button, with an RPM reference in
		/// automatic mode; finishing, map export, switch inversion and auto erase start off.
		/// </summary>
		public DataloggerFlagsType()
		{
			Enabled			= true;
			Auto_Start		= true;
			Dash_Button		= true;
			Auto_Finish		= false;
			Auto_Reference	= DataloggerStartRefEnum.RPM;
			StartMode		= DataloggerStartModeEnum.Automatic;
			ExportMap_EN	= false;
			SwitchInv		= false;
			AutoErase_EN	= false;
		}

		/// <summary>
		/// Every property is a bool or an enum, so this field-by-field copy is fully independent of
		/// the source.
		/// </summary>
		public object Clone()
		{
			DataloggerFlagsType copia = new DataloggerFlagsType();
			copia.Enabled = this.Enabled;
			copia.Auto_Start = this.Auto_Start;
			copia.Dash_Button = this.Dash_Button;
			copia.Auto_Finish = this.Auto_Finish;
			copia.Auto_Reference = this.Auto_Reference;
			copia.StartMode = this.StartMode;
			copia.ExportMap_EN = this.ExportMap_EN;
			copia.SwitchInv = this.SwitchInv;
			copia.AutoErase_EN = this.AutoErase_EN;

			return copia;
		}

		public static bool operator !=(DataloggerFlagsType objeto1, DataloggerFlagsType objeto2)
		{
			return !(objeto1 == objeto2);
		}

		/// <summary>
		/// Two nulls are equal and exactly one null is unequal; the casts to object keep the null
		/// test from re-entering this operator.
		/// </summary>
		public static bool operator ==(DataloggerFlagsType objeto1, DataloggerFlagsType objeto2)
		{
			if (ReferenceEquals(objeto1, objeto2))
			{
				return true;
			}

			if ((object)objeto1 == null || (object)objeto2 == null)
			{
				return false;
			}

			// Stops at the first differing property; the order of checks does not change the
			// result.
			if (objeto1.Enabled != objeto2.Enabled) return false;
			if (objeto1.Auto_Start != objeto2.Auto_Start) return false;
			if (objeto1.Dash_Button != objeto2.Dash_Button) return false;
			if (objeto1.Auto_Finish != objeto2.Auto_Finish) return false;
			if (objeto1.Auto_Reference != objeto2.Auto_Reference) return false;
			if (objeto1.StartMode != objeto2.StartMode) return false;
			if (objeto1.ExportMap_EN != objeto2.ExportMap_EN) return false;
			if (objeto1.SwitchInv != objeto2.SwitchInv) return false;
			if (objeto1.AutoErase_EN != objeto2.AutoErase_EN) return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			DataloggerFlagsType other = (DataloggerFlagsType)obj;
			if (this == null || other == null)
			{
				return false;
			}

			if (Enabled != other.Enabled) return false;
			if (Auto_Start != other.Auto_Start) return false;
			if (Dash_Button != other.Dash_Button) return false;
			if (Auto_Finish != other.Auto_Finish) return false;
			if (Auto_Reference != other.Auto_Reference) return false;
			if (StartMode != other.StartMode) return false;
			if (ExportMap_EN != other.ExportMap_EN) return false;
			if (SwitchInv != other.SwitchInv) return false;
			if (AutoErase_EN != other.AutoErase_EN) return false;

			return true;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Seed 17 and multiplier 31: for defaults, Enabled true adds 1, so 17*31+1 = 528,
				// then Auto_Start true gives 528*31+1 = 16369, and overflow wraps.
				int hash = 17;
				hash = hash * 31 + Enabled.GetHashCode();
				hash = hash * 31 + Auto_Start.GetHashCode();
				hash = hash * 31 + Dash_Button.GetHashCode();
				hash = hash * 31 + Auto_Finish.GetHashCode();
				// Enums are cast to int, so RPM and Automatic add 0, while Speed and Switch add 1.
				hash = hash * 31 + (int)Auto_Reference;
				hash = hash * 31 + (int)StartMode;
				hash = hash * 31 + ExportMap_EN.GetHashCode();
				hash = hash * 31 + SwitchInv.GetHashCode();
				hash = hash * 31 + AutoErase_EN.GetHashCode();
				return hash;
			}
		}
	}
}
