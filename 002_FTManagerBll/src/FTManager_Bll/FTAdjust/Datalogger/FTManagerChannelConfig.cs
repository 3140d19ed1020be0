using FTManager_Bll.FTAdjust.IOSensors.IN;
using System;
using System.Diagnostics;
using System.Linq;
using static FTManager_Bll.FTAdjust.IOSensors.IN.InSensor;

namespace FTManager_Bll.FTAdjust.Datalogger
{
	/// <summary>
	/// Settings of one datalogger channel. The [param n] tag on each property gives that setting's
	/// parameter number.
	/// </summary>
	[DebuggerDisplay("{ChannelID}, Enable={Enable}, Visible={Visible}, FixScale={FixScale}")]
	[Serializable]
	public class FTManagerChannelConfig
	{
		/// <summary>
		/// Bit of each flag in the ECU flag word, named as the converters use it.
		/// </summary>
		public enum ConfigFlags { Enable = 0, Visible = 1, FixScale = 2, MinAuto = 3, MaxAuto = 4, TimeBased = 5 }
		/// <summary>
		/// Defaults: enabled and visible, colour 0,0,0, Smooth 1, both scale ends automatic, a 0 to
		/// 1 scale, not fixed, not time based.
		/// </summary>
		public FTManagerChannelConfig()
		{
			ChannelID = MeasureTypeEnum.Nenhum;
			Visible = true;
			Enable = true;
			ColorR = 0;
			ColorG = 0;
			ColorB = 0;
			Smooth = 1;
			MinAuto = true;
			MaxAuto = true;

			MaxValue = 1;
			MinValue = 0;
			FixScale = false;
			TimeBased = false;
		}

		/// <summary>
		/// Chains to the parameterless constructor, so every default there is set before the
		/// channel is assigned.
		/// </summary>
		public FTManagerChannelConfig(MeasureTypeEnum measure) : this()
		{
			ChannelID = measure;
		}

		public MeasureTypeEnum ChannelID { get; set; }

		/// <summary>
		/// Habilitado, visivel na HUD e gravação
		/// [param 1]
		/// </summary>
		public bool Enable { get; set; }

		/// <summary>
		/// Visivel, Habilitado na HUD mas Desabilitado na gravação
		/// [param 2]
		/// </summary>
		public bool Visible { get; set; }

		/// <summary>
		/// Realiza o ajuste automatico do valor mínimo de escala
		/// [param 6]
		/// </summary>
		public bool MinAuto { get; set; }

		/// <summary>
		/// Realiza o ajuste automatico do valor máximo de escala
		/// [param 7]
		/// </summary>
		public bool MaxAuto { get; set; }

		/// <summary>
		/// Realiza o ajuste de escala baseado em tempo
		/// [param 14]
		/// </summary>
		public bool TimeBased { get; set; }

		/// <summary>
		/// Componente RED ou Grayscale da cor do canal.
		/// [param 8]
		/// </summary>
		public int ColorR { get; set; }

		/// <summary>
		/// Componente GREEN da cor do canal.
		/// [param 9]
		/// </summary>
		public int ColorG { get; set; }

		/// <summary>
		/// Componente BLUE da cor do canal.
		/// [param 10]
		/// </summary>
		public int ColorB { get; set; }

		/// <summary>
		/// [param 11]
		/// </summary>
		public int Smooth { get; set; }

		/// <summary>
		/// [param 12]
		/// </summary>
		public int Group { get; set; }

		/// <summary>
		/// [param 13]
		/// </summary>
		public int Order { get; set; }

		/// <summary>
		/// Valor máximo de escala do canal.
		/// [param 15]
		/// </summary>
		public double MaxValue { get; set; }

		/// <summary>
		/// Valor mínimo de escala do canal.
		/// [param 16]
		/// </summary>
		public double MinValue { get; set; }

		/// <summary>
		/// Mantém escala do canal fixa ao dar INICIAR. Faz o ajuste de escala apenas ao abrir a janela do datalogger.
		/// [param 17]
		/// </summary>
		public bool FixScale { get; set; }

		/// <summary>
		/// Casas decimais mostradas do gráfico da HUD.
		/// </summary>
		public int DecimalPlaces { get; set; }

		public override string ToString()
		{
			return $"ChannelID={ChannelID}; Enable={Enable}; Visible={Visible}";
		}

		/// <summary>
		/// Returns object, so callers must cast the result back to FTManagerChannelConfig.
		/// </summary>
		public object Clone()
		{
			FTManagerChannelConfig copia = new FTManagerChannelConfig();
			copia.ChannelID = this.ChannelID;
			copia.Enable = this.Enable;
			copia.Visible = this.Visible;
			copia.ColorR = this.ColorR;
			copia.ColorG = this.ColorG;
			copia.ColorB = this.ColorB;
			copia.Smooth = this.Smooth;
			copia.MinAuto = this.MinAuto;
			copia.MaxAuto = this.MaxAuto;
			copia.Group = this.Group;
			copia.Order = this.Order;
			copia.MaxValue = this.MaxValue;
			copia.MinValue = this.MinValue;
			copia.FixScale = this.FixScale;
			copia.TimeBased = this.TimeBased;
			copia.DecimalPlaces = this.DecimalPlaces;
			return copia;
		}

		/// <summary>
		/// Defined as the negation of ==, so both operators stay consistent when fields are added.
		/// </summary>
		public static bool operator !=(FTManagerChannelConfig objeto1, FTManagerChannelConfig objeto2)
		{
			return !(objeto1 == objeto2);
		}

		/// <summary>
		/// Compares values field by field. The same reference, including two nulls, gives true.
		/// Exactly one null gives false.
		/// </summary>
		public static bool operator ==(FTManagerChannelConfig objeto1, FTManagerChannelConfig objeto2)
		{
			if (ReferenceEquals(objeto1, objeto2))
			{
				return true;
			}

			// The operands are cast to object so this null test does not call the overloaded
			// operator again.
			if ((object)objeto1 == null || (object)objeto2 == null)
			{
				return false;
			}

			if (objeto1.ChannelID != objeto2.ChannelID) return false;
			if (objeto1.Enable != objeto2.Enable) return false;
			if (objeto1.Visible != objeto2.Visible) return false;
			if (objeto1.ColorR != objeto2.ColorR) return false;
			if (objeto1.ColorG != objeto2.ColorG) return false;
			if (objeto1.ColorB != objeto2.ColorB) return false;
			if (objeto1.Smooth != objeto2.Smooth) return false;
			if (objeto1.Group != objeto2.Group) return false;
			if (objeto1.Order != objeto2.Order) return false;
			// Doubles are compared exactly, so scale limits that differ only by rounding count as
			// different.
			if (objeto1.MaxValue != objeto2.MaxValue) return false;
			if (objeto1.MinValue != objeto2.MinValue) return false;
			if (objeto1.FixScale != objeto2.FixScale) return false;
			if (objeto1.TimeBased != objeto2.TimeBased) return false;
			if (objeto1.MinAuto != objeto2.MinAuto) return false;
			if (objeto1.MaxAuto != objeto2.MaxAuto) return false;
			if (objeto1.DecimalPlaces != objeto2.DecimalPlaces) return false;

			return true;
		}

		/// <summary>
		/// Repeats the field checks of == in the same order. Keep both lists in step when a
		/// property is added.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			FTManagerChannelConfig other = (FTManagerChannelConfig)obj;
			if (this == null || other == null)
			{
				return false;
			}

			if (ChannelID != other.ChannelID) return false;
			if (Enable != other.Enable) return false;
			if (Visible != other.Visible) return false;
			if (ColorR != other.ColorR) return false;
			if (ColorG != other.ColorG) return false;
			if (ColorB != other.ColorB) return false;
			if (Smooth != other.Smooth) return false;
			if (Group != other.Group) return false;
			if (Order != other.Order) return false;
			if (MaxValue != other.MaxValue) return false;
			if (MinValue != other.MinValue) return false;
			if (FixScale != other.FixScale) return false;
			if (TimeBased != other.TimeBased) return false;
			if (MinAuto != other.MinAuto) return false;
			if (MaxAuto != other.MaxAuto) return false;
			if (DecimalPlaces != other.DecimalPlaces) return false;
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
