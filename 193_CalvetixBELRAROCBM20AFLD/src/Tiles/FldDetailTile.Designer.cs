namespace Calvetix.BELRARO.CBM20A.FLD.Tiles
{
    partial class FldDetailTile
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

        #region VS generated code

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// Method required by the designer support.
        /// Do not change the contents of this method in the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FldDetailTile));
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.lampControl = new Calvetix.LCDriver.CBM20A.FLD.LampControl();
            this.ultraButtonZero = new Infragistics.Win.Misc.UltraButton();
            this.channelControl = new Calvetix.LCDriver.CBM20A.FLD.ChannelControl();
            this.statusButtonTemp = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.signalControl = new Calvetix.LCDriver.CBM20A.FLD.SignalControl();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.monitCellTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.paramCellTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabelModelName
            // 
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            this.toolTip.SetToolTip(this.ultraLabelModelName, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            // 
            // lampControl
            // 
            resources.ApplyResources(this.lampControl, "lampControl");
            this.lampControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "LampMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lampControl.Mode = 0;
            this.lampControl.Name = "lampControl";
            this.toolTip.SetToolTip(this.lampControl, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            this.lampControl.Click += new System.EventHandler(this.lampControl_Click);
            // 
            // ultraButtonZero
            // 
            resources.ApplyResources(this.ultraButtonZero, "ultraButtonZero");
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance4.Image = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.Det_Zero_N;
            resources.ApplyResources(appearance4, "appearance4");
            this.ultraButtonZero.Appearance = appearance4;
            this.ultraButtonZero.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ultraButtonZero.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance5, "appearance5");
            this.ultraButtonZero.HotTrackAppearance = appearance5;
            this.ultraButtonZero.ImageSize = new System.Drawing.Size(28, 25);
            this.ultraButtonZero.Name = "ultraButtonZero";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            resources.ApplyResources(appearance6, "appearance6");
            this.ultraButtonZero.PressedAppearance = appearance6;
            this.ultraButtonZero.ShowFocusRect = false;
            this.ultraButtonZero.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonZero, resources.GetString("ultraButtonZero.ToolTip"));
            this.ultraButtonZero.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonZero.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonZero.Click += new System.EventHandler(this.ultraButtonZero_Click);
            // 
            // channelControl
            // 
            resources.ApplyResources(this.channelControl, "channelControl");
            this.channelControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.channelControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "WavelengthMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.channelControl.Mode = 2;
            this.channelControl.Name = "channelControl";
            this.toolTip.SetToolTip(this.channelControl, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            this.channelControl.Click += new System.EventHandler(this.channelControl_Click);
            // 
            // statusButtonTemp
            // 
            resources.ApplyResources(this.statusButtonTemp, "statusButtonTemp");
            this.statusButtonTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonTemp.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonTemp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonTemp.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "CellTempOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CellTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonTemp.Image = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.S_Cooler_N;
            this.statusButtonTemp.Name = "statusButtonTemp";
            this.statusButtonTemp.Status = false;
            this.statusButtonTemp.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this.statusButtonTemp.StatusImage = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.S_Cooler_S;
            this.toolTip.SetToolTip(this.statusButtonTemp, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            this.statusButtonTemp.Click += new System.EventHandler(this.statusButtonTemp_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.toolTip.SetToolTip(this.ultraLabel1, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            // 
            // signalControl
            // 
            resources.ApplyResources(this.signalControl, "signalControl");
            this.signalControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Em1", this.bindingSource, "Em1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Em2", this.bindingSource, "Em2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Em3", this.bindingSource, "Em3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Em4", this.bindingSource, "Em4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Ex1", this.bindingSource, "Ex1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Ex2", this.bindingSource, "Ex2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Ex3", this.bindingSource, "Ex3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Ex4", this.bindingSource, "Ex4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal1", this.bindingSource, "Signal1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal2", this.bindingSource, "Signal2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal3", this.bindingSource, "Signal3", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("Signal4", this.bindingSource, "Signal4", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.DataBindings.Add(new System.Windows.Forms.Binding("WavelengthMode", this.bindingSource, "WavelengthMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.signalControl.Em1 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Em2 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Em3 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Em4 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Ex1 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Ex2 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Ex3 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Ex4 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Name = "signalControl";
            this.signalControl.Signal1 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Signal2 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Signal3 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.signalControl.Signal4 = global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
            this.toolTip.SetToolTip(this.signalControl, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            this.signalControl.Wavelength1_Selected = false;
            this.signalControl.Wavelength2_Selected = false;
            this.signalControl.Wavelength3_Selected = false;
            this.signalControl.Wavelength4_Selected = false;
            this.signalControl.WavelengthMode = 2;
            this.signalControl.Wavelength1_Click += new System.EventHandler(this.signalControl_Wavelength1_Click);
            this.signalControl.Wavelength2_Click += new System.EventHandler(this.signalControl_Wavelength2_Click);
            this.signalControl.Wavelength3_Click += new System.EventHandler(this.signalControl_Wavelength3_Click);
            this.signalControl.Wavelength4_Click += new System.EventHandler(this.signalControl_Wavelength4_Click);
            // 
            // ultraPictureBox1
            // 
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.Line_H_S;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
            this.toolTip.SetToolTip(this.ultraPictureBox1, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CellTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabel6.Name = "ultraLabel6";
            this.toolTip.SetToolTip(this.ultraLabel6, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            // 
            // monitCellTemp
            // 
            resources.ApplyResources(this.monitCellTemp, "monitCellTemp");
            this.monitCellTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CellTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.monitCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CellTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.monitCellTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitCellTemp.LabelLocation = new System.Drawing.Point(0, 0);
            this.monitCellTemp.LabelSize = new System.Drawing.Size(40, 24);
            this.monitCellTemp.Name = "monitCellTemp";
            this.toolTip.SetToolTip(this.monitCellTemp, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            // 
            // paramCellTemp
            // 
            resources.ApplyResources(this.paramCellTemp, "paramCellTemp");
            this.paramCellTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CellTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CellTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramCellTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramCellTemp.InnerMargin = 1;
            this.paramCellTemp.LabelLocation = new System.Drawing.Point(-5, -1);
            this.paramCellTemp.LabelSize = new System.Drawing.Size(26, 24);
            this.paramCellTemp.Name = "paramCellTemp";
            this.paramCellTemp.Selected = false;
            this.toolTip.SetToolTip(this.paramCellTemp, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            this.paramCellTemp.Click += new System.EventHandler(this.paramCellTemp_Click);
            // 
            // FldDetailTile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.paramCellTemp);
            this.Controls.Add(this.monitCellTemp);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.signalControl);
            this.Controls.Add(this.statusButtonTemp);
            this.Controls.Add(this.channelControl);
            this.Controls.Add(this.ultraButtonZero);
            this.Controls.Add(this.lampControl);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "FldDetailTile";
            this.toolTip.SetToolTip(this, global::Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private Calvetix.LCDriver.CBM20A.FLD.LampControl lampControl;
        private Infragistics.Win.Misc.UltraButton ultraButtonZero;
        private Calvetix.LCDriver.CBM20A.FLD.ChannelControl channelControl;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonTemp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Calvetix.LCDriver.CBM20A.FLD.SignalControl signalControl;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitCellTemp;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramCellTemp;

    }
}
