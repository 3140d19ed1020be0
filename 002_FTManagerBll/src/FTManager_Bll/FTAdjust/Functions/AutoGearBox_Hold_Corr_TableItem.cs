using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.Util;
using System;
namespace FTManager_Bll.FTAdjust.Functions
{
	/// <summary>
	/// One row of the hold-correction table. It holds four TPS breakpoints in percent and the
	/// DownShift value. All five fields feed both constructors, Clone, == and Equals, so a new
	/// field has to be added to all of them.
	/// </summary>
	[Serializable]
	public class AutoGearBox_Hold_Corr_TableItem
	{
		/// <summary>
		/// Valor em porcentagem (%) para comparar com o valor atual do TPS 1. Quando a marcha estiver em modo HOLD, e o TPS 1 estiver no intervalo entre a posição atual da tabela e a posição seguinte, a tabela será aplicada.
		/// </summary>
		public double TPS_1
		{
			get;
			set;
		}
		/// <summary>
		/// Valor em porcentagem (%) para comparar com o valor atual do TPS 2. Quando a marcha estiver em modo HOLD, e o TPS 2 estiver no intervalo entre a posição atual da tabela e a posição seguinte, a tabela será aplicada.
		/// </summary>
		public double TPS_2
		{
			get;
			set;
		}
		/// <summary>
		/// Valor em porcentagem (%) para comparar com o valor atual do TPS 3. Quando a marcha estiver em modo HOLD, e o TPS 3 estiver no intervalo entre a posição atual da tabela e a posição seguinte, a tabela será aplicada.
		/// </summary>
		public double TPS_3
		{
			get;
			set;
		}
		/// <summary>
		/// Valor em porcentagem (%) para comparar com o valor atual do TPS 4. Quando a marcha estiver em modo HOLD, e o TPS 4 estiver no intervalo entre a posição atual da tabela e a posição seguinte, a tabela será aplicada.
		/// </summary>
		public double TPS_4
		{
			get;
			set;
		}
		/// <summary>
		/// Redução de marchas do painel.
		/// </summary>
		public double DownShift
		{
			get;
			set;
		}
		/// <summary>
		/// Construtor da classe onde já inicializa a classe
		/// </summary>
		public AutoGearBox_Hold_Corr_TableItem()
		{
			// A new row starts with every breakpoint and DownShift at zero.
			TPS_1 = 0;
			TPS_2 = 0;
			TPS_3 = 0;
			TPS_4 = 0;
			DownShift = 0;
		}
		/// <summary>
		/// Construtor onde os valores são passados.
		/// </summary>
		public AutoGearBox_Hold_Corr_TableItem(double tps1, double tps2, double tps3, double tps4, double downshift)
		{
			TPS_1 = tps1;
			TPS_2 = tps2;
			TPS_3 = tps3;
			TPS_4 = tps4;
			DownShift = downshift;
		}
		/// <summary>
		/// Provides an easy way to clone the current instance.
		/// </summary>
		/// <returns>
		/// A new copy of itself.
		/// </returns>
		public object Clone()
		{
			// The copy is made field by field. Every field is a double, so the clone shares no
			// state with this row.
			AutoGearBox_Hold_Corr_TableItem item = new AutoGearBox_Hold_Corr_TableItem();
			item.TPS_1 = this.TPS_1;
			item.TPS_2 = this.TPS_2;
			item.TPS_3 = this.TPS_3;
			item.TPS_4 = this.TPS_4;
			item.DownShift = this.DownShift;
			return item;
		}
		/// <summary>
		/// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Hold_Corr_TableItem" />  objects are unequal.
		/// </summary>
		/// <param name="objeto1">The objeto1.</param>
		/// <param name="objeto2">The objeto2.</param>
		/// <returns>
		/// true if the values of <c>objeto1</c> and <c>objeto2</c> are not equal; otherwise, false.
		/// </returns>
		public static bool operator !=(AutoGearBox_Hold_Corr_TableItem objeto1, AutoGearBox_Hold_Corr_TableItem objeto2)
		{
			return !(objeto1 == objeto2);
		}
		/// <summary>
		/// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Hold_Corr_TableItem" />  objects are equal.
		/// </summary>
		/// <param name="objeto1">The objeto1.</param>
		/// <param name="objeto2">The objeto2.</param>
		/// <returns>
		/// true if the values of <c>objeto1</c> and <c>objeto2</c> are equal; otherwise, false.
		/// </returns>
		public static bool operator ==(AutoGearBox_Hold_Corr_TableItem objeto1, AutoGearBox_Hold_Corr_TableItem objeto2)
		{
			// The same reference, including two nulls, counts as equal before any field is read.
			if ((object)objeto1 == (object)objeto2)
			{
				return true;
			}
			if ((object)objeto1 == null || (object)objeto2 == null)
			{
				return false;
			}
			// Fields are compared with the double operator. A field holding NaN therefore makes
			// two rows differ here, although Equals below treats NaN as matching NaN.
			if (objeto1.TPS_1 != objeto2.TPS_1) return false;
			if (objeto1.TPS_2 != objeto2.TPS_2) return false;
			if (objeto1.TPS_3 != objeto2.TPS_3) return false;
			if (objeto1.TPS_4 != objeto2.TPS_4) return false;
			if (objeto1.DownShift != objeto2.DownShift) return false;
			return true;
		}
		/// <summary>
		/// Determines whether the specified <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Hold_Corr_TableItem" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Hold_Corr_TableItem" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Hold_Corr_TableItem" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			// obj is typed object, so this comparison is by reference and does not go through the
			// operator above.
			if (this == obj)
			{
				return true;
			}
			// A null obj casts to null, and the check below then returns false. An object of any
			// other type throws InvalidCastException at this cast.
			AutoGearBox_Hold_Corr_TableItem objeto2 = (AutoGearBox_Hold_Corr_TableItem)obj;
			if (this == null || objeto2 == null)
			{
				return false;
			}

			if (!this.TPS_1.Equals(objeto2.TPS_1)) return false;
			if (!this.TPS_2.Equals(objeto2.TPS_2)) return false;
			if (!this.TPS_3.Equals(objeto2.TPS_3)) return false;
			if (!this.TPS_4.Equals(objeto2.TPS_4)) return false;
			if (!this.DownShift.Equals(objeto2.DownShift)) return false;
			return true;
		}
		/// <summary>
		/// Returns a hash code for this instance.
		/// </summary>
		/// <returns>
		/// A 32-bit signed integer hash code.
		/// </returns>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}
}
