using FTManager_Bll.FTAdjust.Configuration;
using FTManager_Bll.FTAdjust.Configuration.AutoGearbox;
using FTManager_Bll.Util;
using System;
namespace FTManager_Bll.FTAdjust.Functions
{
	/// <summary>
	/// Solenoid settings for one gear. Every timing and PWM value is kept separately for low and
	/// high load. All fourteen fields feed both constructors, Clone, == and Equals, so a new field
	/// must be added to every one of them.
	/// </summary>
	[Serializable]
	public class AutoGearBox_Gear_Config_TableItem
	{
        /// <summary>
		/// Constante em bits
		/// </summary>
		public double On_Hold_LowLoad
		{
			get;
			set;
		}
        /// <summary>
        /// Constante em bits
        /// </summary>
        public double On_Hold_HighLoad
		{
			get;
			set;
		}
        /// <summary>
        /// Constante em bits
        /// </summary>
		public double Rise_Ramp_LowLoad
		{
			get;
			set;
		}
        /// <summary>
        /// Constante em bits
        /// </summary>
        public double Rise_Ramp_HighLoad
		{
			get;
			set;
		}
		/// <summary>
		/// Constante em bits
		/// </summary>
		public double Off_Hold_LowLoad
		{
			get;
			set;
		}
		/// <summary>
		/// Constante em bits
		/// </summary>
		public double Off_Hold_HighLoad
		{
			get;
			set;
		}
        /// <summary>
        /// Constante em bits
        /// </summary>
        public double Fall_Ramp_LowLoad
		{
			get;
			set;
		}
		/// <summary>
		/// Constante em bits
		/// </summary>
		public double Fall_Ramp_HighLoad
		{
			get;
			set;
		}
		/// <summary>
		/// Constante em bits
		/// </summary>
		public double On_Hold_PWM_LowLoad
		{
			get;
			set;
		}
		/// <summary>
		/// Constante em bits
		/// </summary>
		public double On_Hold_PWM_HighLoad
		{
			get;
			set;
		}
        /// <summary>
        /// Constante em bits
        /// </summary>
        public double Final_PWM_LowLoad
		{
			get;
			set;
		}
        /// <summary>
        /// Constante em bits
        /// </summary>
        public double Final_PWM_HighLoad
		{
			get;
			set;
		}
		/// <summary>
		/// Constante em bits
		/// </summary>
		public double Off_Hold_PWM_LowLoad
		{
			get;
			set;
		}
		/// <summary>
		/// Constante em bits
		/// </summary>
		public double Off_Hold_PWM_HighLoad
		{
			get;
			set;
		}

		/// <summary>
		/// Construct the class and sets initial values
		/// </summary>
		public AutoGearBox_Gear_Config_TableItem()
		{
			// Defaults set every hold and ramp timer to 0 and all six PWM fields to 100.
			// GenerateDefaultValues rows keep these values, as do rows that
			// GenerateDefaultValues_II leaves untouched.
			On_Hold_LowLoad = 0;
			On_Hold_HighLoad = 0;
			Rise_Ramp_LowLoad = 0;
			Rise_Ramp_HighLoad = 0;
			Off_Hold_LowLoad = 0;
			Off_Hold_HighLoad = 0;
			Fall_Ramp_LowLoad = 0;
			Fall_Ramp_HighLoad = 0;
			On_Hold_PWM_LowLoad = 100;
			On_Hold_PWM_HighLoad = 100;
			Final_PWM_LowLoad = 100;
			Final_PWM_HighLoad = 100;
			Off_Hold_PWM_LowLoad = 100;
			Off_Hold_PWM_HighLoad = 100;
		}
		/// <summary>
		/// Construtor onde os valores são passados.
		/// </summary>
		public AutoGearBox_Gear_Config_TableItem(double onHoldLowLoad, double onHoldHighLoad, double riseRampLowLoad, double riseRampHighLoad, double offHoldLowLoad, double offHoldHighLoad, double fallRampLowLoad, double fallRampHighLoad, double onHoldPwmLowLoad, double onHoldPwmHighLoad, double totalPwmLowLoad, double totalPwmHighLoad, double offHoldPwmLowLoad, double offHoldPwmHighLoad)
		{
			// The totalPwm arguments land in the Final_PWM properties. Apart from that, the
			// arguments follow the property order above.
			On_Hold_LowLoad = onHoldLowLoad;
			On_Hold_HighLoad = onHoldHighLoad;
			Rise_Ramp_LowLoad = riseRampLowLoad;
			Rise_Ramp_HighLoad = riseRampHighLoad;
			Off_Hold_LowLoad = offHoldLowLoad;
			Off_Hold_HighLoad = offHoldHighLoad;
			Fall_Ramp_LowLoad = fallRampLowLoad;
			Fall_Ramp_HighLoad = fallRampHighLoad;
			On_Hold_PWM_LowLoad = onHoldPwmLowLoad;
			On_Hold_PWM_HighLoad = onHoldPwmHighLoad;
			Final_PWM_LowLoad = totalPwmLowLoad;
			Final_PWM_HighLoad = totalPwmHighLoad;
			Off_Hold_PWM_LowLoad = offHoldPwmLowLoad;
			Off_Hold_PWM_HighLoad = offHoldPwmHighLoad;
		}
		/// <summary>
		/// Provides an easy way to clone the current instance.
		/// </summary>
		/// <returns>
		/// A new copy of itself.
		/// </returns>
		public object Clone()
		{
			// This is a plain copy of doubles, so the result shares no state with this row.
			AutoGearBox_Gear_Config_TableItem item = new AutoGearBox_Gear_Config_TableItem();
			item.On_Hold_LowLoad = On_Hold_LowLoad;
			item.On_Hold_HighLoad = On_Hold_HighLoad;
			item.Rise_Ramp_LowLoad = Rise_Ramp_LowLoad;
			item.Rise_Ramp_HighLoad = Rise_Ramp_HighLoad;
			item.Off_Hold_LowLoad = Off_Hold_LowLoad;
			item.Off_Hold_HighLoad = Off_Hold_HighLoad;
			item.Fall_Ramp_LowLoad = Fall_Ramp_LowLoad;
			item.Fall_Ramp_HighLoad = Fall_Ramp_HighLoad;
			item.On_Hold_PWM_LowLoad = On_Hold_PWM_LowLoad;
			item.On_Hold_PWM_HighLoad = On_Hold_PWM_HighLoad;
			item.Final_PWM_LowLoad = Final_PWM_LowLoad;
			item.Final_PWM_HighLoad = Final_PWM_HighLoad;
			item.Off_Hold_PWM_LowLoad = Off_Hold_PWM_LowLoad;
			item.Off_Hold_PWM_HighLoad = Off_Hold_PWM_HighLoad;
			return item;
		}
		/// <summary>
		/// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Gear_Config_TableItem" />  objects are unequal.
		/// </summary>
		/// <param name="objeto1">The objeto1.</param>
		/// <param name="objeto2">The objeto2.</param>
		/// <returns>
		/// true if the values of <c>objeto1</c> and <c>objeto2</c> are not equal; otherwise, false.
		/// </returns>
		public static bool operator !=(AutoGearBox_Gear_Config_TableItem objeto1, AutoGearBox_Gear_Config_TableItem objeto2)
		{
			return !(objeto1 == objeto2);
		}
		/// <summary>
		/// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Gear_Config_TableItem" />  objects are equal.
		/// </summary>
		/// <param name="objeto1">The objeto1.</param>
		/// <param name="objeto2">The objeto2.</param>
		/// <returns>
		/// true if the values of <c>objeto1</c> and <c>objeto2</c> are equal; otherwise, false.
		/// </returns>
		public static bool operator ==(AutoGearBox_Gear_Config_TableItem objeto1, AutoGearBox_Gear_Config_TableItem objeto2)
		{
			// The same reference, including two nulls, counts as equal without reading any field.
			if ((object)objeto1 == (object)objeto2)
			{
				return true;
			}
			if ((object)objeto1 == null || (object)objeto2 == null)
			{
				return false;
			}
			// double.Equals is used here, so NaN matches NaN, the same as in Equals below.
			if (!objeto1.On_Hold_LowLoad.Equals(objeto2.On_Hold_LowLoad)) return false;
			if (!objeto1.On_Hold_HighLoad.Equals(objeto2.On_Hold_HighLoad)) return false;
			if (!objeto1.Rise_Ramp_LowLoad.Equals(objeto2.Rise_Ramp_LowLoad)) return false;
			if (!objeto1.Rise_Ramp_HighLoad.Equals(objeto2.Rise_Ramp_HighLoad)) return false;
			if (!objeto1.Off_Hold_LowLoad.Equals(objeto2.Off_Hold_LowLoad)) return false;
			if (!objeto1.Off_Hold_HighLoad.Equals(objeto2.Off_Hold_HighLoad)) return false;
			if (!objeto1.Fall_Ramp_LowLoad.Equals(objeto2.Fall_Ramp_LowLoad)) return false;
			if (!objeto1.Fall_Ramp_HighLoad.Equals(objeto2.Fall_Ramp_HighLoad)) return false;
			if (!objeto1.On_Hold_PWM_LowLoad.Equals(objeto2.On_Hold_PWM_LowLoad)) return false;
			if (!objeto1.On_Hold_PWM_HighLoad.Equals(objeto2.On_Hold_PWM_HighLoad)) return false;
			if (!objeto1.Final_PWM_LowLoad.Equals(objeto2.Final_PWM_LowLoad)) return false;
			if (!objeto1.Final_PWM_HighLoad.Equals(objeto2.Final_PWM_HighLoad)) return false;
			if (!objeto1.Off_Hold_PWM_LowLoad.Equals(objeto2.Off_Hold_PWM_LowLoad)) return false;
			if (!objeto1.Off_Hold_PWM_HighLoad.Equals(objeto2.Off_Hold_PWM_HighLoad)) return false;
			return true;
		}
		/// <summary>
		/// Determines whether the specified <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Gear_Config_TableItem" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Gear_Config_TableItem" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Gear_Config_TableItem" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			// obj is typed object, so this comparison is by reference and does not go through the
			// operator.
			if (this == obj)
			{
				return true;
			}
			// A null obj gives false below. An object of another type throws InvalidCastException
			// at this cast.
			AutoGearBox_Gear_Config_TableItem objeto2 = (AutoGearBox_Gear_Config_TableItem)obj;
			if (this == null || objeto2 == null)
			{
				return false;
			}
			if (!this.On_Hold_LowLoad.Equals(objeto2.On_Hold_LowLoad)) return false;
			if (!this.On_Hold_HighLoad.Equals(objeto2.On_Hold_HighLoad)) return false;
			if (!this.Rise_Ramp_LowLoad.Equals(objeto2.Rise_Ramp_LowLoad)) return false;
			if (!this.Rise_Ramp_HighLoad.Equals(objeto2.Rise_Ramp_HighLoad)) return false;
			if (!this.Off_Hold_LowLoad.Equals(objeto2.Off_Hold_LowLoad)) return false;
			if (!this.Off_Hold_HighLoad.Equals(objeto2.Off_Hold_HighLoad)) return false;
			if (!this.Fall_Ramp_LowLoad.Equals(objeto2.Fall_Ramp_LowLoad)) return false;
			if (!this.Fall_Ramp_HighLoad.Equals(objeto2.Fall_Ramp_HighLoad)) return false;
			if (!this.On_Hold_PWM_LowLoad.Equals(objeto2.On_Hold_PWM_LowLoad)) return false;
			if (!this.On_Hold_PWM_HighLoad.Equals(objeto2.On_Hold_PWM_HighLoad)) return false;
			if (!this.Final_PWM_LowLoad.Equals(objeto2.Final_PWM_LowLoad)) return false;
			if (!this.Final_PWM_HighLoad.Equals(objeto2.Final_PWM_HighLoad)) return false;
			if (!this.Off_Hold_PWM_LowLoad.Equals(objeto2.Off_Hold_PWM_LowLoad)) return false;
			if (!this.Off_Hold_PWM_HighLoad.Equals(objeto2.Off_Hold_PWM_HighLoad)) return false;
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
	#region Configuration Table Entity
	/// <summary>
	/// Class that represents the table definition itself to be used by the Configuration class
	/// </summary>
	[Serializable]
	public class AutoGearBox_Gear_Config_Table
	{
		/// <summary>
		/// Linhas da tabela.
		/// </summary>
		public AutoGearBox_Gear_Config_TableItem[] Tbl
		{
			get; set;
		}
		/// <summary>
		/// GenerateDefaultValues_II reads this same index range from the up-shift maps and from the
		/// PWM table. Those sources therefore need at least this many entries.
		/// </summary>
		public static readonly int TABLECAPACITY = 13;
		/// <summary>
		/// Inicializa a tabela e as linhas 
		/// </summary>
		public AutoGearBox_Gear_Config_Table()
		{
			// The array starts with null slots. Rows exist only after CopyFrom, Clone or one of
			// the GenerateDefaultValues methods fills them.
			Tbl = new AutoGearBox_Gear_Config_TableItem[TABLECAPACITY];
		}
		/// <summary>
		/// Provides an easy way to clone the current instance.
		/// </summary>
		/// <returns>A new copy of itself.</returns>
		public object Clone()
		{
			// A new array is built, and each slot takes a copy of the source row, so the clone
			// shares no row object with the source.
			AutoGearBox_Gear_Config_Table tbl = new AutoGearBox_Gear_Config_Table();
			tbl.Tbl = new AutoGearBox_Gear_Config_TableItem[TABLECAPACITY];
			for (int i = 0; i < TABLECAPACITY; i++)
			{
				tbl.Tbl[i] = (AutoGearBox_Gear_Config_TableItem)Tbl[i]?.Clone();
			}
			return tbl;
		}
		/// <summary>
		/// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Gear_Config_Table" /> objects are unequal.
		/// </summary>
		/// <param name="objeto1">The first TablefunctionAutoGearBox_Gear_Config_Table.</param>
		/// <param name="objeto2">The second TablefunctionAutoGearBox_Gear_Config_Table.</param>
		/// <returns>
		/// true if the values of <c>objeto1</c> and <c>objeto2</c> are not equal; otherwise, false.
		/// </returns>
		public static bool operator !=(AutoGearBox_Gear_Config_Table objeto1, AutoGearBox_Gear_Config_Table objeto2)
		{
			return !(objeto1 == objeto2);
		}
		/// <summary>
		/// Indicates whether the values of two specified <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Gear_Config_Table" /> objects are equal.
		/// </summary>
		/// <param name="objeto1">The first <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Gear_Config_Table" />.</param>
		/// <param name="objeto2">The second <see cref="T:FTAdjust.Configuration.Functions.AutoGearBox_Gear_Config_Table" />.</param>
		/// <returns>
		/// true if the values of <c>objeto1</c> and <c>objeto2</c> is equal; otherwise, false.
		/// </returns>
		public static bool operator ==(AutoGearBox_Gear_Config_Table objeto1, AutoGearBox_Gear_Config_Table objeto2)
		{
			if ((object)objeto1 == (object)objeto2)
			{
				return true;
			}
			if ((object)objeto1 == null || (object)objeto2 == null)
			{
				return false;
			}
			if (!Extensions.ItemsEqual(objeto1.Tbl, objeto2.Tbl)) return false;
			return true;
		}
		/// <summary>
		/// Determines whether the specified <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Gear_Config_Table" />, is equal to this instance.
		/// </summary>
		/// <param name="obj">The <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Gear_Config_Table" /> to compare with this instance.</param>
		/// <returns>
		///   <c>true</c> if the <see cref="T:VelnoTor.Coding.Configuration.Functions.AutoGearBox_Gear_Config_Table" /> is equal to this instance; otherwise, <c>false</c>.
		/// </returns>
		public override bool Equals(object obj)
		{
			if (this == obj)
			{
				return true;
			}
			AutoGearBox_Gear_Config_Table objeto2 = (AutoGearBox_Gear_Config_Table)obj;
			if (this == null || objeto2 == null)
			{
				return false;
			}
			if (!Extensions.ItemsEqual(this.Tbl, objeto2.Tbl))
			{
				return false;
			}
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
		#region Custom Methods
		/// <summary>
		/// Copia os dados de uma tabela para a outra.
		/// </summary>
		/// <param name="source">Tabela de origem.</param>
		public void CopyFrom(AutoGearBox_Gear_Config_Table source)
		{
			// As in Clone, each row is copied, so no row object is shared with the source. The source
			// needs at least TABLECAPACITY rows, or the loop throws IndexOutOfRangeException. A
			// null source throws only after this table's array has already been replaced.
			Tbl = new AutoGearBox_Gear_Config_TableItem[TABLECAPACITY];
			for (int i = 0; i < TABLECAPACITY; i++)
			{
				Tbl[i] = (AutoGearBox_Gear_Config_TableItem)source.Tbl[i]?.Clone();
			}
		}
		/// <summary>
		/// Gera a tabela default caso a solicitação seja feita e limpa os dados inseridos.
		/// </summary>
		public void GenerateDefaultValues()
		{
			// This discards the current array and fills every slot with a fresh row that carries
			// the constructor defaults.
			Tbl = new AutoGearBox_Gear_Config_TableItem[TABLECAPACITY];
			for (int i = 0; i < TABLECAPACITY; i++)
			{
				Tbl[i] = new AutoGearBox_Gear_Config_TableItem();
			}
		}
		/// <summary>
		/// Gera os endereços das tabelas de compensação de marchas.
		/// </summary>
		/// <param name="ajuste">Ajuste de onde as tabelas de tempos e PWM são lidas.</param>
		public void GenerateDefaultValues_II(Adjust ajuste)
		{
			AutoGearboxOutMapItem tabelaUpShift = null;
			AutoGearboxOutMapItem tabelaIntermadiaria = null;
			AutoGearboxOutMapItem tabelaIntermadiariaAnterior = null;
			// Every row is reset before the null checks below. When a source is missing, the
			// method returns a table of defaults, not the previous contents.
			Tbl = new AutoGearBox_Gear_Config_TableItem[TABLECAPACITY];
			for (int i = 0; i < TABLECAPACITY; i++)
			{
				Tbl[i] = new AutoGearBox_Gear_Config_TableItem();
			}
			// This early return leaves all thirteen rows at their defaults.
			if ((ajuste == null) || (ajuste.Config == null) || (ajuste.Config.AutoGearBox_Timers_Table == null) || (ajuste.Config.AutoGearboxOut_Map_Up.Items == null)) return;
			for (int indice = 0; indice < TABLECAPACITY; indice++)
			{
				// When intermediate gears are enabled, rows from index 2 on take their solenoid
				// pattern from two entries of the intermediate down-shift map. They do not use an
				// up-shift map.
				if ((ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN) && (indice > 1))
				{
					// pos is 2·indice − 1, capped at TABLECAPACITY. Index 2 reads entry 3, index 5
					// reads entry 9 and index 7 reads entry 13. Index 8 gives 15 and is capped to
					// 13, as are all higher indices.
					int pos = (indice * 2) - 1;
					if (pos > TABLECAPACITY) pos = TABLECAPACITY;
					tabelaIntermadiariaAnterior = ajuste.Config.AutoGearboxOut_Interm_Map_Down.Items[pos].Clone();
					tabelaIntermadiaria = ajuste.Config.AutoGearboxOut_Interm_Map_Down.Items[indice].Clone();
					// A solenoid counts as active when it is set in either of the two entries, so
					// the pattern is the union of both.
					tabelaUpShift.Solenoid_1 = (tabelaIntermadiariaAnterior.Solenoid_1) | (tabelaIntermadiaria.Solenoid_1);
					tabelaUpShift.Solenoid_2 = (tabelaIntermadiariaAnterior.Solenoid_2) | (tabelaIntermadiaria.Solenoid_2);
					tabelaUpShift.Solenoid_3 = (tabelaIntermadiariaAnterior.Solenoid_3) | (tabelaIntermadiaria.Solenoid_3);
					tabelaUpShift.Solenoid_4 = (tabelaIntermadiariaAnterior.Solenoid_4) | (tabelaIntermadiaria.Solenoid_4);
					tabelaUpShift.Solenoid_5 = (tabelaIntermadiariaAnterior.Solenoid_5) | (tabelaIntermadiaria.Solenoid_5);
					tabelaUpShift.Solenoid_6 = (tabelaIntermadiariaAnterior.Solenoid_6) | (tabelaIntermadiaria.Solenoid_6);
					tabelaUpShift.Solenoid_7 = (tabelaIntermadiariaAnterior.Solenoid_7) | (tabelaIntermadiaria.Solenoid_7);
					tabelaUpShift.Solenoid_8 = (tabelaIntermadiariaAnterior.Solenoid_8) | (tabelaIntermadiaria.Solenoid_8);
				}
				else
				{
					// Rows 0 and 1 use the up-shift entry at the same index, and so does every row
					// when intermediate gears are off. The intermediate entry is cloned because,
					// from index 2 on, its flags are overwritten in place on this object. The
					// plain up-shift entry is never written to here.
					tabelaUpShift = ajuste.Config.AuxOutFlags7.AutoGearBox_InterGears_EN ? ajuste.Config.AutoGearboxOut_Interm_Map_Up.Items[indice].Clone() : ajuste.Config.AutoGearboxOut_Map_Up.Items[indice];
				}

				#region Atualiza a tabela de SHIFT TIMER com os valores da velocidade de comutação
				// Solenoids are scanned from 1 to 8, and the break at the end stops at the first
				// active one. Only the lowest-numbered active solenoid sets this row. A row with
				// no active solenoid keeps its defaults.
				for (int indiceGeral = 1; indiceGeral <= 8; indiceGeral++)
				{
					bool estado = false;
					switch (indiceGeral)
					{
						case 1:
							{
								estado = tabelaUpShift.Solenoid_1;
								break;
							}
						case 2:
							{
								estado = tabelaUpShift.Solenoid_2;
								break;
							}
						case 3:
							{
								estado = tabelaUpShift.Solenoid_3;
								break;
							}
						case 4:
							{
								estado = tabelaUpShift.Solenoid_4;
								break;
							}
						case 5:
							{
								estado = tabelaUpShift.Solenoid_5;
								break;
							}
						case 6:
							{
								estado = tabelaUpShift.Solenoid_6;
								break;
							}
						case 7:
							{
								estado = tabelaUpShift.Solenoid_7;
								break;
							}
						case 8:
							{
								estado = tabelaUpShift.Solenoid_8;
								break;
							}
					}
					if (estado)
					{
						// Each solenoid owns three consecutive timer rows, starting at 3·(n−1)+1.
						// Solenoid 1 uses rows 1–3, solenoid 2 uses rows 4–6 and solenoid 8 uses
						// rows 22–24. The timer table needs at least 25 rows whenever solenoid 8
						// is active.
						int indexTimer = ((indiceGeral - 1) * 3) + 1;
						int indexPWM = (indiceGeral * 2) - 1;
						double pwmHoldOn = 0;
						double pwmHoldOff = 0;

						// Each timer is the mean of the TPS_2 and TPS_3 columns of its timer row,
						// and low and high load get the same value. For example, TPS_2 = 10 and
						// TPS_3 = 20 give 15 for both. The first of the three rows sets the rise
						// ramp.
						Tbl[indice].Rise_Ramp_LowLoad = (ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer].TPS_2 + ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer].TPS_3) / 2;
						Tbl[indice].Rise_Ramp_HighLoad = (ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer].TPS_2 + ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer].TPS_3) / 2;

						// The second of the solenoid's three rows sets the fall ramp.
						Tbl[indice].Fall_Ramp_LowLoad = (ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 1].TPS_2 + ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 1].TPS_3) / 2;
						Tbl[indice].Fall_Ramp_HighLoad = (ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 1].TPS_2 + ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 1].TPS_3) / 2;

						// The third row sets the on-hold time.
						Tbl[indice].On_Hold_LowLoad = (ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 2].TPS_2 + ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 2].TPS_3) / 2;
						Tbl[indice].On_Hold_HighLoad = (ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 2].TPS_2 + ajuste.Config.AutoGearBox_Timers_Table.Tbl[indexTimer + 2].TPS_3) / 2;

						// The PWM row is chosen by this table's index, not by the timer index.
						// Solenoids 1 to 8 map to columns A to H.
						switch (indiceGeral)
						{
							case 1:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolA;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolA;
									break;
								}
							case 2:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolB;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolB;
									break;
								}
							case 3:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolC;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolC;
									break;
								}
							case 4:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolD;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolD;
									break;
								}
							case 5:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolE;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolE;
									break;
								}
							case 6:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolF;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolF;
									break;
								}
							case 7:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolG;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolG;
									break;
								}
							case 8:
								{
									pwmHoldOn = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_HOLD_SolH;
									pwmHoldOff = ajuste.Config.AutoGearBox_Pwm_Table.Table[indice].PWM_SolH;
									break;
								}
						}
						// The hold column feeds only the on-hold PWM. The plain column feeds both
						// the final and the off-hold PWM. Each value is the same for low and high
						// load.
						Tbl[indice].On_Hold_PWM_LowLoad = pwmHoldOn;
						Tbl[indice].On_Hold_PWM_HighLoad = pwmHoldOn;
						Tbl[indice].Final_PWM_LowLoad = pwmHoldOff;
						Tbl[indice].Final_PWM_HighLoad = pwmHoldOff;
						Tbl[indice].Off_Hold_PWM_LowLoad = pwmHoldOff;
						Tbl[indice].Off_Hold_PWM_HighLoad = pwmHoldOff;
						break;
					}
				}
				#endregion
			}
		}
		public void GetSolenoideConfigByGear(Adjust ajuste)
		{

		}
		#endregion
	}
	#endregion
}
