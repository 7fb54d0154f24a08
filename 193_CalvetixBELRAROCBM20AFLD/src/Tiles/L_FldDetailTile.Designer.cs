using Calvetix.BELRARO.CBM20A.CommonData;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.FLD.Properties;

namespace Calvetix.BELRARO.CBM20A.FLD.Tiles
{
    /// <summary>
    /// FLD 詳細表示全体画面のタイル
    /// </summary>
	public class L_FldDetailTile : TileBase
    {
        #region コンポーネント デザイナで生成されたコード

        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components;

        // モデル名
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        // セル温度
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitCellTemp;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramCellTemp;

        // ランプ
        private Calvetix.LCDriver.CBM20A.FLD.L_LampControl lampControl;

        // ゼロ点補正
        private Infragistics.Win.Misc.UltraButton ultraButtonZero;

        // 波長
        private Calvetix.LCDriver.CBM20A.FLD.L_ChannelControl channelControl;

        // 恒温槽
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonTemp;


        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;

        private Calvetix.LCDriver.CBM20A.FLD.L_SignalControl signalControl;

        #endregion
        /// <summary>
        /// コンストラクタ
        /// </summary>
		public L_FldDetailTile()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Lampの場合
        /// </summary>
        private void lampControl_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.lampControl_Click();
            }
        }

        /// <summary>
        /// ゼロ点補正
        /// </summary>
        private void ultraButtonZero_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.buttonZero_Click();
            }
        }

        /// <summary>
        /// Channelの場合
        /// </summary>
        private void channelControl_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.channelControl_Click();
            }
        }

        /// <summary>
        /// 恒温槽
        /// </summary>
        private void statusButtonTemp_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.buttonCellTemp_Click();
            }
        }

        /// <summary>
        /// Wavelengthの場合
        /// </summary>
        private void signalControl_Wavelength1_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength1_Click();
            }
        }

        /// <summary>
        /// Wavelengthの場合
        /// </summary>
        private void signalControl_Wavelength2_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength2_Click();
            }
        }

        /// <summary>
        /// Wavelengthの場合
        /// </summary>
        private void signalControl_Wavelength3_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength3_Click();
            }
        }

        /// <summary>
        /// Wavelengthの場合
        /// </summary>
        private void signalControl_Wavelength4_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.wavelength4_Click();
            }
        }

        /// <summary>
        /// 恒温槽
        /// </summary>
        private void paramCellTemp_Click(object sender, System.EventArgs e)
        {
            if (this._statusUI != null)
            {
                this._statusUI.buttonCellTemp_Click();
            }
        }

        /// <summary> 
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
			if (disposing)
            {
                this.components?.Dispose();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_FldDetailTile));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
			this.monitCellTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this.paramCellTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.lampControl = new Calvetix.LCDriver.CBM20A.FLD.L_LampControl();
			this.ultraButtonZero = new Infragistics.Win.Misc.UltraButton();
			this.channelControl = new Calvetix.LCDriver.CBM20A.FLD.L_ChannelControl();
			this.statusButtonTemp = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.signalControl = new Calvetix.LCDriver.CBM20A.FLD.L_SignalControl();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabelModelName
			// 
			resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
			this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabelModelName.Name = "ultraLabelModelName";
			this.toolTip.SetToolTip(this.ultraLabelModelName, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			this.toolTip.SetToolTip(this.ultraLabel1, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			// 
			// ultraLabel6
			// 
			resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
			this.ultraLabel6.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CellTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabel6.Name = "ultraLabel6";
			this.toolTip.SetToolTip(this.ultraLabel6, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			// 
			// monitCellTemp
			// 
			resources.ApplyResources(this.monitCellTemp, "monitCellTemp");
			this.monitCellTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.monitCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CellTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.monitCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CellTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.monitCellTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.monitCellTemp.LabelLocation = new System.Drawing.Point(-4, -1);
			this.monitCellTemp.LabelSize = new System.Drawing.Size(56, 33);
			this.monitCellTemp.Name = "monitCellTemp";
			this.toolTip.SetToolTip(this.monitCellTemp, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			// 
			// paramCellTemp
			// 
			resources.ApplyResources(this.paramCellTemp, "paramCellTemp");
			this.paramCellTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "CellTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramCellTemp.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "CellTemp_Visible", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramCellTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramCellTemp.InnerMargin = 1;
			this.paramCellTemp.LabelLocation = new System.Drawing.Point(-2, -2);
			this.paramCellTemp.LabelSize = new System.Drawing.Size(38, 33);
			this.paramCellTemp.Name = "paramCellTemp";
			this.paramCellTemp.Selected = false;
			this.toolTip.SetToolTip(this.paramCellTemp, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			this.paramCellTemp.Click += new System.EventHandler(this.paramCellTemp_Click);
			// 
			// lampControl
			// 
			resources.ApplyResources(this.lampControl, "lampControl");
			this.lampControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lampControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "LampMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.lampControl.Mode = 0;
			this.lampControl.Name = "lampControl";
			this.toolTip.SetToolTip(this.lampControl, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			this.lampControl.Click += new System.EventHandler(this.lampControl_Click);
			// 
			// ultraButtonZero
			// 
			resources.ApplyResources(this.ultraButtonZero, "ultraButtonZero");
			appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(236)))), ((int)(((byte)(237)))), ((int)(((byte)(239)))));
			appearance1.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			appearance1.Image = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.L_Det_Zero_N;
			resources.ApplyResources(appearance1, "appearance1");
			this.ultraButtonZero.Appearance = appearance1;
			this.ultraButtonZero.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Flat;
			this.ultraButtonZero.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(217)))), ((int)(((byte)(234)))), ((int)(((byte)(255)))));
			appearance2.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			resources.ApplyResources(appearance2, "appearance2");
			this.ultraButtonZero.HotTrackAppearance = appearance2;
			this.ultraButtonZero.ImageSize = new System.Drawing.Size(39, 35);
			this.ultraButtonZero.Name = "ultraButtonZero";
			appearance3.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(195)))), ((int)(((byte)(222)))), ((int)(((byte)(255)))));
			appearance3.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(137)))), ((int)(((byte)(140)))), ((int)(((byte)(143)))));
			resources.ApplyResources(appearance3, "appearance3");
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
			resources.ApplyResources(this.channelControl, "channelControl");
			this.channelControl.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.channelControl.DataBindings.Add(new System.Windows.Forms.Binding("Mode", this.bindingSource, "WavelengthMode", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.channelControl.Mode = 4;
			this.channelControl.Name = "channelControl";
			this.toolTip.SetToolTip(this.channelControl, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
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
			this.statusButtonTemp.Image = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.L_S_Cooler_N;
			this.statusButtonTemp.Name = "statusButtonTemp";
			this.statusButtonTemp.Status = false;
			this.statusButtonTemp.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
			this.statusButtonTemp.StatusImage = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.L_S_Cooler_S;
			this.toolTip.SetToolTip(this.statusButtonTemp, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			this.statusButtonTemp.Click += new System.EventHandler(this.statusButtonTemp_Click);
			// 
			// ultraPictureBox1
			// 
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.FLD.Properties.Resources.L_Line_H_S;
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.toolTip.SetToolTip(this.ultraPictureBox1, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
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
			this.signalControl.Em1 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Em2 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Em3 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Em4 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Ex1 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Ex2 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Ex3 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Ex4 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Name = "signalControl";
			this.signalControl.Signal1 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Signal2 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Signal3 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.signalControl.Signal4 = Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0;
			this.toolTip.SetToolTip(this.signalControl, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			this.signalControl.Wavelength1_Selected = false;
			this.signalControl.Wavelength2_Selected = false;
			this.signalControl.Wavelength3_Selected = false;
			this.signalControl.Wavelength4_Selected = false;
			this.signalControl.WavelengthMode = 4;
			this.signalControl.Wavelength1_Click += new System.EventHandler(this.signalControl_Wavelength1_Click);
			this.signalControl.Wavelength2_Click += new System.EventHandler(this.signalControl_Wavelength2_Click);
			this.signalControl.Wavelength3_Click += new System.EventHandler(this.signalControl_Wavelength3_Click);
			this.signalControl.Wavelength4_Click += new System.EventHandler(this.signalControl_Wavelength4_Click);
			// 
			// L_FldDetailTile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.signalControl);
			this.Controls.Add(this.ultraPictureBox1);
			this.Controls.Add(this.statusButtonTemp);
			this.Controls.Add(this.channelControl);
			this.Controls.Add(this.ultraButtonZero);
			this.Controls.Add(this.lampControl);
			this.Controls.Add(this.paramCellTemp);
			this.Controls.Add(this.monitCellTemp);
			this.Controls.Add(this.ultraLabel6);
			this.Controls.Add(this.ultraLabelModelName);
			this.Controls.Add(this.ultraLabel1);
			this.Name = "L_FldDetailTile";
			this.toolTip.SetToolTip(this, Calvetix.BELRARO.CBM20A.FLD.Resources.NamedValues.Mark_0);
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
