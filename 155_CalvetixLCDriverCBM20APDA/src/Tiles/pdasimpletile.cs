/*
 * Tile with the same model, icon, reference-signal and signal-control bindings as the normal tile,
 * but with no lamp button and IsSimple set to true. It subscribes to none of the signal control's
 * button events.
 */
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.PDA.Tiles
{
	public class PdaSimpleTile : TileBase
	{
		private System.ComponentModel.IContainer components;

		private UltraPictureBox _ultraPictureIcon;

		private UltraLabel _ultraLabelModelName;

		private UltraLabel _ultraLabelReference;

		private UltraLabel _ultraLabelSignal;

		private UltraLabel _ultraLabelUnit;

		private SignalChangeControl _signalChangeControl;

		public PdaSimpleTile()
		{
			this.InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdaSimpleTile));
			Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
			this._ultraPictureIcon = new UltraPictureBox();
			this._ultraLabelModelName = new UltraLabel();
			this._ultraLabelReference = new UltraLabel();
			this._ultraLabelSignal = new UltraLabel();
			this._ultraLabelUnit = new UltraLabel();
			this._signalChangeControl = new SignalChangeControl();
			((System.ComponentModel.ISupportInitialize)this._tileDataBindingSource).BeginInit();
			base.SuspendLayout();
			this._ultraPictureIcon.BorderShadowColor = System.Drawing.Color.Empty;
			this._ultraPictureIcon.Image = resources.GetObject("_ultraPictureIcon.Image");
			resources.ApplyResources(this._ultraPictureIcon, "_ultraPictureIcon");
			this._ultraPictureIcon.Name = "_ultraPictureIcon";
			this._ultraPictureIcon.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
			this._ultraLabelModelName.Name = "_ultraLabelModelName";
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
			this._signalChangeControl.AcquitisionSetting = "Max plot (ref.)\r\n240-270 / 100 nm";
			this._signalChangeControl.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			this._signalChangeControl.Channel = "Ch2";
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("AcquitisionSetting", this._tileDataBindingSource, "CurrentAcquisitionSettingDetail", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Channel", this._tileDataBindingSource, "CurrentChannel", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal", this._tileDataBindingSource, "CurrentSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._signalChangeControl.DataBindings.Add(new System.Windows.Forms.Binding("SignalButtonEnabled", this._tileDataBindingSource, "IsMultiAcquire2D", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
			resources.ApplyResources(this._signalChangeControl, "_signalChangeControl");
			this._signalChangeControl.HeightOfType = 32;
			this._signalChangeControl.IsSimple = true;
			this._signalChangeControl.Name = "_signalChangeControl";
			this._signalChangeControl.Signal = "9999.9";
			this._signalChangeControl.SignalButtonEnabled = true;
			this._signalChangeControl.SignalFontSize = 16.5f;
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
			base.Controls.Add(this._signalChangeControl);
			base.Controls.Add(this._ultraLabelReference);
			base.Controls.Add(this._ultraLabelUnit);
			base.Controls.Add(this._ultraLabelSignal);
			base.Controls.Add(this._ultraPictureIcon);
			base.Controls.Add(this._ultraLabelModelName);
			resources.ApplyResources(this, "$this");
			base.Name = "PdaSimpleTile";
			((System.ComponentModel.ISupportInitialize)this._tileDataBindingSource).EndInit();
			base.ResumeLayout(false);
		}
	}
}
