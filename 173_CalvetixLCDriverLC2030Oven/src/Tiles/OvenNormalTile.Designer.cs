namespace Calvetix.LCDriver.LC2030.Oven.Tiles
{
	public class OvenNormalTile : TileBase
	{
        private System.ComponentModel.IContainer components;

		private global::Infragistics.Win.Misc.UltraLabel _ultraLabel1;
		private global::Infragistics.Win.UltraWinEditors.UltraPictureBox _ultraPictureBox1;
		private global::Infragistics.Win.Misc.UltraLabel _ultraLabel2;
        private global::Calvetix.LCDriver.CBM20A.CommonUI.ParamControl _paramOvenTemp;
        private global::Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl _statusButtonOvenOn;
		private L_ValveControl _valveControl;
        private global::Calvetix.LCDriver.CBM20A.CommonUI.MonitControl _monitOvenTemp;

		#region vs constructor method
		public OvenNormalTile()
		{
			InitializeComponent();
		}
		#endregion

		private void valveControl_Column_Click(object sender, System.EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.valveControl_Column_Click();
			}
		}

		private void valveControl_ValveL_Click(object sender, System.EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.valveControl_Column_Click();
			}
		}

		private void valveControl_ValveR_Click(object sender, System.EventArgs e)
		{
			if (_statusUI != null)
			{
				_statusUI.valveControl_ValveR_Click();
			}
		}

		private void paramOvenTemp_Click(object sender, System.EventArgs e)
		{
			OvenTemp_Click(sender, e);
		}

		private void statusButtonOvenOn_Click(object sender, System.EventArgs e)
		{
            if (_statusUI != null)
			{
				_statusUI.statusOvenOn_Click();
			}
		}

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
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OvenNormalTile));
			this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this._paramOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._statusButtonOvenOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
			this._valveControl = new L_ValveControl();
            this._monitOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            ((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraLabel1
			// 
			resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
			this._ultraLabel1.Name = "_ultraLabel1";
			// 
			// _ultraPictureBox1
			// 
			this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this._ultraPictureBox1.Image = global::Calvetix.LCDriver.LC2030.Oven.Properties.Resources.O_Oven_N;
			resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
			this._ultraPictureBox1.Name = "_ultraPictureBox1";
			this._ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			// 
			// _ultraLabel2
			// 
			resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
			this._ultraLabel2.Name = "_ultraLabel2";
			// 
			// _paramOvenTemp
			// 
            this._paramOvenTemp.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this._paramOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._paramOvenTemp, "_paramOvenTemp");
			this._paramOvenTemp.ForeColor = global::System.Drawing.Color.FromArgb(13, 103, 172);
            this._paramOvenTemp.InnerMargin = 1;
			this._paramOvenTemp.LabelLocation = new System.Drawing.Point(8, -3);
            this._paramOvenTemp.LabelSize = new global::System.Drawing.Size(40, 27);
			this._paramOvenTemp.Name = "_paramOvenTemp";
			this._paramOvenTemp.Selected = false;
			this._paramOvenTemp.Click += new System.EventHandler(this.paramOvenTemp_Click);
			// 
			// _statusButtonOvenOn
			// 
            this._statusButtonOvenOn.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this._statusButtonOvenOn.Color = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this._statusButtonOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "OvenOn_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._statusButtonOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this._bindingSource, "OvenOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._statusButtonOvenOn, "_statusButtonOvenOn");
            this._statusButtonOvenOn.Image = Properties.Resources.S_Cooler_N;
			this._statusButtonOvenOn.Name = "_statusButtonOvenOn";
			this._statusButtonOvenOn.Status = false;
			this._statusButtonOvenOn.StatusColor = global::System.Drawing.Color.FromArgb(63, 171, 255);
            this._statusButtonOvenOn.StatusImage = Properties.Resources.S_Cooler_S;
			this._statusButtonOvenOn.Click += new System.EventHandler(this.statusButtonOvenOn_Click);
			// 
			// _valveControl
			// 
            this._valveControl.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this._valveControl.ColumnNickname = "Kine2 6C18";
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ColumnNickname", this._bindingSource, "ColumnNickname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ModelType", this._bindingSource, "ModelType", true));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("UseColumnSettings", this._bindingSource, "UseColumnSettings", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Installed", this._bindingSource, "ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Position", this._bindingSource, "ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Type", this._bindingSource, "ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._valveControl, "_valveControl");
            this._valveControl.ModelType = global::Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.Unknown;
			this._valveControl.Name = "_valveControl";
			this._valveControl.UseColumnSettings = false;
			this._valveControl.ValveL_Installed = false;
			this._valveControl.ValveL_Position = 0;
			this._valveControl.ValveL_Selected = false;
			this._valveControl.ValveL_Type = global::Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.SixPositionValve;
			this._valveControl.ValveR_Installed = false;
			this._valveControl.ValveR_Position = 0;
			this._valveControl.ValveR_Selected = false;
			this._valveControl.ValveR_Type = global::Calvetix.LCDriver.LC2030.Oven.ConfigData.EnumOvenValvePositionType.SixPositionValve;
			this._valveControl.ValveL_Click += new System.EventHandler(this.valveControl_ValveL_Click);
			this._valveControl.ValveR_Click += new System.EventHandler(this.valveControl_ValveR_Click);
			this._valveControl.Column_Click += new System.EventHandler(this.valveControl_Column_Click);
			// 
			// _monitOvenTemp
			// 
            this._monitOvenTemp.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this._monitOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._monitOvenTemp, "_monitOvenTemp");
			this._monitOvenTemp.ForeColor = global::System.Drawing.Color.FromArgb(13, 103, 172);
            this._monitOvenTemp.LabelLocation = new global::System.Drawing.Point(0, -5);
            this._monitOvenTemp.LabelSize = new global::System.Drawing.Size(66, 33);
			this._monitOvenTemp.Name = "_monitOvenTemp";
			// 
			// OvenNormalTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = global::System.Drawing.Color.FromArgb(222, 224, 227);
			this.Controls.Add(this._monitOvenTemp);
			this.Controls.Add(this._valveControl);
			this.Controls.Add(this._statusButtonOvenOn);
			this.Controls.Add(this._paramOvenTemp);
			this.Controls.Add(this._ultraLabel2);
			this.Controls.Add(this._ultraLabel1);
			this.Controls.Add(this._ultraPictureBox1);
			resources.ApplyResources(this, "$this");
			this.Name = "OvenNormalTile";
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion
	}
}
