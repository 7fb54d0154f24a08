/*
 * Shows one of four valve icon child controls, picked by the valve model, and passes this
 * control's position and selected state on to that icon. The designer code creates all four icons
 * and adds them at (0,0), and then OnConfigChanged clears the Controls collection and adds back
 * only the icon that matches _valveType. Setting ValveType, ValvePosition or Selected to a new
 * value refreshes the icon that is shown, while setting an equal value does nothing. A click on
 * any icon is raised again as this control's Click, which is its default event.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;


namespace Calvetix.LCDriver.CBM20A.Subcontroller
{
	[DefaultEvent("Click")]
	public class SVControl : UserControl
	{
		private EnumSolenoidValveModel _valveType = EnumSolenoidValveModel.FCV10ALvp;
		/// <summary>
		/// OnConfigChanged in the constructor copies this value onto the icon that is shown, so it
		/// replaces that icon's own designer value.
		/// </summary>
		private int _valvePosition = 1;
		private bool _selected = false;

		private IContainer components = null;
		private SVIconControl_10AL svIcon_10AL;
		private SVIconControl_11AL svIcon_11AL;
		private SVIconControl_11ALS svIcon_11ALS;
		private SVIconControl_15AL svIcon_15AL;

		// コンストラクタ
		public SVControl()
		{
			InitializeComponent();
			// InitializeComponent leaves all four icons stacked on top of each other, so this call
			// removes every icon but the one for the default FCV10ALvp model and copies the
			// current state onto it.
			OnConfigChanged();
		}

		#region プロパティ
		/// <summary>
		/// Sets switching valve type.
		/// </summary>
		[Category("Configuration")]
		public EnumSolenoidValveModel ValveType
		{
			get { return _valveType; }
			set 
			{
				if (_valveType != value)
				{
					_valveType = value;
					OnConfigChanged();
				}
			}
		}

		/// <summary>
		/// Selected state of flow path
		/// </summary>
		[Category("Configuration")]
		public bool Selected
		{
			get { return _selected; }
			set
			{
				if (_selected != value)
				{
					_selected = value;
					OnSelectedChanged();
				}
			}
		}

		/// <summary>
		/// Position of selector valve
		/// </summary>
		[Category("Configuration")]
		public int ValvePosition
		{
			get { return _valvePosition; }
			set 
			{
				if (_valvePosition != value)
				{
					_valvePosition = value;
					OnValvePositionChanged();
				}
			}
		}
		#endregion

		#region プライベート・メソッド
		/// <summary>
		/// Called when configuration is changed
		/// </summary>
		/// <remarks>
		/// Reconstructs the diagram
		/// </remarks>
		private void OnConfigChanged()
		{
			// Layout is suspended so that clearing and adding back the children ends in a single
			// layout pass.
			this.SuspendLayout();

			// Remove controls
			this.Controls.Clear();

			// Add controls
			switch (_valveType)
			{
				// Models listed under one case share an icon. A model with no case here, such as
				// None, leaves the control empty, and the two update methods below then change
				// nothing either.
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

			// The newly shown icon may still hold state from earlier use or its designer defaults,
			// so both current values are pushed onto it after the switch.
			OnValvePositionChanged();
			OnSelectedChanged();

			this.ResumeLayout(false);
			this.PerformLayout();
		}

		/// <summary>
		/// Called when valve position is changed
		/// </summary>
		private void OnValvePositionChanged()
		{
			switch (_valveType)
			{
				case EnumSolenoidValveModel.LPGEUnit:
				case EnumSolenoidValveModel.FCV10AL:
				case EnumSolenoidValveModel.FCV10ALvp:
					// Only the icon for the current model is updated, so hidden icons keep old
					// values until OnConfigChanged shows them again.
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

		/// <summary>
		/// Called when selector is changed
		/// </summary>
		private void OnSelectedChanged()
		{
			switch (_valveType)
			{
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

		/// <summary>
		/// Propagate the click event of the child control
		/// </summary>
		private void OnChildClick(object sender, EventArgs e)
		{
			// Calling OnClick lets handlers attached to this control's Click run when the user
			// clicks a child icon.
			this.OnClick(e);
		}

		#endregion

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code
		/// <summary>
		/// The control's size of 66x29 matches the widest icon, 11AL.
		/// </summary>
		private void InitializeComponent()
		{
			this.svIcon_10AL = new SVIconControl_10AL();
			this.svIcon_11AL = new SVIconControl_11AL();
			this.svIcon_11ALS = new SVIconControl_11ALS();
			this.svIcon_15AL = new SVIconControl_15AL();
			this.SuspendLayout();
			// 
			// svIcon_10AL
			// 
			this.svIcon_10AL.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.svIcon_10AL.ForeColor = Color.FromArgb(13, 103, 172);
			this.svIcon_10AL.Location = new Point(0, 0);
			this.svIcon_10AL.Name = "svIcon_10AL";
			this.svIcon_10AL.Selected = false;
			this.svIcon_10AL.Size = new Size(51, 29);
			this.svIcon_10AL.TabIndex = 0;
			this.svIcon_10AL.ValvePosition = 1;
			this.svIcon_10AL.Click += new EventHandler(this.OnChildClick);
			// 
			// svIcon_11AL
			// 
			this.svIcon_11AL.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.svIcon_11AL.ForeColor = Color.FromArgb(13, 103, 172);
			this.svIcon_11AL.Location = new Point(0, 0);
			this.svIcon_11AL.Name = "svIcon_11AL";
			this.svIcon_11AL.Selected = false;
			this.svIcon_11AL.Size = new Size(66, 29);
			this.svIcon_11AL.TabIndex = 1;
			this.svIcon_11AL.ValvePosition = 0;
			this.svIcon_11AL.Click += new EventHandler(this.OnChildClick);
			// 
			// svIcon_11ALS
			// 
			this.svIcon_11ALS.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.svIcon_11ALS.ForeColor = Color.FromArgb(13, 103, 172);
			this.svIcon_11ALS.Location = new Point(0, 0);
			this.svIcon_11ALS.Name = "svIcon_11ALS";
			this.svIcon_11ALS.Selected = false;
			this.svIcon_11ALS.Size = new Size(51, 29);
			this.svIcon_11ALS.TabIndex = 2;
			this.svIcon_11ALS.ValvePosition = 0;
			this.svIcon_11ALS.Click += new EventHandler(this.OnChildClick);
			// 
			// svIcon_15AL
			// 
			this.svIcon_15AL.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.svIcon_15AL.ForeColor = Color.FromArgb(13, 103, 172);
			this.svIcon_15AL.Location = new Point(0, 0);
			this.svIcon_15AL.Name = "svIcon_15AL";
			this.svIcon_15AL.Selected = false;
			this.svIcon_15AL.Size = new Size(51, 29);
			this.svIcon_15AL.TabIndex = 3;
			this.svIcon_15AL.ValvePosition = 0;
			this.svIcon_15AL.Click += new EventHandler(this.OnChildClick);
			// 
			// SVControl
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.BackColor = Color.FromArgb(222, 224, 227);
			this.Controls.Add(this.svIcon_15AL);
			this.Controls.Add(this.svIcon_11ALS);
			this.Controls.Add(this.svIcon_11AL);
			this.Controls.Add(this.svIcon_10AL);
			this.Font = new Font("Segoe UI", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
			this.Margin = new Padding(0);
			this.Name = "SVControl";
			this.Size = new Size(66, 29);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
