namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles {
    using System;
    using System.Drawing;
    using System.Windows.Forms;
    using System.ComponentModel;
    using Infragistics.Win;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinEditors;

    /// <summary>
    /// オートサンプラ詳細情報シートクラス
    /// </summary>
    public class SamplerDetailTile : TileBase {

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #region Contructor

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SamplerDetailTile() {
            this.InitializeComponent();
        }
        #endregion Contructor

        #region ----- Events -----

        private void paramCoolerTemp_Click(object sender, EventArgs e) {
            this.CoolerTemp_Click(sender, e);
        }

        private void ultraButtonPurge_Click(object sender, EventArgs e) {
            if (this._statusUI != null) {
                this._statusUI.buttonPurge_Click();
            }
        }

        private void ultraButtonRinse_Click(object sender, EventArgs e) {
            if (this._statusUI != null) {
                this._statusUI.buttonRinse_Click();
            }
        }

        private void coolerControl_ClickL(object sender, EventArgs e) {
            if (this._statusUI != null) {
                this._statusUI.coolerControlL_Click();
            }
        }

        private void coolerControl_ClickR(object sender, EventArgs e) {
            if (this._statusUI != null) {
                this._statusUI.coolerControlR_Click();
            }
        }

        #endregion -----  -----

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。 
        /// </summary>
        /// <param name="disposing">マネージド リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (this.components != null)) {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region ----- デザイナ作成 -----

        /// <summary> 
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent() {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SamplerDetailTile));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelVial = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelMaxInjVol = new Infragistics.Win.Misc.UltraLabel();
            this._monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this._coolerControl = new Calvetix.LCDriver.LC2030.Autosampler.CoolerControl();
            this._ultraButtonPurge = new Infragistics.Win.Misc.UltraButton();
            this._ultraButtonRinse = new Infragistics.Win.Misc.UltraButton();
            this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this._ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabel12 = new Infragistics.Win.Misc.UltraLabel();
            this._monitCoolerTempL = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._monitCoolerTempR = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this._paramCoolerTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._rackIconL = new Calvetix.LCDriver.LC2030.Autosampler.Tiles.RackIconControl();
            this._rackIconR = new Calvetix.LCDriver.LC2030.Autosampler.Tiles.RackIconControl();
            this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabel1
            // 
            resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
            this._ultraLabel1.Name = "_ultraLabel1";
            // 
            // _ultraLabel2
            // 
            resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
            this._ultraLabel2.Name = "_ultraLabel2";
            // 
            // _ultraLabel3
            // 
            this._ultraLabel3.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
            this._ultraLabel3.Name = "_ultraLabel3";
            // 
            // _ultraLabel4
            // 
            resources.ApplyResources(this._ultraLabel4, "_ultraLabel4");
            this._ultraLabel4.Name = "_ultraLabel4";
            // 
            // _ultraLabelVial
            // 
            appearance1.ForeColor = Color.FromArgb(13, 103, 172);
            this._ultraLabelVial.Appearance = appearance1;
            this._ultraLabelVial.DataBindings.Add(new Binding("Text", this._bindingSource, "Vial", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelVial, "_ultraLabelVial");
            this._ultraLabelVial.Name = "_ultraLabelVial";
            // 
            // _ultraLabelMaxInjVol
            // 
            this._ultraLabelMaxInjVol.DataBindings.Add(new Binding("Text", this._bindingSource, "MaxVolume", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelMaxInjVol, "_ultraLabelMaxInjVol");
            this._ultraLabelMaxInjVol.Name = "_ultraLabelMaxInjVol";
            // 
            // _monitVolume
            // 
            this._monitVolume.BackColor = Color.FromArgb(222, 224, 227);
            this._monitVolume.DataBindings.Add(new Binding("Text", this._bindingSource, "Volume", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitVolume, "_monitVolume");
            this._monitVolume.ForeColor = Color.FromArgb(13, 103, 172);
            this._monitVolume.LabelLocation = new System.Drawing.Point(-4, -5);
            this._monitVolume.LabelSize = new System.Drawing.Size(61, 33);
            this._monitVolume.Name = "_monitVolume";
            // 
            // _ultraLabel5
            // 
            this._ultraLabel5.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel5, "_ultraLabel5");
            this._ultraLabel5.Name = "_ultraLabel5";
            // 
            // _ultraLabel7
            // 
            this._ultraLabel7.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel7, "_ultraLabel7");
            this._ultraLabel7.Name = "_ultraLabel7";
            // 
            // _coolerControl
            // 
            this._coolerControl.BackColor = Color.FromArgb(222, 224, 227);
            this._coolerControl.DataBindings.Add(new Binding("Enabled", this._bindingSource, "ControlTemperature_Enabled", true, DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControl.DataBindings.Add(new Binding("StatusL", this._bindingSource, "RackL_CoolerOn", true, DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControl.DataBindings.Add(new Binding("StatusR", this._bindingSource, "RackR_CoolerOn", true, DataSourceUpdateMode.OnPropertyChanged));
            this._coolerControl.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._coolerControl, "_coolerControl");
            this._coolerControl.Name = "_coolerControl";
            this._coolerControl.StatusL = false;
            this._coolerControl.StatusR = false;
            this._coolerControl.ClickL += new System.EventHandler(this.coolerControl_ClickL);
            this._coolerControl.ClickR += new System.EventHandler(this.coolerControl_ClickR);
            // 
            // _ultraButtonPurge
            // 
            this._ultraButtonPurge.AcceptsFocus = false;
            appearance2.BackColor = Color.FromArgb(236, 237, 239);
            appearance2.BorderColor = Color.FromArgb(137, 140, 143);
            appearance2.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.S_Purge_N;
            this._ultraButtonPurge.Appearance = appearance2;
            this._ultraButtonPurge.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this._ultraButtonPurge.DataBindings.Add(new Binding("Enabled", this._bindingSource, "PurgeButton_Enabled", true, DataSourceUpdateMode.OnPropertyChanged));
            appearance3.BackColor = Color.FromArgb(217, 234, 255);
            appearance3.BorderColor = Color.FromArgb(137, 140, 143);
            this._ultraButtonPurge.HotTrackAppearance = appearance3;
            this._ultraButtonPurge.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this._ultraButtonPurge, "_ultraButtonPurge");
            this._ultraButtonPurge.Name = "_ultraButtonPurge";
            appearance4.BackColor = Color.FromArgb(195, 222, 255);
            appearance4.BorderColor = Color.FromArgb(137, 140, 143);
            this._ultraButtonPurge.PressedAppearance = appearance4;
            this._ultraButtonPurge.ShowFocusRect = false;
            this._ultraButtonPurge.ShowOutline = false;
            this._toolTip.SetToolTip(this._ultraButtonPurge, resources.GetString("_ultraButtonPurge.ToolTip"));
            this._ultraButtonPurge.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonPurge.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonPurge.Click += new System.EventHandler(this.ultraButtonPurge_Click);
            // 
            // _ultraButtonRinse
            // 
            this._ultraButtonRinse.AcceptsFocus = false;
            appearance5.BackColor = Color.FromArgb(236, 237, 239);
            appearance5.BorderColor = Color.FromArgb(137, 140, 143);
            appearance5.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.S_Rinse_N;
            this._ultraButtonRinse.Appearance = appearance5;
            this._ultraButtonRinse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Borderless;
            this._ultraButtonRinse.DataBindings.Add(new Binding("Enabled", this._bindingSource, "RinseButton_Enabled", true, DataSourceUpdateMode.OnPropertyChanged));
            appearance6.BackColor = Color.FromArgb(217, 234, 255);
            appearance6.BorderColor = Color.FromArgb(137, 140, 143);
            this._ultraButtonRinse.HotTrackAppearance = appearance6;
            this._ultraButtonRinse.ImageSize = new System.Drawing.Size(28, 25);
            resources.ApplyResources(this._ultraButtonRinse, "_ultraButtonRinse");
            this._ultraButtonRinse.Name = "_ultraButtonRinse";
            appearance7.BackColor = Color.FromArgb(195, 222, 255);
            appearance7.BorderColor = Color.FromArgb(137, 140, 143);
            this._ultraButtonRinse.PressedAppearance = appearance7;
            this._ultraButtonRinse.ShowFocusRect = false;
            this._ultraButtonRinse.ShowOutline = false;
            this._toolTip.SetToolTip(this._ultraButtonRinse, resources.GetString("_ultraButtonRinse.ToolTip"));
            this._ultraButtonRinse.UseHotTracking = Infragistics.Win.DefaultableBoolean.True;
            this._ultraButtonRinse.UseOsThemes = Infragistics.Win.DefaultableBoolean.False;
            this._ultraButtonRinse.Click += new System.EventHandler(this.ultraButtonRinse_Click);
            // 
            // _ultraPictureBox1
            // 
            this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.Line_H_M;
            resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
            this._ultraPictureBox1.Name = "_ultraPictureBox1";         
            // 
            // _ultraLabel9
            // 
            this._ultraLabel9.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel9, "_ultraLabel9");
            this._ultraLabel9.Name = "_ultraLabel9";
            // 
            // _ultraLabel11
            // 
            this._ultraLabel11.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabel11, "_ultraLabel11");
            this._ultraLabel11.Name = "_ultraLabel11";
            // 
            // _ultraLabel12
            // 
            resources.ApplyResources(this._ultraLabel12, "_ultraLabel12");
            this._ultraLabel12.Name = "_ultraLabel12";
            // 
            // _monitCoolerTempL
            // 
            this._monitCoolerTempL.BackColor = Color.FromArgb(222, 224, 227);
            this._monitCoolerTempL.DataBindings.Add(new Binding("Text", this._bindingSource, "RackL_CoolerTemp", true, DataSourceUpdateMode.OnPropertyChanged));
            this._monitCoolerTempL.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitCoolerTempL, "_monitCoolerTempL");
            this._monitCoolerTempL.ForeColor = Color.FromArgb(13, 103, 172);
            this._monitCoolerTempL.LabelLocation = new System.Drawing.Point(-4, 0);
            this._monitCoolerTempL.LabelSize = new System.Drawing.Size(40, 24);
            this._monitCoolerTempL.Name = "_monitCoolerTempL";
            // 
            // _monitCoolerTempR
            // 
            this._monitCoolerTempR.BackColor = Color.FromArgb(222, 224, 227);
            this._monitCoolerTempR.DataBindings.Add(new Binding("Text", this._bindingSource, "RackR_CoolerTemp", true, DataSourceUpdateMode.OnPropertyChanged));
            this._monitCoolerTempR.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._monitCoolerTempR, "_monitCoolerTempR");
            this._monitCoolerTempR.ForeColor = Color.FromArgb(13, 103, 172);
            this._monitCoolerTempR.LabelLocation = new System.Drawing.Point(-4, 0);
            this._monitCoolerTempR.LabelSize = new System.Drawing.Size(40, 24);
            this._monitCoolerTempR.Name = "_monitCoolerTempR";
            // 
            // _paramCoolerTemp
            // 
            this._paramCoolerTemp.BackColor = Color.FromArgb(222, 224, 227);
            this._paramCoolerTemp.DataBindings.Add(new Binding("Text", this._bindingSource, "CoolerTemp", true));
            this._paramCoolerTemp.DataBindings.Add(new Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._paramCoolerTemp, "_paramCoolerTemp");
            this._paramCoolerTemp.ForeColor = Color.FromArgb(13, 103, 172);
            this._paramCoolerTemp.InnerMargin = 1;
            this._paramCoolerTemp.LabelLocation = new System.Drawing.Point(-5, -3);
            this._paramCoolerTemp.LabelSize = new System.Drawing.Size(40, 27);
            this._paramCoolerTemp.Name = "_paramCoolerTemp";
            this._paramCoolerTemp.Selected = false;
            this._paramCoolerTemp.Click += new System.EventHandler(this.paramCoolerTemp_Click);
            // 
            // _rackIconL
            // 
            this._rackIconL.BackColor = Color.FromArgb(222, 224, 227);
            this._rackIconL.DataBindings.Add(new Binding("RackCode", this._bindingSource, "RackL_Code", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._rackIconL, "_rackIconL");
            this._rackIconL.LMR_Text = "L";
            this._rackIconL.Name = "_rackIconL";
            this._rackIconL.RackCode = 84; // 'T'(0x54)
            // 
            // _rackIconR
            // 
            this._rackIconR.BackColor = Color.FromArgb(222, 224, 227);
            this._rackIconR.DataBindings.Add(new Binding("RackCode", this._bindingSource, "RackR_Code", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._rackIconR, "_rackIconR");
            this._rackIconR.LMR_Text = "R";
            this._rackIconR.Name = "_rackIconR";
            this._rackIconR.RackCode = 84; // 'T'(0x54)
            // 
            // _ultraLabelModelName
            // 
            this._ultraLabelModelName.DataBindings.Add(new Binding("Text", this._bindingSource, "ModelName", true, DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
            this._ultraLabelModelName.Name = "_ultraLabelModelName";
            // 
            // SamplerDetailTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(222, 224, 227);
            this.Controls.Add(this._ultraLabelModelName);
            this.Controls.Add(this._rackIconR);
            this.Controls.Add(this._rackIconL);
            this.Controls.Add(this._paramCoolerTemp);
            this.Controls.Add(this._monitCoolerTempR);
            this.Controls.Add(this._monitCoolerTempL);
            this.Controls.Add(this._ultraLabel12);
            this.Controls.Add(this._ultraLabel11);
            this.Controls.Add(this._ultraLabel9);
            this.Controls.Add(this._ultraPictureBox1);
            this.Controls.Add(this._ultraButtonRinse);
            this.Controls.Add(this._ultraButtonPurge);
            this.Controls.Add(this._coolerControl);
            this.Controls.Add(this._ultraLabel5);
            this.Controls.Add(this._ultraLabel7);
            this.Controls.Add(this._monitVolume);
            this.Controls.Add(this._ultraLabel4);
            this.Controls.Add(this._ultraLabel3);
            this.Controls.Add(this._ultraLabel2);
            this.Controls.Add(this._ultraLabel1);
            this.Controls.Add(this._ultraLabelVial);
            this.Controls.Add(this._ultraLabelMaxInjVol);
            resources.ApplyResources(this, "$this");
            this.Name = "SamplerDetailTile";
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
            this.ResumeLayout(false);
        }

        private Infragistics.Win.Misc.UltraLabel _ultraLabel1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel2;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel3;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel4;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelVial;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMaxInjVol;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitVolume;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel5;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel7;
        private CoolerControl _coolerControl;
        private Infragistics.Win.Misc.UltraButton _ultraButtonPurge;
        private Infragistics.Win.Misc.UltraButton _ultraButtonRinse;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel9;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel11;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel12;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitCoolerTempL;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitCoolerTempR;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl _paramCoolerTemp;
        private RackIconControl _rackIconL;
        private RackIconControl _rackIconR;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
        #endregion ----- デザイナ作成 -----

    }
}
