/*
 * Builds the detailed column-oven tile. Besides the target and measured oven temperatures, run
 * button and column/valve control, it adds a maximum oven temperature parameter, a room
 * temperature monitor and a model name label. All of these are bound to _bindingSource in
 * InitializeComponent. Valve and run-button clicks are passed to _statusUI only when it is set.
 * Temperature clicks go to the base OvenTemp_Click and MaxTemp_Click.
 */
using System;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.Oven.Tiles
{
	/// <summary>
	/// カラムオーブン
	/// </summary>
	public class OvenDetailTile : TileBase
	{

		#region 内部変数/新規作成

		private System.ComponentModel.IContainer components;
		private UltraLabel _ultraLabel1;
		private ParamControl _paramOvenTemp;
		private UltraLabel _ultraLabel2;
		private UltraLabel _ultraLabel3;
		/// <summary>
		/// Shows the MaxTemp value; a click sends the edit request to the base MaxTemp_Click.
		/// </summary>
		private ParamControl _paramMaxTemp;
		private StatusButtonControl _statusButtonOvenOn;
		private MonitControl _monitOvenTemp;
		/// <summary>
		/// Read-only display bound to RoomTemp; no click handler is attached.
		/// </summary>
		private MonitControl _monitRoomTemp;
		/// <summary>
		/// Only the left valve is bound; the right valve keeps fixed defaults.
		/// </summary>
		private L_ValveControl _valveControl;
		private UltraPictureBox _ultraPictureBox1;
		/// <summary>
		/// Shows the bound ModelName text.
		/// </summary>
		private UltraLabel _ultraLabelModelName;
		#endregion

		#region コンストラクタ・デストラクタ

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public OvenDetailTile()
		{
			// The bindings are attached only after this call.
			InitializeComponent();
		}

		#endregion

		#region イベント

		/// <summary>
		/// 着脱ボタン（カラム）クリック.
		/// </summary>
		private void valveControl_Column_Click(object sender, EventArgs e)
		{
			// Clicks are ignored until a _statusUI is assigned.
			if (_statusUI != null)
			{
				this._statusUI.valveControl_Column_Click();
			}
		}

		/// <summary>
		/// 着脱ボタン（バルブＬ）クリック.
		/// </summary>
		private void valveControl_ValveL_Click(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				this._statusUI.valveControl_Column_Click();
			}
		}

		/// <summary>
		/// 着脱ボタン（バルブＲ）クリック.
		/// </summary>
		private void valveControl_ValveR_Click(object sender, EventArgs e)
		{
			if (_statusUI != null)
			{
				// Passes the right valve click to the status UI.
				this._statusUI.valveControl_ValveR_Click();
			}
		}

		/// <summary>
		/// 目標オーブン温度クリック.
		/// </summary>
		private void paramOvenTemp_Click(object sender, EventArgs e)
		{
			this.OvenTemp_Click(sender, e);
		}

		/// <summary>
		/// 最高オーブン温度クリック.
		/// </summary>
		private void paramMaxTemp_Click(object sender, EventArgs e)
		{
			// Passes the maximum temperature click to the base handler, as the target temperature
			// click does.
			this.MaxTemp_Click(sender, e);
		}

		/// <summary>
		/// オーブン運転クリック.
		/// </summary>
		private void statusButtonOvenOn_Click(object sender, EventArgs e)
		{
			// Without a _statusUI, the run button click does nothing.
			if (_statusUI != null)
			{
				this._statusUI.statusOvenOn_Click();
			}
		}
		#endregion

		#region 設計ツールが生成したコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// Components are released only on an explicit Dispose, never from the finalizer.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(OvenDetailTile));
			this._ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this._paramOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this._ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this._ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this._paramMaxTemp = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this._statusButtonOvenOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
			this._monitOvenTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this._monitRoomTemp = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			this._valveControl = new Calvetix.LCDriver.LC2030.Oven.L_ValveControl();
			this._ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this._ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// _ultraLabel1
			// 
			resources.ApplyResources(this._ultraLabel1, "_ultraLabel1");
			this._ultraLabel1.Name = "_ultraLabel1";
			// 
			// _paramOvenTemp
			// 
			this._paramOvenTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._paramOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTempCtrl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._paramOvenTemp, "_paramOvenTemp");
			this._paramOvenTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this._paramOvenTemp.InnerMargin = 1;
			this._paramOvenTemp.LabelLocation = new System.Drawing.Point(8, -3);
			this._paramOvenTemp.LabelSize = new System.Drawing.Size(40, 27);
			this._paramOvenTemp.Name = "_paramOvenTemp";
			this._paramOvenTemp.Selected = false;
			this._paramOvenTemp.Click += new System.EventHandler(this.paramOvenTemp_Click);
			// 
			// _ultraLabel2
			// 
			resources.ApplyResources(this._ultraLabel2, "_ultraLabel2");
			this._ultraLabel2.Name = "_ultraLabel2";
			// 
			// _ultraLabel3
			// 
			resources.ApplyResources(this._ultraLabel3, "_ultraLabel3");
			this._ultraLabel3.Name = "_ultraLabel3";
			// 
			// _paramMaxTemp
			// 
			this._paramMaxTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._paramMaxTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "MaxTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._paramMaxTemp, "_paramMaxTemp");
			this._paramMaxTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this._paramMaxTemp.InnerMargin = 1;
			this._paramMaxTemp.LabelLocation = new System.Drawing.Point(8, -3);
			this._paramMaxTemp.LabelSize = new System.Drawing.Size(40, 27);
			this._paramMaxTemp.Name = "_paramMaxTemp";
			this._paramMaxTemp.Selected = false;
			this._paramMaxTemp.Click += new System.EventHandler(this.paramMaxTemp_Click);
			// 
			// _statusButtonOvenOn
			// 
			this._statusButtonOvenOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._statusButtonOvenOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._statusButtonOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this._bindingSource, "OvenOn_Enabled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._statusButtonOvenOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this._bindingSource, "OvenOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._statusButtonOvenOn, "_statusButtonOvenOn");
			this._statusButtonOvenOn.Image = ((System.Drawing.Image)(Calvetix.LCDriver.LC2030.Oven.Properties.Resources.S_Cooler_N));
			this._statusButtonOvenOn.Name = "_statusButtonOvenOn";
			this._statusButtonOvenOn.Status = false;
			this._statusButtonOvenOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
			this._statusButtonOvenOn.StatusImage = ((System.Drawing.Image)(Calvetix.LCDriver.LC2030.Oven.Properties.Resources.S_Cooler_S));
			this._statusButtonOvenOn.Click += new System.EventHandler(this.statusButtonOvenOn_Click);
			// 
			// _monitOvenTemp
			// 
			this._monitOvenTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._monitOvenTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "OvenTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._monitOvenTemp, "_monitOvenTemp");
			this._monitOvenTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this._monitOvenTemp.LabelLocation = new System.Drawing.Point(0, -5);
			this._monitOvenTemp.LabelSize = new System.Drawing.Size(66, 33);
			this._monitOvenTemp.Name = "_monitOvenTemp";
			// 
			// _monitRoomTemp
			// 
			this._monitRoomTemp.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._monitRoomTemp.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "RoomTemp", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._monitRoomTemp, "_monitRoomTemp");
			this._monitRoomTemp.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this._monitRoomTemp.LabelLocation = new System.Drawing.Point(0, -5);
			this._monitRoomTemp.LabelSize = new System.Drawing.Size(53, 33);
			this._monitRoomTemp.Name = "_monitRoomTemp";
			// 
			// _valveControl
			// 
			this._valveControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this._valveControl.ColumnNickname = "Kine2 6C18";
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ColumnNickname", this._bindingSource, "ColumnNickname", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ModelType", this._bindingSource, "ModelType", true));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("UseColumnSettings", this._bindingSource, "UseColumnSettings", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Installed", this._bindingSource, "ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Position", this._bindingSource, "ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this._valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveL_Type", this._bindingSource, "ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._valveControl, "_valveControl");
			this._valveControl.ModelType = Calvetix.LCDriver.CommonData.EnumIntegratedLCModel.LC2030;
			this._valveControl.Name = "_valveControl";
			this._valveControl.UseColumnSettings = false;
			this._valveControl.ValveL_Installed = false;
			this._valveControl.ValveL_Position = 0;
			this._valveControl.ValveL_Selected = false;
			this._valveControl.ValveL_Type = ConfigData.EnumOvenValvePositionType.SixPositionValve;
			this._valveControl.ValveR_Installed = false;
			this._valveControl.ValveR_Position = 0;
			this._valveControl.ValveR_Selected = false;
			this._valveControl.ValveR_Type = ConfigData.EnumOvenValvePositionType.SixPositionValve;
			this._valveControl.ValveL_Click += new System.EventHandler(this.valveControl_ValveL_Click);
			this._valveControl.ValveR_Click += new System.EventHandler(this.valveControl_ValveR_Click);
			this._valveControl.Column_Click += new System.EventHandler(this.valveControl_Column_Click);
			// 
			// _ultraPictureBox1
			// 
			this._ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this._ultraPictureBox1.Image = ((object)(Calvetix.LCDriver.LC2030.Oven.Properties.Resources.Line_H_M));
			resources.ApplyResources(this._ultraPictureBox1, "_ultraPictureBox1");
			this._ultraPictureBox1.Name = "_ultraPictureBox1";
			// 
			// _ultraLabelModelName
			// 
			this._ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this._bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this._ultraLabelModelName, "_ultraLabelModelName");
			this._ultraLabelModelName.Name = "_ultraLabelModelName";
			// 
			// OvenDetailTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this._ultraLabelModelName);
			this.Controls.Add(this._ultraPictureBox1);
			this.Controls.Add(this._valveControl);
			this.Controls.Add(this._monitRoomTemp);
			this.Controls.Add(this._monitOvenTemp);
			this.Controls.Add(this._statusButtonOvenOn);
			this.Controls.Add(this._paramMaxTemp);
			this.Controls.Add(this._ultraLabel3);
			this.Controls.Add(this._ultraLabel2);
			this.Controls.Add(this._paramOvenTemp);
			this.Controls.Add(this._ultraLabel1);
			resources.ApplyResources(this, "$this");
			this.Name = "OvenDetailTile";
			((System.ComponentModel.ISupportInitialize)(this._bindingSource)).EndInit();
			this.ResumeLayout(false);

		}

		#endregion
	}
}
