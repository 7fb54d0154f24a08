/*
 * Hosts four solenoid-valve icon controls and shows only the one that matches ValveType, with
 * several valve models sharing one icon. Changing ValveType clears the child controls, adds the
 * matching icon, then pushes the current position and selection into it. Later position or
 * selection changes go only to the icon for the current model. A click on a child icon is raised
 * as this control's own Click.
 */
using System.Diagnostics.CodeAnalysis;
using System.Windows.Forms;
using System.ComponentModel.Design;
using System.ComponentModel;
using System;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
	[DefaultEvent("Click")]
	public partial class L_SVControl : UserControl
	{
		private EnumSolenoidValveModel _valveType = EnumSolenoidValveModel.FCV10AL;
		public EnumSolenoidValveModel ValveType
		{
			get { return _valveType; }
			set
			{
				if (_valveType != value) {
					_valveType = value;
					OnConfigChanged();
				}
			}
		}

		private bool _selected = false;

		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (_selected != value) {
					_selected = value;
					OnSelectedChanged();
				}
			}
		}

		/// <summary>
		/// No range check here; the value is passed unchanged to the active icon control.
		/// </summary>
		private int _valvePosition = 1;
		public int ValvePosition
		{
			get { return _valvePosition; }
			set
			{
				if (_valvePosition != value) {
					_valvePosition = value;
					OnValvePositionChanged();
				}
			}
		}

		public L_SVControl()
		{
			InitializeComponent();
			// The designer adds all four icons at the same spot, so this call leaves only the one
			// for the default model.
			OnConfigChanged();
		}

		void OnConfigChanged()
		{
			SuspendLayout();

			// The icons stay referenced by their fields; a model that is not listed below leaves
			// this control with no child.
			this.Controls.Clear();
			switch (_valveType) {
				case EnumSolenoidValveModel.LPGEUnit:
				case EnumSolenoidValveModel.FCV10AL:
				case EnumSolenoidValveModel.FCV10ALvp:
					this.Controls.Add(svIcon_10AL);
					break;
				case EnumSolenoidValveModel.FCV11AL:
					this.Controls.Add(svIcon_11AL);
					break;
				case EnumSolenoidValveModel.FCV11ALS:
				case EnumSolenoidValveModel.RSV30A:
					this.Controls.Add(svIcon_11ALS);
					break;
				case EnumSolenoidValveModel.FCV15AL:
					this.Controls.Add(svIcon_15AL);
					break;
			}

			// Icons that were hidden kept stale values, because updates go only to the active
			// icon, so the current state is pushed again here.
			OnValvePositionChanged();
			OnSelectedChanged();

			ResumeLayout(false);
			PerformLayout();
		}

		void OnValvePositionChanged()
		{
			// The model-to-icon mapping must stay the same as in OnConfigChanged and
			// OnSelectedChanged.
			switch (_valveType) {
				case EnumSolenoidValveModel.LPGEUnit:
				case EnumSolenoidValveModel.FCV10AL:
				case EnumSolenoidValveModel.FCV10ALvp:
					svIcon_10AL.ValvePosition = _valvePosition;
					break;
				case EnumSolenoidValveModel.FCV11AL:
					svIcon_11AL.ValvePosition = _valvePosition;
					break;
				case EnumSolenoidValveModel.FCV11ALS:
				case EnumSolenoidValveModel.RSV30A:
					svIcon_11ALS.ValvePosition = _valvePosition;
					break;
				case EnumSolenoidValveModel.FCV15AL:
					svIcon_15AL.ValvePosition = _valvePosition;
					break;
			}
		}

		void OnSelectedChanged()
		{
			switch (_valveType) {
				case EnumSolenoidValveModel.LPGEUnit:
				case EnumSolenoidValveModel.FCV10AL:
				case EnumSolenoidValveModel.FCV10ALvp:
					svIcon_10AL.Selected = _selected;
					break;
				case EnumSolenoidValveModel.FCV11AL:
					svIcon_11AL.Selected = _selected;
					break;
				case EnumSolenoidValveModel.FCV11ALS:
				case EnumSolenoidValveModel.RSV30A:
					svIcon_11ALS.Selected = _selected;
					break;
				case EnumSolenoidValveModel.FCV15AL:
					svIcon_15AL.Selected = _selected;
					break;
			}
		}

		void OnChildClick(object sender, EventArgs e)
		{
			// Lets a container subscribe to one Click for the whole control.
			OnClick(e);
		}
	}
}
