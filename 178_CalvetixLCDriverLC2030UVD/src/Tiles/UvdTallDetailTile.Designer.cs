namespace Calvetix.LCDriver.LC2030.UVD.Tiles
{
    partial class UvdTallDetailTile
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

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
        /// デザイナ サポートに必要なメソッドです。
        /// このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(UvdTallDetailTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            this.ultraPanelCh2 = new Infragistics.Win.Misc.UltraPanel();
            this.paramWave2 = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.monitSignal2 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.lampControl = new Tiles.LampControl();
            this.ultraButtonZero = new Infragistics.Win.Misc.UltraButton();
            this.channelControl = new ChannelControl();
            this.statusButtonTemp = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.paramWave1 = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.monitSignal1 = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._ultraLabelTemp = new Infragistics.Win.Misc.UltraLabel();
            this.monitCellTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.paramCellTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.ultraPanelCh2.ClientArea.SuspendLayout();
            this.ultraPanelCh2.SuspendLayout();
            this.SuspendLayout();
            // 
            // ultraPanelCh2.ClientArea
            // 
            this.ultraPanelCh2.ClientArea.Controls.Add(this.paramWave2);
            this.ultraPanelCh2.ClientArea.Controls.Add(this.monitSignal2);
            this.ultraPanelCh2.ClientArea.Controls.Add(this.ultraLabel5);
            this.ultraPanelCh2.ClientArea.Controls.Add(this.ultraLabel4);
            this.ultraPanelCh2.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "Ch2_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraPanelCh2, "ultraPanelCh2");
            this.ultraPanelCh2.Name = "ultraPanelCh2";
            // 
            // paramWave2
            // 
            this.paramWave2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramWave2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Wavelength2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.paramWave2, "paramWave2");
            this.paramWave2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramWave2.InnerMargin = 1;
            this.paramWave2.LabelLocation = new System.Drawing.Point(-3, -3);
            this.paramWave2.LabelSize = new System.Drawing.Size(40, 27);
            this.paramWave2.Name = "paramWave2";
            this.paramWave2.Selected = false;
            this.paramWave2.Click += new System.EventHandler(this.paramWave2_Click);
            // 
            // monitSignal2
            // 
            this.monitSignal2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal2.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Signal2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitSignal2, "monitSignal2");
            this.monitSignal2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal2.LabelLocation = new System.Drawing.Point(-2, -5);
            this.monitSignal2.LabelSize = new System.Drawing.Size(69, 31);
            this.monitSignal2.Name = "monitSignal2";
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            // 
            // lampControl
            // 
            this.lampControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControlAndParameterEditable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "LampMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.lampControl, "lampControl");
            this.lampControl.Mode = Tiles.LampControl.LampMode.LampOff;
            this.lampControl.Name = "lampControl";
            this.toolTip.SetToolTip(this.lampControl, resources.GetString("lampControl.ToolTip"));
            this.lampControl.Click += new System.EventHandler(this.lampControl_Click);
            // 
            // ultraButtonZero
            // 
            this.ultraButtonZero.AcceptsFocus = false;
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
            appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            appearance1.Image = global::Calvetix.LCDriver.LC2030.UVD.Properties.Resources.Det_Zero_N;
            this.ultraButtonZero.Appearance = appearance1;
            this.ultraButtonZero.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this.ultraButtonZero.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
            appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.HotTrackAppearance = appearance2;
            this.ultraButtonZero.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this.ultraButtonZero, "ultraButtonZero");
            this.ultraButtonZero.Name = "ultraButtonZero";
            appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
            appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
            this.ultraButtonZero.PressedAppearance = appearance3;
            this.ultraButtonZero.ShowFocusRect = false;
            this.ultraButtonZero.ShowOutline = false;
            this.toolTip.SetToolTip(this.ultraButtonZero, resources.GetString("ultraButtonZero.ToolTip"));
            this.ultraButtonZero.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this.ultraButtonZero.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this.ultraButtonZero.Click += new System.EventHandler(this.ultraButtonZero_Click);
            // 
            // channelControl
            // 
            this.channelControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControlAndParameterEditable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.channelControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "WavelengthMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.channelControl, "channelControl");
            this.channelControl.Mode = 2;
            this.channelControl.Name = "channelControl";
            this.channelControl.Click += new System.EventHandler(this.channelControl_Click);
            // 
            // statusButtonTemp
            // 
            this.statusButtonTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonTemp.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonTemp.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControlAndParameterEditable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonTemp.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "CellTempOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.statusButtonTemp, "statusButtonTemp");
            this.statusButtonTemp.Image = global::Calvetix.LCDriver.LC2030.UVD.Properties.Resources.S_Cooler_N;
            this.statusButtonTemp.Name = "statusButtonTemp";
            this.statusButtonTemp.Status = false;
            this.statusButtonTemp.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this.statusButtonTemp.StatusImage = global::Calvetix.LCDriver.LC2030.UVD.Properties.Resources.S_Cooler_S;
            this.statusButtonTemp.Click += new System.EventHandler(this.statusButtonTemp_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            // 
            // paramWave1
            // 
            this.paramWave1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramWave1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Wavelength1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.paramWave1, "paramWave1");
            this.paramWave1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramWave1.InnerMargin = 1;
            this.paramWave1.LabelLocation = new System.Drawing.Point(-3, -3);
            this.paramWave1.LabelSize = new System.Drawing.Size(40, 27);
            this.paramWave1.Name = "paramWave1";
            this.paramWave1.Selected = false;
            this.paramWave1.Click += new System.EventHandler(this.paramWave1_Click);
            // 
            // monitSignal1
            // 
            this.monitSignal1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitSignal1.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Signal1", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitSignal1, "monitSignal1");
            this.monitSignal1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitSignal1.LabelLocation = new System.Drawing.Point(-2, -5);
            this.monitSignal1.LabelSize = new System.Drawing.Size(69, 31);
            this.monitSignal1.Name = "monitSignal1";
            // 
            // _ultraLabelTemp
            // 
            resources.ApplyResources(this._ultraLabelTemp, "_ultraLabelTemp");
            this._ultraLabelTemp.Name = "_ultraLabelTemp";
            // 
            // monitCellTemp
            // 
            this.monitCellTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CellTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitCellTemp, "monitCellTemp");
            this.monitCellTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitCellTemp.LabelLocation = new System.Drawing.Point(0, 0);
            this.monitCellTemp.LabelSize = new System.Drawing.Size(40, 24);
            this.monitCellTemp.Name = "monitCellTemp";
            // 
            // paramCellTemp
            // 
            this.paramCellTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CellTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.paramCellTemp, "paramCellTemp");
            this.paramCellTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramCellTemp.InnerMargin = 1;
            this.paramCellTemp.LabelLocation = new System.Drawing.Point(-5, -1);
            this.paramCellTemp.LabelSize = new System.Drawing.Size(26, 24);
            this.paramCellTemp.Name = "paramCellTemp";
            this.paramCellTemp.Selected = false;
            this.paramCellTemp.Click += new System.EventHandler(this.paramCellTemp_Click);
            // 
            // _ultraLabelModelName
            // 
            this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
            this._ultraLabelModelName.Name = "_ultraLabelModelName";
            // 
            // UvdTallDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._ultraLabelModelName);
            this.Controls.Add(this.paramCellTemp);
            this.Controls.Add(this.monitCellTemp);
            this.Controls.Add(this.ultraPanelCh2);
            this.Controls.Add(this.monitSignal1);
            this.Controls.Add(this.paramWave1);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.statusButtonTemp);
            this.Controls.Add(this.channelControl);
            this.Controls.Add(this.ultraButtonZero);
            this.Controls.Add(this.lampControl);
            this.Controls.Add(this._ultraLabelTemp);
            resources.ApplyResources(this, "$this");
            this.Name = "UvdTallDetailTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ultraPanelCh2.ClientArea.ResumeLayout(false);
            this.ultraPanelCh2.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private LampControl lampControl;
        private Infragistics.Win.Misc.UltraButton ultraButtonZero;
        private ChannelControl channelControl;
        private CBM20A.CommonUI.StatusButtonControl statusButtonTemp;
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;
        private CBM20A.CommonUI.ParamControl paramWave1;
        private CBM20A.CommonUI.MonitControl monitSignal1;
        private Infragistics.Win.Misc.UltraPanel ultraPanelCh2;
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelTemp;
        private CBM20A.CommonUI.MonitControl monitCellTemp;
        private CBM20A.CommonUI.ParamControl paramCellTemp;
        private CBM20A.CommonUI.MonitControl monitSignal2;
        private CBM20A.CommonUI.ParamControl paramWave2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
    }
}
