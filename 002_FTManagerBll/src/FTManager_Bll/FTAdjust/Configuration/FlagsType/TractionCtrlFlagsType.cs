/*
 * Holds one set of traction-control configuration flags: on/off switches, input and output
 * inversion bits, and four enum-valued mode choices. The constructor gives every property a
 * default. Clone copies each value into a new instance. The == operator and Equals each compare
 * the same twenty-six properties one by one and return at the first difference. Because every
 * field is a bool or an enum, a copy shares no state with its source. Any property added to the
 * class has to be added in four places (constructor, Clone, == and Equals), or copies and
 * comparisons will not include it.
 */
using System;

namespace FTManager_Bll.FTAdjust.Configuration.FlagsType
{
	/// <summary>
	/// The runtime serializer stores the private fields by name, so renaming or removing one
	/// changes the stored form that serializer reads and writes.
	/// </summary>
	[Serializable()]
	public class TractionCtrlFlagsType
	{
		#region Declarações
		// Enum definitions
		public enum ACT_ActivationModeEnum
		{
			/// <summary>
			/// None of these enums set explicit values, so members number from 0 in declaration
			/// order: AlwaysON is 0 and Button is 4. Inserting or reordering members changes the
			/// number behind any saved or transmitted value.
			/// </summary>
			AlwaysON, ValidatedLaunch, Dashboard, Switch, Button
		} // ACT_ActivationModeEnum

		public enum ACT_InitializationModeEnum
		{
			/// <summary>
			/// ON is 0 and OFF is 1, so ON is also what an unassigned field holds; the constructor
			/// still sets it explicitly.
			/// </summary>
			ON, OFF
		} // ACT_InitializationModeEnum

		public enum ACT_SelectionModeEnum
		{
			/// <summary>
			/// Members number 0 to 4 with Dashboard first, so the constructor's default Dashboard
			/// is also the zero value.
			/// </summary>
			Dashboard, GearBased, AnalogSwitch, TableButton, UpDownButton
		} // ACT_SelectionModeEnum

		public enum ACT_ControlModeEnum
		{
			/// <summary>
			/// Speed_TPS is 2, so unlike the other three enums the constructor's default here is
			/// not the zero value; a field that was never assigned would hold Time_TPS (0) instead.
			/// </summary>
			Time_TPS, RPM_TPS, Speed_TPS
		} // ACT_ControlModeEnum

		/// <summary>
		/// Backing fields, one per public property; each property reads and writes its field
		/// directly.
		/// </summary>
		private bool _Enabled;
		private ACT_ActivationModeEnum _Activation_Mode;
		private bool _Activation_Input_Inv;
		private bool _MaxSpeed_En;
		private bool _GearChange_Lock_En;
		private bool _ValidLaunch_Lock_En;
		private ACT_InitializationModeEnum _Initialization_Mode;
		private ACT_SelectionModeEnum _Selection_Mode;
		/// <summary>
		/// Eight input-inversion flags, six numbered table inputs plus up and down, each set,
		/// copied and compared independently of the others.
		/// </summary>
		private bool _Table1_Input_Inv;
		private bool _Table2_Input_Inv;
		private bool _Table3_Input_Inv;
		private bool _Table4_Input_Inv;
		private bool _Table5_Input_Inv;
		private bool _Table6_Input_Inv;
		private bool _TableUp_Input_Inv;
		private bool _TableDown_Input_Inv;
		private ACT_ControlModeEnum _Control_Mode;
		private bool _Actuator_Retard;
		private bool _Actuator_CUT;
		private bool _Actuator_ETC;
		private bool _Output_Inv;
		private bool _BoostController1_EN;
		private bool _BoostController2_EN;
		private bool _eGate_EN;
		private bool _RPM_Ref;
		private bool _Actuator_Torque;

		/// <summary>
		/// Properties perform no validation: an enum property accepts any integer cast to its type,
		/// even one outside the declared members, and stores it as given.
		/// </summary>
		public bool Enabled
		{
			get { return _Enabled; }
			set { _Enabled = value; }
		}

		public ACT_ActivationModeEnum Activation_Mode
		{
			get { return _Activation_Mode; }
			set { _Activation_Mode = value; }
		}

		public bool Activation_Input_Inv
		{
			get { return _Activation_Input_Inv; }
			set { _Activation_Input_Inv = value; }
		}

		public bool MaxSpeed_En
		{
			get { return _MaxSpeed_En; }
			set { _MaxSpeed_En = value; }
		}

		public bool GearChange_Lock_En
		{
			get { return _GearChange_Lock_En; }
			set { _GearChange_Lock_En = value; }
		}

		public bool ValidLaunch_Lock_En
		{
			get { return _ValidLaunch_Lock_En; }
			set { _ValidLaunch_Lock_En = value; }
		}

		public ACT_InitializationModeEnum Initialization_Mode
		{
			get { return _Initialization_Mode; }
			set { _Initialization_Mode = value; }
		}

		public ACT_SelectionModeEnum Selection_Mode
		{
			get { return _Selection_Mode; }
			set { _Selection_Mode = value; }
		}

		public bool Table1_Input_Inv
		{
			get { return _Table1_Input_Inv; }
			set { _Table1_Input_Inv = value; }
		}

		public bool Table2_Input_Inv
		{
			get { return _Table2_Input_Inv; }
			set { _Table2_Input_Inv = value; }
		}

		public bool Table3_Input_Inv
		{
			get { return _Table3_Input_Inv; }
			set { _Table3_Input_Inv = value; }
		}

		public bool Table4_Input_Inv
		{
			get { return _Table4_Input_Inv; }
			set { _Table4_Input_Inv = value; }
		}

		public bool Table5_Input_Inv
		{
			get { return _Table5_Input_Inv; }
			set { _Table5_Input_Inv = value; }
		}

		public bool Table6_Input_Inv
		{
			get { return _Table6_Input_Inv; }
			set { _Table6_Input_Inv = value; }
		}

		public bool TableUp_Input_Inv
		{
			get { return _TableUp_Input_Inv; }
			set { _TableUp_Input_Inv = value; }
		}

		public bool TableDown_Input_Inv
		{
			get { return _TableDown_Input_Inv; }
			set { _TableDown_Input_Inv = value; }
		}

		public ACT_ControlModeEnum Control_Mode
		{
			get { return _Control_Mode; }
			set { _Control_Mode = value; }
		}

		public bool Actuator_Retard
		{
			get { return _Actuator_Retard; }
			set { _Actuator_Retard = value; }
		}

		public bool Actuator_CUT
		{
			get { return _Actuator_CUT; }
			set { _Actuator_CUT = value; }
		}

		public bool Actuator_ETC
		{
			get { return _Actuator_ETC; }
			set { _Actuator_ETC = value; }
		}
		public bool Output_Inv
		{
			get { return _Output_Inv; }
			set { _Output_Inv = value; }
		}

		public bool BoostController1_EN
		{
			get { return _BoostController1_EN; }
			set { _BoostController1_EN = value; }
		}
		public bool BoostController2_EN
		{
			get { return _BoostController2_EN; }
			set { _BoostController2_EN = value; }
		}
		public bool eGate_EN
		{
			get { return _eGate_EN; }
			set { _eGate_EN = value; }
		}

		public bool RPM_Ref
		{
			get { return _RPM_Ref; }
			set { _RPM_Ref = value; }
		}

		public bool Actuator_Torque
		{
			get { return _Actuator_Torque; }
			set { _Actuator_Torque = value; }
		}
		#endregion
		#region Construtor
		/// <summary>
		/// Sets every property to a known default: all bools are false except Actuator_Retard,
		/// Actuator_CUT and Actuator_Torque, which start true, and the modes start at AlwaysON, ON,
		/// Dashboard and Speed_TPS. Two freshly built instances therefore compare equal with both
		/// == and Equals.
		/// </summary>
		public TractionCtrlFlagsType()
		{
			Enabled = false;
			Activation_Mode = ACT_ActivationModeEnum.AlwaysON;
			Activation_Input_Inv = false;
			MaxSpeed_En = false;
			GearChange_Lock_En = false;
			ValidLaunch_Lock_En = false;
			Initialization_Mode = ACT_InitializationModeEnum.ON;
			Selection_Mode = ACT_SelectionModeEnum.Dashboard;
			Table1_Input_Inv = false;
			Table2_Input_Inv = false;
			Table3_Input_Inv = false;
			Table4_Input_Inv = false;
			Table5_Input_Inv = false;
			Table6_Input_Inv = false;
			TableUp_Input_Inv = false;
			TableDown_Input_Inv = false;
			Control_Mode = ACT_ControlModeEnum.Speed_TPS;
			Actuator_Retard = true;
			Actuator_CUT = true;
			Actuator_ETC = false;
			Output_Inv = false;
			BoostController1_EN = false;
			BoostController2_EN = false;
			eGate_EN = false;
			RPM_Ref = false;
			Actuator_Torque = true;
		}
		#endregion
		#region Funções de Apoio
		/// <summary>
		/// Builds a new instance through the constructor and then overwrites all twenty-six
		/// properties, so none of the constructor defaults survive into the copy. The result is
		/// typed object, so callers must cast it back; since all values are bools and enums,
		/// changing the copy never affects the original.
		/// </summary>
		public object Clone()
		{
			TractionCtrlFlagsType novo = new TractionCtrlFlagsType();

			novo.Enabled = Enabled;
			novo.Activation_Mode = Activation_Mode;
			novo.Activation_Input_Inv = Activation_Input_Inv;
			novo.MaxSpeed_En = MaxSpeed_En;
			novo.GearChange_Lock_En = GearChange_Lock_En;
			novo.ValidLaunch_Lock_En = ValidLaunch_Lock_En;
			novo.Initialization_Mode = Initialization_Mode;
			novo.Selection_Mode = Selection_Mode;
			novo.Table1_Input_Inv = Table1_Input_Inv;
			novo.Table2_Input_Inv = Table2_Input_Inv;
			novo.Table3_Input_Inv = Table3_Input_Inv;
			novo.Table4_Input_Inv = Table4_Input_Inv;
			novo.Table5_Input_Inv = Table5_Input_Inv;
			novo.Table6_Input_Inv = Table6_Input_Inv;
			novo.TableUp_Input_Inv = TableUp_Input_Inv;
			novo.TableDown_Input_Inv = TableDown_Input_Inv;
			novo.Control_Mode = Control_Mode;
			novo.Actuator_Retard = Actuator_Retard;
			novo.Actuator_CUT = Actuator_CUT;
			novo.Actuator_ETC = Actuator_ETC;
			novo.Output_Inv = Output_Inv;
			novo.BoostController1_EN = BoostController1_EN;
			novo.BoostController2_EN = BoostController2_EN;
			novo.eGate_EN = eGate_EN;
			novo.RPM_Ref = RPM_Ref;
			novo.Actuator_Torque = Actuator_Torque;
			return novo;
		}
		/// <summary>
		/// Defined as the negation of ==, so it follows whatever == decides, including true when
		/// exactly one side is null.
		/// </summary>
		public static bool operator !=(TractionCtrlFlagsType objeto1, TractionCtrlFlagsType objeto2)
		{
			return !(objeto1 == objeto2);
		}
		/// <summary>
		/// Returns true at once when both arguments are the same reference, which also covers both
		/// being null; otherwise a single null gives false. The null test casts to object so that
		/// it is a plain reference comparison; written as objeto1 == null it would call this
		/// operator again and recurse without end.
		/// </summary>
		public static bool operator ==(TractionCtrlFlagsType objeto1, TractionCtrlFlagsType objeto2)
		{
			// Verifica se é o mesmo objeto.
			if (System.Object.ReferenceEquals(objeto1, objeto2))
			{
				return true;
			}
			// Verifica se algum dos objetos é null
			else if (((object)objeto1 == null) || ((object)objeto2 == null))
			{
				return false;
			}
			// Verifica se todos os atributos são iguais...
			else if (objeto1.Enabled != objeto2.Enabled) return false;
			else if (objeto1.Activation_Mode != objeto2.Activation_Mode) return false;
			else if (objeto1.Activation_Input_Inv != objeto2.Activation_Input_Inv) return false;
			else if (objeto1.MaxSpeed_En != objeto2.MaxSpeed_En) return false;
			else if (objeto1.GearChange_Lock_En != objeto2.GearChange_Lock_En) return false;
			else if (objeto1.ValidLaunch_Lock_En != objeto2.ValidLaunch_Lock_En) return false;
			else if (objeto1.Initialization_Mode != objeto2.Initialization_Mode) return false;
			else if (objeto1.Selection_Mode != objeto2.Selection_Mode) return false;
			else if (objeto1.Table1_Input_Inv != objeto2.Table1_Input_Inv) return false;
			else if (objeto1.Table2_Input_Inv != objeto2.Table2_Input_Inv) return false;
			else if (objeto1.Table3_Input_Inv != objeto2.Table3_Input_Inv) return false;
			else if (objeto1.Table4_Input_Inv != objeto2.Table4_Input_Inv) return false;
			else if (objeto1.Table5_Input_Inv != objeto2.Table5_Input_Inv) return false;
			else if (objeto1.Table6_Input_Inv != objeto2.Table6_Input_Inv) return false;
			else if (objeto1.TableUp_Input_Inv != objeto2.TableUp_Input_Inv) return false;
			else if (objeto1.TableDown_Input_Inv != objeto2.TableDown_Input_Inv) return false;
			else if (objeto1.Control_Mode != objeto2.Control_Mode) return false;
			else if (objeto1.Actuator_Retard != objeto2.Actuator_Retard) return false;
			else if (objeto1.Actuator_CUT != objeto2.Actuator_CUT) return false;
			else if (objeto1.Actuator_ETC != objeto2.Actuator_ETC) return false;
			else if (objeto1.Output_Inv != objeto2.Output_Inv) return false;
			else if (objeto1.BoostController1_EN != objeto2.BoostController1_EN) return false;
			else if (objeto1.BoostController2_EN != objeto2.BoostController2_EN) return false;
			else if (objeto1.eGate_EN != objeto2.eGate_EN) return false;
			else if (objeto1.RPM_Ref != objeto2.RPM_Ref) return false;
			else if (objeto1.Actuator_Torque != objeto2.Actuator_Torque) return false;
			// Não vem até aqui, retorna verdadeiro, os membros são todos iguais.
			return true;
		}
		/// <summary>
		/// Unlike ==, Equals accepts any object: an obj of another type, or null, becomes null
		/// through the as cast and yields false. Fields are compared with each value's own Equals
		/// in the same order as ==, so the two agree for any pair of this type. Example: two
		/// instances that differ only in eGate_EN pass the first twenty-three checks and return
		/// false at the twenty-fourth.
		/// </summary>
		public override bool Equals(System.Object obj)
		{
			// Verifica se é o mesmo objeto.
			if (System.Object.ReferenceEquals(this, obj))
			{
				// The same reference, as when an instance is compared with itself, is equal
				// without any field being checked.
				return true;
			}

			// Obtém a referecia para o objeto
			TractionCtrlFlagsType objeto2 = obj as TractionCtrlFlagsType;

			// Verifica se algum dos objetos é null
			if (((object)this == null) || ((object)objeto2 == null))
			{
				return false;
			}

			// Verifica se todos os atributos são iguais...
			if (!this.Enabled.Equals(objeto2.Enabled)) return false;
			if (!this.Activation_Mode.Equals(objeto2.Activation_Mode)) return false;
			if (!this.Activation_Input_Inv.Equals(objeto2.Activation_Input_Inv)) return false;
			if (!this.MaxSpeed_En.Equals(objeto2.MaxSpeed_En)) return false;
			if (!this.GearChange_Lock_En.Equals(objeto2.GearChange_Lock_En)) return false;
			if (!this.ValidLaunch_Lock_En.Equals(objeto2.ValidLaunch_Lock_En)) return false;
			if (!this.Initialization_Mode.Equals(objeto2.Initialization_Mode)) return false;
			if (!this.Selection_Mode.Equals(objeto2.Selection_Mode)) return false;
			if (!this.Table1_Input_Inv.Equals(objeto2.Table1_Input_Inv)) return false;
			if (!this.Table2_Input_Inv.Equals(objeto2.Table2_Input_Inv)) return false;
			if (!this.Table3_Input_Inv.Equals(objeto2.Table3_Input_Inv)) return false;
			if (!this.Table4_Input_Inv.Equals(objeto2.Table4_Input_Inv)) return false;
			if (!this.Table5_Input_Inv.Equals(objeto2.Table5_Input_Inv)) return false;
			if (!this.Table6_Input_Inv.Equals(objeto2.Table6_Input_Inv)) return false;
			if (!this.TableUp_Input_Inv.Equals(objeto2.TableUp_Input_Inv)) return false;
			if (!this.TableDown_Input_Inv.Equals(objeto2.TableDown_Input_Inv)) return false;
			if (!this.Control_Mode.Equals(objeto2.Control_Mode)) return false;
			if (!this.Actuator_Retard.Equals(objeto2.Actuator_Retard)) return false;
			if (!this.Actuator_CUT.Equals(objeto2.Actuator_CUT)) return false;
			if (!this.Actuator_ETC.Equals(objeto2.Actuator_ETC)) return false;
			if (!this.Output_Inv.Equals(objeto2.Output_Inv)) return false;
			if (!this.BoostController1_EN.Equals(objeto2.BoostController1_EN)) return false;
			if (!this.BoostController2_EN.Equals(objeto2.BoostController2_EN)) return false;
			if (!this.eGate_EN.Equals(objeto2.eGate_EN)) return false;
			if (!this.RPM_Ref.Equals(objeto2.RPM_Ref)) return false;
			if (!this.Actuator_Torque.Equals(objeto2.Actuator_Torque)) return false;
			// Não vem até aqui, retorna verdadeiro, os membros são todos iguais.
			return true;
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
		#endregion
	}
}
