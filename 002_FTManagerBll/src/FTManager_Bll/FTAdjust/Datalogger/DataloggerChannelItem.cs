/*
 * Holds one datalogger channel: which measure is logged and its clock divider. Equality is by
 * value over those two fields, so two separate items with the same channel and divider compare
 * equal and hash alike. Clone builds a new instance with the parameterless constructor and then
 * overwrites both fields.
 */
using System;
using System.Diagnostics;
using FTManager_Bll.FTAdjust.IOSensors.IN;

namespace FTManager_Bll.FTAdjust.Datalogger
{
	/// <summary>
	/// Estrutura de dados com as informações do canal a ser gravado no arquivo de mapas
	/// </summary>
	[DebuggerDisplay("{ChannelID}, ChannelDivClock={ChannelDivClock}")]
	[Serializable]
	public class DataloggerChannelItem
	{
		/// <summary>
		/// Canais usados como input na tabela de datalogger
		/// </summary>
		public InSensor.MeasureTypeEnum ChannelID { get; set; }

		/// <summary>
		/// Taxa de amostra do canal. Latência de atualização, tempo entre as amostras.
		/// </summary>
		public int ChannelDivClock { get; set; }

		/// <summary>
		/// Parameterless form leaves the item with no measure selected (Nenhum) and a divider of
		/// 20; Clone relies on it before copying fields.
		/// </summary>
		public DataloggerChannelItem()
		{
			ChannelID = InSensor.MeasureTypeEnum.Nenhum;
			ChannelDivClock = 20;
		}

		public DataloggerChannelItem(InSensor.MeasureTypeEnum channelID, int divClock)
		{
			this.ChannelID = channelID;
			this.ChannelDivClock = divClock;
		}

		/// <summary>
		/// Returns object, so callers must cast back; both fields are value types, so the copy
		/// shares nothing with the source.
		/// </summary>
		public object Clone()
		{
			DataloggerChannelItem copia = new DataloggerChannelItem();
			copia.ChannelID = this.ChannelID;
			copia.ChannelDivClock = this.ChannelDivClock;
			return copia;
		}

		public static bool operator !=(DataloggerChannelItem objeto1, DataloggerChannelItem objeto2)
		{
			return !(objeto1 == objeto2);
		}

		/// <summary>
		/// Two nulls are equal through ReferenceEquals and exactly one null is unequal; the casts
		/// to object keep the null test from calling this operator again.
		/// </summary>
		public static bool operator ==(DataloggerChannelItem objeto1, DataloggerChannelItem objeto2)
		{
			if (ReferenceEquals(objeto1, objeto2))
			{
				return true;
			}

			if ((object)objeto1 == null || (object)objeto2 == null)
			{
				return false;
			}

			if (objeto1.ChannelID != objeto2.ChannelID) return false;
			if (objeto1.ChannelDivClock != objeto2.ChannelDivClock) return false;
			return true;
		}

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			DataloggerChannelItem other = (DataloggerChannelItem)obj;
			if (this == null || other == null)
			{
				return false;
			}

			if (!ChannelID.Equals(other.ChannelID)) return false;
			if (!ChannelDivClock.Equals(other.ChannelDivClock)) return false;
			return true;
		}

		public override int GetHashCode()
		{
			unchecked
			{
				// Unchecked lets the multiply wrap instead of throwing; for example, a ChannelID
				// hash of 2 and divider 20 give 2*397 = 794, then 794 XOR 20 = 782.
				return (ChannelID.GetHashCode() * 397) ^ ChannelDivClock.GetHashCode();
			}
		}

		public override string ToString()
		{
			return $"DataloggerChannelItem {{ ChannelID={ChannelID}, ChannelDivClock={ChannelDivClock} }}";
		}
	}
}
