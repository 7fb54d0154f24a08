/*
 * Windows Forms tile that shows a model name, an icon, a reference signal, a signal-change control
 * and a lamp button, each bound to TileData through the inherited binding source. The channel
 * buttons step that TileData, and a lamp click goes to the StatusUI set on the base.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using System;

namespace Calvetix.LCDriver.CBM20A.PDA.Tiles
{
	public class PdaNormalTile : TileBase
	{
		private System.ComponentModel.IContainer components;

		private UltraLabel _ultraLabelModelName;

		private UltraPictureBox _ultraPictureIcon;

		private SignalChangeControl _signalChangeControl;

		private UltraLabel _ultraLabelReference;

		private UltraLabel _ultraLabelSignal;

		private UltraLabel _ultraLabelUnit;

		private LampControl _statusButtonLamp;

		public PdaNormalTile()
		{
			this.InitializeComponent();
		}

		/// <summary>
		/// Ignored until SetStatusUI has supplied a StatusUI.
		/// </summary>
		private void _statusButtonLamp_Click(object sender, EventArgs e)
		{
			if (this._statusUI != null)
			{
				this._statusUI.LampControl_Click();
			}
		}

		private void _signalChangeControl_NextButtonClick(object sender, EventArgs e)
		{
			// Until a TileData instance is assigned, DataSource still holds the TileData type, so
			// the cast gives null and the click is ignored.
			TileData tileData = this._tileDataBindingSource.DataSource as TileData;
			if (tileData == null)
			{
				return;
			}
			tileData.NextChannel();
		}

		private void _signalChangeControl_PreviousButtonClick(object sender, EventArgs e)
		{
			TileData tileData = this._tileDataBindingSource.DataSource as TileData;
			if (tileData == null)
			{
				return;
			}
			tileData.PreviousChannel();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The nullValue arguments "false" and "0" are what the lamp and signal button show when
		/// the bound value is null.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdaNormalTile));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			this._ultraLabelModelName = new UltraLabel();
			this._ultraPictureIcon = new UltraPictureBox();
			this._signalChangeControl = new SignalChangeControl();
			this._ultraLabelReference = new UltraLabel();
			this._ultraLabelSignal = new UltraLabel();
			this._ultraLabelUnit = new UltraLabel();
			this._statusButtonLamp = new LampControl();
			((System.ComponentModel.ISupportInitialize)this._tileDataBindingSource).BeginInit();
			base.SuspendLayout();
			this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ModelName", true));
			resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
			this._ultraLabelModelName.Name = "_ultraLabelModelName";
			this._ultraPictureIcon.BorderShadowColor = System.Drawing.Color.Empty;
			this._ultraPictureIcon.Image = resources.GetObject("_ultraPictureIcon.Image");
			resources.ApplyResources(this._ultraPictureIcon, "_ultraPictureIcon");
			this._ultraPictureIcon.Name = "_ultraPictureIcon";
			this._ultraPictureIcon.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this._signalChangeControl.AcquitisionSetting = "Max plot (ref.)\r\n240-270 / 100 nm";
			this._signalChangeControl.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this._signalChangeControl.Channel = "Ch2";
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("AcquitisionSetting", this._tileDataBindingSource, "CurrentAcquisitionSettingDetail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Channel", this._tileDataBindingSource, "CurrentChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tileDataBindingSource, "CurrentSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("SignalButtonEnabled", this._tileDataBindingSource, "IsMultiAcquire2D", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
			resources.ApplyResources(this._signalChangeControl, "_signalChangeControl");
			this._signalChangeControl.HeightOfType = 32;
			this._signalChangeControl.IsSimple = false;
			this._signalChangeControl.Name = "_signalChangeControl";
			this._signalChangeControl.Signal = "9999.9";
			this._signalChangeControl.SignalButtonEnabled = true;
			this._signalChangeControl.SignalFontSize = 16.5f;
			this._signalChangeControl.NextButtonClick += new EventHandler(this._signalChangeControl_NextButtonClick);
			this._signalChangeControl.PreviousButtonClick += new EventHandler(this._signalChangeControl_PreviousButtonClick);
			resources.ApplyResources(this._ultraLabelReference, "_ultraLabelReference");
			this._ultraLabelReference.Name = "_ultraLabelReference";
			resources.ApplyResources(this._ultraLabelSignal, "_ultraLabelSignal");
			appearance.ForeColor = System.Drawing.Color.FromArgb(13, 103, 172);
			resources.ApplyResources(appearance, "appearance1");
			this._ultraLabelSignal.Appearance = appearance;
			this._ultraLabelSignal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ReferenceSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._ultraLabelSignal.Name = "_ultraLabelSignal";
			resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
			this._ultraLabelUnit.Name = "_ultraLabelUnit";
			this._statusButtonLamp.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._tileDataBindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
			this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this._tileDataBindingSource, "Lamp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
			this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("StatusOn", this._tileDataBindingSource, "LampOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._statusButtonLamp, "_statusButtonLamp");
			this._statusButtonLamp.Mode = 0;
			this._statusButtonLamp.Name = "_statusButtonLamp";
			this._statusButtonLamp.StatusOn = false;
			this._statusButtonLamp.Click += new EventHandler(this._statusButtonLamp_Click);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			base.Controls.Add(this._signalChangeControl);
			base.Controls.Add(this._ultraLabelReference);
			base.Controls.Add(this._statusButtonLamp);
			base.Controls.Add(this._ultraLabelUnit);
			base.Controls.Add(this._ultraLabelSignal);
			base.Controls.Add(this._ultraPictureIcon);
			base.Controls.Add(this._ultraLabelModelName);
			resources.ApplyResources(this, "$this");
			base.Name = "PdaNormalTile";
			((System.ComponentModel.ISupportInitialize)this._tileDataBindingSource).EndInit();
			base.ResumeLayout(false);
		}
	}
}
