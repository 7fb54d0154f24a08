namespace Calvetix.BELRARO.CBM20A.PDA.Tiles
{
    partial class PdaNormalTile
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PdaNormalTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPictureIcon = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._signalChangeControl = new Calvetix.BELRARO.CBM20A.PDA.SignalChangeControl();
            this._ultraLabelReference = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelSignal = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelUnit = new Infragistics.Win.Misc.UltraLabel();
            this._statusButtonLamp = new Calvetix.BELRARO.CBM20A.PDA.LampControl();
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelModelName
            // 
            this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ModelName", true));
            resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
            this._ultraLabelModelName.Name = "_ultraLabelModelName";
            // 
            // _ultraPictureIcon
            // 
            this._ultraPictureIcon.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureIcon.Image = resources.GetObject("_ultraPictureIcon.Image");
            resources.ApplyResources(this._ultraPictureIcon, "_ultraPictureIcon");
            this._ultraPictureIcon.Name = "_ultraPictureIcon";
            this._ultraPictureIcon.ScaleImage = Infragistics.Win.ScaleImage.Always;
            // 
            // _signalChangeControl
            // 
            this._signalChangeControl.AcquitisionSetting = "Max plot (ref.)\r\n240-270 / 100 nm";
            this._signalChangeControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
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
            this._signalChangeControl.SignalFontSize = 16.5F;
            this._signalChangeControl.PreviousButtonClick += new System.EventHandler(this._signalChangeControl_PreviousButtonClick);
            this._signalChangeControl.NextButtonClick += new System.EventHandler(this._signalChangeControl_NextButtonClick);
            // 
            // _ultraLabelReference
            // 
            resources.ApplyResources(this._ultraLabelReference, "_ultraLabelReference");
            this._ultraLabelReference.Name = "_ultraLabelReference";
            // 
            // _ultraLabelSignal
            // 
            resources.ApplyResources(this._ultraLabelSignal, "_ultraLabelSignal");
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelSignal.Appearance = appearance1;
            this._ultraLabelSignal.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._tileDataBindingSource, "ReferenceSignal", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._ultraLabelSignal.Name = "_ultraLabelSignal";
            // 
            // _ultraLabelUnit
            // 
            resources.ApplyResources(this._ultraLabelUnit, "_ultraLabelUnit");
            this._ultraLabelUnit.Name = "_ultraLabelUnit";
            // 
            // _statusButtonLamp
            // 
            this._statusButtonLamp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._tileDataBindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "false"));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this._tileDataBindingSource, "Lamp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged, "0"));
            this._statusButtonLamp.DataBindings.Add(new System.Windows.Forms.Binding("StatusOn", this._tileDataBindingSource, "LampOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._statusButtonLamp, "_statusButtonLamp");
            this._statusButtonLamp.Mode = 0;
            this._statusButtonLamp.Name = "_statusButtonLamp";
            this._statusButtonLamp.StatusOn = false;
            this._statusButtonLamp.Click += new System.EventHandler(this._statusButtonLamp_Click);
            // 
            // PdaNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._signalChangeControl);
            this.Controls.Add(this._ultraLabelReference);
            this.Controls.Add(this._statusButtonLamp);
            this.Controls.Add(this._ultraLabelUnit);
            this.Controls.Add(this._ultraLabelSignal);
            this.Controls.Add(this._ultraPictureIcon);
            this.Controls.Add(this._ultraLabelModelName);
            resources.ApplyResources(this, "$this");
            this.Name = "PdaNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this._tileDataBindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureIcon;
        private SignalChangeControl _signalChangeControl;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelReference;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelSignal;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelUnit;
        private LampControl _statusButtonLamp;
    }
}
