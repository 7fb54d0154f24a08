using System;

namespace Calvetix.LCDriver.LC2030.Autosampler.Tiles
{
  partial class L_SamplerDetailTile
  {
    /// <summary> 
    /// 必要なデザイナー変数です。
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    private Infragistics.Win.Misc.UltraLabel _ultraLabel1;
    private Infragistics.Win.Misc.UltraLabel _ultraLabelVial;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel2;
    private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitVolume;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel4;
    private Infragistics.Win.Misc.UltraLabel _ultraLabelMaxInjVol;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel3;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel6;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel8;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel9;
    private CBM20A.CommonUI.StatusButtonControl _coolerControlL;
    private CBM20A.CommonUI.StatusButtonControl _coolerControlR;

    private Infragistics.Win.Misc.UltraButton _ultraButtonPurge;
    private Infragistics.Win.Misc.UltraButton _ultraButtonRinse;
    private Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel10;
    private Infragistics.Win.Misc.UltraLabel _ultraLabel11;
    private CBM20A.CommonUI.MonitControl _monitCoolerTempL;
    private CBM20A.CommonUI.MonitControl _monitCoolerTempR;
    private CBM20A.CommonUI.ParamControl _paramCoolerTemp;
    private L_RackIconControl _rackIconL;
    private L_RackIconControl _rackIconR;
    private Infragistics.Win.Misc.UltraLabel _ultraLabelModelName;
    
    /// <summary> 
    /// 使用中のリソースをすべてクリーンアップします。
    /// </summary>
    /// <param name="disposing">マネージ リソースを破棄する場合は true を、破棄しない場合は false を指定します。</param>
    protected override void Dispose(bool disposing)
    {
      if(disposing && (components != null))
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
        System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_SamplerDetailTile));
        Infragistics.Win.Appearance appearance = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
        Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
        this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabelVial = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
        this._monitVolume = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
        this._ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabelMaxInjVol = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabel9 = new Infragistics.Win.Misc.UltraLabel();
        this._coolerControlL = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
        this._coolerControlR = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
        this._ultraButtonPurge = new Infragistics.Win.Misc.UltraButton();
        this._ultraButtonRinse = new Infragistics.Win.Misc.UltraButton();
        this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
        this._ultraLabel10 = new Infragistics.Win.Misc.UltraLabel();
        this._ultraLabel11 = new Infragistics.Win.Misc.UltraLabel();
        this._monitCoolerTempL = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
        this._monitCoolerTempR = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
        this._paramCoolerTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
        this._rackIconL = new Calvetix.LCDriver.LC2030.Autosampler.Tiles.L_RackIconControl();
        this._rackIconR = new Calvetix.LCDriver.LC2030.Autosampler.Tiles.L_RackIconControl();
        this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
        ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
        this.SuspendLayout();
        // 
        // _ultraLabel1
        // 
        resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
        this._ultraLabel1.Name = "_ultraLabel1";
        // 
        // _ultraLabelVial
        // 
        appearance.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
        this._ultraLabelVial.Appearance = appearance;
        this._ultraLabelVial.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Vial", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabelVial, "_ultraLabelVial");
        this._ultraLabelVial.Name = "_ultraLabelVial";
        // 
        // _ultraLabel2
        // 
        resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
        this._ultraLabel2.Name = "_ultraLabel2";
        // 
        // _monitVolume
        // 
        this._monitVolume.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._monitVolume.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "Volume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._monitVolume, "_monitVolume");
        this._monitVolume.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
        this._monitVolume.LabelLocation = new System.Drawing.Point(-7, -5);
        this._monitVolume.LabelSize = new System.Drawing.Size(81, 44);
        this._monitVolume.Name = "_monitVolume";
        // 
        // _ultraLabel4
        // 
        resources.ApplyResources(this._ultraLabel4, "_ultraLabel4");
        this._ultraLabel4.Name = "_ultraLabel4";
        // 
        // _ultraLabelMaxInjVol
        // 
        this._ultraLabelMaxInjVol.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MaxVolume", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabelMaxInjVol, "_ultraLabelMaxInjVol");
        this._ultraLabelMaxInjVol.Name = "_ultraLabelMaxInjVol";
        // 
        // _ultraLabel3
        // 
        this._ultraLabel3.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
        this._ultraLabel3.Name = "_ultraLabel3";
        // 
        // _ultraLabel6
        // 
        resources.ApplyResources(this._ultraLabel6, "_ultraLabel6");
        this._ultraLabel6.Name = "_ultraLabel6";
        // 
        // _ultraLabel8
        // 
        this._ultraLabel8.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabel8, "_ultraLabel8");
        this._ultraLabel8.Name = "_ultraLabel8";
        // 
        // _ultraLabel9
        // 
        this._ultraLabel9.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabel9, "_ultraLabel9");
        this._ultraLabel9.Name = "_ultraLabel9";
        // 
        // _coolerControlL
        // 
        this._coolerControlL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._coolerControlL.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._coolerControlL.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ControlTemperature_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this._coolerControlL.DataBindings.Add(new System.Windows.Forms.Binding("Status", this._bindingSource, "RackL_CoolerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this._coolerControlL.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._coolerControlL, "_coolerControlL");
        this._coolerControlL.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_N;
        this._coolerControlL.Name = "_coolerControlL";
        this._coolerControlL.Status = false;
        this._coolerControlL.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
        this._coolerControlL.StatusImage = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_S;
        this._coolerControlL.Click += new System.EventHandler(this.coolerControlL_Click);
        // 
        // _coolerControlR
        // 
        this._coolerControlR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._coolerControlR.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._coolerControlR.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "ControlTemperature_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this._coolerControlR.DataBindings.Add(new System.Windows.Forms.Binding("Status", this._bindingSource, "RackR_CoolerOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this._coolerControlR.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._coolerControlR, "_coolerControlR");
        this._coolerControlR.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_N;
        this._coolerControlR.Name = "_coolerControlR";
        this._coolerControlR.Status = false;
        this._coolerControlR.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
        this._coolerControlR.StatusImage = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Cooler_S;
        this._coolerControlR.Click += new System.EventHandler(this.coolerControlR_Click);
        // 
        // _ultraButtonPurge
        // 
        this._ultraButtonPurge.AcceptsFocus = false;
        appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
        appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
        appearance2.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Purge_N;
        this._ultraButtonPurge.Appearance = appearance2;
        this._ultraButtonPurge.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
        this._ultraButtonPurge.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "PurgeButton_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
        appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
        this._ultraButtonPurge.HotTrackAppearance = appearance3;
        this._ultraButtonPurge.ImageSize = new System.Drawing.Size(39, 35);
        resources.ApplyResources(this._ultraButtonPurge, "_ultraButtonPurge");
        this._ultraButtonPurge.Name = "_ultraButtonPurge";
        appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
        appearance4.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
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
        appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
        appearance5.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
        appearance5.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_S_Rinse_N;
        this._ultraButtonRinse.Appearance = appearance5;
        this._ultraButtonRinse.ButtonStyle = Infragistics.Win.UIElementButtonStyle.FlatBorderless;
        this._ultraButtonRinse.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "RinseButton_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
        appearance6.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
        this._ultraButtonRinse.HotTrackAppearance = appearance6;
        this._ultraButtonRinse.ImageSize = new System.Drawing.Size(39, 35);
        resources.ApplyResources(this._ultraButtonRinse, "_ultraButtonRinse");
        this._ultraButtonRinse.Name = "_ultraButtonRinse";
        appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
        appearance7.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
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
        this._ultraPictureBox1.Image = Calvetix.LCDriver.LC2030.Autosampler.Properties.Resources.L_Line_H_M;
        resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
        this._ultraPictureBox1.Name = "_ultraPictureBox1";
        // 
        // _ultraLabel10
        // 
        this._ultraLabel10.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabel10, "_ultraLabel10");
        this._ultraLabel10.Name = "_ultraLabel10";
        // 
        // _ultraLabel11
        // 
        this._ultraLabel11.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabel11, "_ultraLabel11");
        this._ultraLabel11.Name = "_ultraLabel11";
        // 
        // _monitCoolerTempL
        // 
        this._monitCoolerTempL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._monitCoolerTempL.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RackL_CoolerTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this._monitCoolerTempL.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._monitCoolerTempL, "_monitCoolerTempL");
        this._monitCoolerTempL.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
        this._monitCoolerTempL.LabelLocation = new System.Drawing.Point(-6, 0);
        this._monitCoolerTempL.LabelSize = new System.Drawing.Size(53, 31);
        this._monitCoolerTempL.Name = "_monitCoolerTempL";
        // 
        // _monitCoolerTempR
        // 
        this._monitCoolerTempR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._monitCoolerTempR.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RackR_CoolerTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this._monitCoolerTempR.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._monitCoolerTempR, "_monitCoolerTempR");
        this._monitCoolerTempR.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
        this._monitCoolerTempR.LabelLocation = new System.Drawing.Point(-6, 0);
        this._monitCoolerTempR.LabelSize = new System.Drawing.Size(53, 31);
        this._monitCoolerTempR.Name = "_monitCoolerTempR";
        // 
        // _paramCoolerTemp
        // 
        this._paramCoolerTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._paramCoolerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "CoolerTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        this._paramCoolerTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this._bindingSource, "CoolerTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._paramCoolerTemp, "_paramCoolerTemp");
        this._paramCoolerTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
        this._paramCoolerTemp.InnerMargin = 1;
        this._paramCoolerTemp.LabelLocation = new System.Drawing.Point(0, -3);
        this._paramCoolerTemp.LabelSize = new System.Drawing.Size(48, 35);
        this._paramCoolerTemp.Name = "_paramCoolerTemp";
        this._paramCoolerTemp.Selected = false;
        this._paramCoolerTemp.Click += new System.EventHandler(this.paramCoolerTemp_Click);
        // 
        // _rackIconL
        // 
        this._rackIconL.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._rackIconL.DataBindings.Add(new System.Windows.Forms.Binding("RackCode", this._bindingSource, "RackL_Code", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._rackIconL, "_rackIconL");
        this._rackIconL.LMR_Text = "L";
        this._rackIconL.Name = "_rackIconL";
        this._rackIconL.RackCode = 0; // no rack
        // 
        // _rackIconR
        // 
        this._rackIconR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this._rackIconR.DataBindings.Add(new System.Windows.Forms.Binding("RackCode", this._bindingSource, "RackR_Code", true));
        resources.ApplyResources(this._rackIconR, "_rackIconR");
        this._rackIconR.LMR_Text = "R";
        this._rackIconR.Name = "_rackIconR";
        this._rackIconR.RackCode = 0; // no rack
        // 
        // _ultraLabelModelName
        // 
        this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
        resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
        this._ultraLabelModelName.Name = "_ultraLabelModelName";
        // 
        // L_SamplerDetailTile
        // 
        this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
        this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
        this.Controls.Add(this._ultraLabelModelName);
        this.Controls.Add(this._rackIconR);
        this.Controls.Add(this._rackIconL);
        this.Controls.Add(this._paramCoolerTemp);
        this.Controls.Add(this._monitCoolerTempR);
        this.Controls.Add(this._monitCoolerTempL);
        this.Controls.Add(this._ultraLabel11);
        this.Controls.Add(this._ultraLabel10);
        this.Controls.Add(this._ultraPictureBox1);
        this.Controls.Add(this._ultraButtonRinse);
        this.Controls.Add(this._ultraButtonPurge);
        this.Controls.Add(this._coolerControlR);
        this.Controls.Add(this._coolerControlL);
        this.Controls.Add(this._ultraLabel8);
        this.Controls.Add(this._ultraLabel9);
        this.Controls.Add(this._ultraLabel6);
        this.Controls.Add(this._ultraLabel3);
        this.Controls.Add(this._ultraLabelMaxInjVol);
        this.Controls.Add(this._ultraLabel4);
        this.Controls.Add(this._monitVolume);
        this.Controls.Add(this._ultraLabel2);
        this.Controls.Add(this._ultraLabel1);
        this.Controls.Add(this._ultraLabelVial);
        resources.ApplyResources(this, "$this");
        this.Name = "L_SamplerDetailTile";
        ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
        this.ResumeLayout(false);

    }

    private void paramCoolerTemp_Click(object sender, EventArgs e)
    {
      CoolerTemp_Click(sender, e);
    }

    private void ultraButtonPurge_Click(object sender, EventArgs e)
    {
      if (_statusUI != null) {
        _statusUI.buttonPurge_Click();
      }
    }

    private void ultraButtonRinse_Click(object sender, EventArgs e)
    {
      if (_statusUI != null) {
        _statusUI.buttonRinse_Click();
      }
    }

    #endregion

    private void coolerControlL_Click(object sender, EventArgs e)
    {
      if (_statusUI != null) {
        _statusUI.coolerControlL_Click();
      }
    }

    private void coolerControlR_Click(object sender, EventArgs e)
    {
      if (_statusUI != null) {
        _statusUI.coolerControlR_Click();
      }
    }
    
  }
}
