/*
 * Builds the compact pump tile. InitializeComponent creates labels, flow and pressure-limit
 * parameter controls, a pressure monitor and an on/off button, and binds them to the inherited
 * bindingSource. It also sets each control's tooltip text from the resource file through the
 * inherited toolTip. Unlike IsoDetailTile it has no valve or mobile-phase view, and it binds the
 * unit label to PressureUnit instead of PressureUnit2. Clicks are routed as in the detail tile.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.DataHelper;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
	/// <summary>
	/// タイル（送液ポンプ）
	/// </summary>
	public class IsoNormalTile : TileBase
	{
		#region 内部定数定義

		#endregion

		#region コントローラ
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
		private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		private Infragistics.Win.Misc.UltraLabel ultraLabel5;
		/// <summary>
		/// Shows the bound Pressure value. Unlike the parameter controls, no Click handler is
		/// attached to it.
		/// </summary>
		private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;
		#endregion

		#region フィールド

		#endregion

		#region プロパティ

		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public IsoNormalTile()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region イベント ----------------
		/// <summary>
		/// 流量変更
		/// </summary>
		private void paramControlFlow_Click(object sender, EventArgs e)
		{
			// This is the same inherited handler that IsoDetailTile calls, so editing flow behaves
			// the same in both tiles.
			ControlFlow_Click(sender, e);
		}

		/// <summary>
		/// 下限圧変更
		/// </summary>
		private void paramPMin_Click(object sender, EventArgs e)
		{
			PMin_Click(sender, e);
		}

		/// <summary>
		/// 上限圧変更
		/// </summary>
		private void paramPMax_Click(object sender, EventArgs e)
		{
			PMax_Click(sender, e);
		}

		/// <summary>
		/// ポンプオン／オフ
		/// </summary>
		private void statusButtonPumpOn_Click(object sender, EventArgs e)
		{
			// While _statusUI is null the click is ignored. Enabled follows CanDirectControl
			// through a binding.
			if ( _statusUI != null )
			{
				_statusUI.statusPumpOn_Click();
			}
		}
		#endregion

		#region IDisposable メンバ
		///  <summary>
		///  使用中のリソースをすべてクリーンアップします。
		///  </summary>
		protected override void Dispose( bool disposing )
		{
			// The components container is freed only on explicit disposal, and base.Dispose always
			// runs afterwards.
			if ( disposing )
			{
				if ( components != null )
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion

		#region コンポーネント デザイナで生成されたコード
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IsoNormalTile));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
			this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
			this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraPictureBox1
			// 
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Pump1_N;
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			this.ultraPictureBox1.ScaleImage = Infragistics.Win.ScaleImage.Never;
			this.toolTip.SetToolTip(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.ToolTip"));
			// 
			// ultraLabelModelName
			// 
			resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
			this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabelModelName.Name = "ultraLabelModelName";
			this.toolTip.SetToolTip(this.ultraLabelModelName, resources.GetString("ultraLabelModelName.ToolTip"));
			// 
			// ultraLabel1
			// 
			resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
			this.ultraLabel1.Name = "ultraLabel1";
			this.toolTip.SetToolTip(this.ultraLabel1, resources.GetString("ultraLabel1.ToolTip"));
			// 
			// ultraLabel2
			// 
			resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
			this.ultraLabel2.Name = "ultraLabel2";
			this.toolTip.SetToolTip(this.ultraLabel2, resources.GetString("ultraLabel2.ToolTip"));
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			this.toolTip.SetToolTip(this.ultraLabel3, resources.GetString("ultraLabel3.ToolTip"));
			// 
			// paramControlFlow
			// 
			resources.ApplyResources(this.paramControlFlow, "paramControlFlow");
			this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramControlFlow.InnerMargin = 1;
			this.paramControlFlow.LabelLocation = new System.Drawing.Point(-4, -4);
			this.paramControlFlow.LabelSize = new System.Drawing.Size(88, 33);
			this.paramControlFlow.Name = "paramControlFlow";
			this.paramControlFlow.Selected = false;
			this.toolTip.SetToolTip(this.paramControlFlow, resources.GetString("paramControlFlow.ToolTip"));
			this.paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
			// 
			// statusButtonPumpOn
			// 
			resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
			this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusButtonPumpOn.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Press_N;
			this.statusButtonPumpOn.Name = "statusButtonPumpOn";
			this.statusButtonPumpOn.Status = false;
			this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
			this.statusButtonPumpOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Press_S;
			this.toolTip.SetToolTip(this.statusButtonPumpOn, resources.GetString("statusButtonPumpOn.ToolTip"));
			this.statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
			// 
			// paramPMin
			// 
			resources.ApplyResources(this.paramPMin, "paramPMin");
			this.paramPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramPMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMin.InnerMargin = 1;
			this.paramPMin.LabelLocation = new System.Drawing.Point(-4, 2);
			this.paramPMin.LabelSize = new System.Drawing.Size(40, 18);
			this.paramPMin.Name = "paramPMin";
			this.paramPMin.Selected = false;
			this.toolTip.SetToolTip(this.paramPMin, resources.GetString("paramPMin.ToolTip"));
			this.paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
			// 
			// paramPMax
			// 
			resources.ApplyResources(this.paramPMax, "paramPMax");
			this.paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMax.InnerMargin = 1;
			this.paramPMax.LabelLocation = new System.Drawing.Point(-4, 2);
			this.paramPMax.LabelSize = new System.Drawing.Size(40, 18);
			this.paramPMax.Name = "paramPMax";
			this.paramPMax.Selected = false;
			this.toolTip.SetToolTip(this.paramPMax, resources.GetString("paramPMax.ToolTip"));
			this.paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
			// 
			// ultraLabelPressUnit
			// 
			resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
			resources.ApplyResources(appearance1, "appearance1");
			this.ultraLabelPressUnit.Appearance = appearance1;
			this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
			this.toolTip.SetToolTip(this.ultraLabelPressUnit, resources.GetString("ultraLabelPressUnit.ToolTip"));
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			this.toolTip.SetToolTip(this.ultraLabel4, resources.GetString("ultraLabel4.ToolTip"));
			// 
			// ultraLabel5
			// 
			resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
			this.ultraLabel5.Name = "ultraLabel5";
			this.toolTip.SetToolTip(this.ultraLabel5, resources.GetString("ultraLabel5.ToolTip"));
			// 
			// monitPressure
			// 
			resources.ApplyResources(this.monitPressure, "monitPressure");
			this.monitPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.monitPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.monitPressure.LabelLocation = new System.Drawing.Point(-6, -5);
			this.monitPressure.LabelSize = new System.Drawing.Size(68, 31);
			this.monitPressure.Name = "monitPressure";
			this.toolTip.SetToolTip(this.monitPressure, resources.GetString("monitPressure.ToolTip"));
			// 
			// IsoNormalTile
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.monitPressure);
			this.Controls.Add(this.paramPMax);
			this.Controls.Add(this.paramPMin);
			this.Controls.Add(this.statusButtonPumpOn);
			this.Controls.Add(this.paramControlFlow);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraLabelModelName);
			this.Controls.Add(this.ultraPictureBox1);
			this.Controls.Add(this.ultraLabelPressUnit);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.ultraLabel5);
			this.Name = "IsoNormalTile";
			this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#endregion

	}
}
