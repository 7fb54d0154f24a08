namespace Calvetix.BELRARO.CBM20A.Oven.Tiles
{
    partial class OvenNormalTile
    {
        /// <summary> 
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OvenNormalTile));
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.paramOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.statusButtonOvenOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.valveControl = new Calvetix.BELRARO.CBM20A.Oven.ValveControl();
            this.monitOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            // 
            // ultraPictureBox1
            // 
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.O_Oven_N;
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Always;
            // 
            // ultraLabelModelName
            // 
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            // 
            // paramOvenTemp
            // 
            this.paramOvenTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OvenTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.paramOvenTemp, "paramOvenTemp");
            this.paramOvenTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramOvenTemp.InnerMargin = 1;
            this.paramOvenTemp.LabelLocation = new System.Drawing.Point(8, -3);
            this.paramOvenTemp.LabelSize = new System.Drawing.Size(40, 27);
            this.paramOvenTemp.Name = "paramOvenTemp";
            this.paramOvenTemp.Selected = false;
            this.paramOvenTemp.Click += new System.EventHandler(this.paramOvenTemp_Click);
            // 
            // statusButtonOvenOn
            // 
            this.statusButtonOvenOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonOvenOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "OvenOn_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "OvenOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.statusButtonOvenOn, "statusButtonOvenOn");
            this.statusButtonOvenOn.Image = global::Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.S_Cooler_N;
            this.statusButtonOvenOn.Name = "statusButtonOvenOn";
            this.statusButtonOvenOn.Status = false;
            this.statusButtonOvenOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this.statusButtonOvenOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Oven.Properties.Resources.S_Cooler_S;
            this.statusButtonOvenOn.Click += new System.EventHandler(this.statusButtonOvenOn_Click);
            // 
            // valveControl
            // 
            this.valveControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControl.ColumnNickname = "Kine2 6C18";
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ColumnNickname", this.bindingSource, "ColumnNickname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("UseColumnSettings", this.bindingSource, "UseColumnSettings", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Installed", this.bindingSource, "ValveL_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Position", this.bindingSource, "ValveL_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Type", this.bindingSource, "ValveL_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveR_Installed", this.bindingSource, "ValveR_Installed", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveR_Position", this.bindingSource, "ValveR_Position", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveR_Type", this.bindingSource, "ValveR_Type", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.valveControl, "valveControl");
            this.valveControl.Name = "valveControl";
            this.valveControl.UseColumnSettings = false;
            this.valveControl.ValveL_Installed = false;
            this.valveControl.ValveL_Position = 0;
            this.valveControl.ValveL_Selected = false;
            this.valveControl.ValveL_Type = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH;
            this.valveControl.ValveR_Installed = false;
            this.valveControl.ValveR_Position = 0;
            this.valveControl.ValveR_Selected = false;
            this.valveControl.ValveR_Type = Calvetix.BELRARO.CBM20A.CommonData.EnumOvenValveType.FCV12AH;
            this.valveControl.ValveL_Click += new System.EventHandler(this.valveControl_ValveL_Click);
            this.valveControl.ValveR_Click += new System.EventHandler(this.valveControl_ValveR_Click);
            this.valveControl.Column_Click += new System.EventHandler(this.valveControl_Column_Click);
            // 
            // monitOvenTemp
            // 
            this.monitOvenTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "OvenTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            resources.ApplyResources(this.monitOvenTemp, "monitOvenTemp");
            this.monitOvenTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitOvenTemp.LabelLocation = new System.Drawing.Point(0, -5);
            this.monitOvenTemp.LabelSize = new System.Drawing.Size(66, 33);
            this.monitOvenTemp.Name = "monitOvenTemp";
            // 
            // OvenNormalTile
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.monitOvenTemp);
            this.Controls.Add(this.valveControl);
            this.Controls.Add(this.statusButtonOvenOn);
            this.Controls.Add(this.paramOvenTemp);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.ultraLabel1);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraPictureBox1);
            resources.ApplyResources(this, "$this");
            this.Name = "OvenNormalTile";
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private Infragistics.Win.Misc.UltraLabel ultraLabel1;
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramOvenTemp;
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonOvenOn;
        private ValveControl valveControl;
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitOvenTemp;
    }
}
