/*
 * Builds the detail tile for one pump. InitializeComponent creates labels, parameter controls, a
 * mobile-phase view, a valve view and an on/off button, then binds each one to a property of the
 * inherited bindingSource with OnPropertyChanged updates. Clicks on flow, minimum pressure and
 * maximum pressure go to inherited handlers. Valve, blending and pump on/off clicks go to the
 * inherited _statusUI object, but only when it is set.
 */
using System;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
	/// <summary>
	/// タイル（送液ポンプ）
	/// </summary>
	public class IsoDetailTile : TileBase
	{
		#region 内部定数定義

		#endregion

		#region コントローラ
		private System.ComponentModel.IContainer components;
		private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;
		private Infragistics.Win.Misc.UltraLabel ultraLabel1;
		private Infragistics.Win.Misc.UltraLabel ultraLabel2;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;
		private Infragistics.Win.Misc.UltraLabel ultraLabelPressure;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;
		private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;
		private Infragistics.Win.Misc.UltraLabel ultraLabel3;
		private Infragistics.Win.Misc.UltraLabel ultraLabel4;
		/// <summary>
		/// Blending and the remaining percentages for solvents A to D are bound to the PumpA_
		/// properties, so this view always shows pump A.
		/// </summary>
		private MobilePhaseControl_ISO mobilePhaseControl;
		/// <summary>
		/// Visible is bound to PumpA_ValveInstalled, so the valve view is hidden while that
		/// property is false.
		/// </summary>
		private ValveControl_ISO valveControl;
		private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;
		private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;
		#endregion

		#region フィールド

		#endregion

		#region プロパティ

		#endregion

		#region メソッド

		/// <summary>
		/// コンストラクタ
		/// </summary>
		public IsoDetailTile()
		{
			// This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}

		#region イベント ----------------
		/// <summary>
		/// 動作設定ベースVALVEボタンクリック
		/// </summary>
		private void valveA_Click(object sender, EventArgs e)
		{
			// While _statusUI is null the valve click is dropped and nothing else happens.
			if ( _statusUI != null )
			{
				_statusUI.svIconA_Click();
			}
		}

		/// <summary>
		/// ブレンディングボタンクリック
		/// </summary>
		private void blendingA_Click(object sender, EventArgs e)
		{
			if ( _statusUI != null )
			{
				// Raised by valveControl's Blending_Click event, which InitializeComponent wires
				// up.
				_statusUI.blendingA_Click();
			}
		}

		/// <summary>
		/// 流量変更
		/// </summary>
		private void paramControlFlow_Click(object sender, EventArgs e)
		{
			// Flow, PMin and PMax clicks reuse the inherited handlers that IsoNormalTile also
			// calls, so a change there affects both tiles.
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
			// The button's Enabled property is bound to CanDirectControl, so a disabled button
			// raises no Click and this handler is not reached.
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
			// The components container is released only on an explicit Dispose, while base.Dispose
			// runs in both cases.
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IsoDetailTile));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
			this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.ultraLabelPressure = new Infragistics.Win.Misc.UltraLabel();
			this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
			this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
			this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
			this.mobilePhaseControl = new Calvetix.BELRARO.CBM20A.Pump.MobilePhaseControl_ISO();
			this.valveControl = new Calvetix.BELRARO.CBM20A.Pump.ValveControl_ISO();
			this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
			this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
			this.SuspendLayout();
			// 
			// ultraLabelModelName
			// 
			resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
			this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.ultraLabelModelName.Name = "ultraLabelModelName";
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
			// ultraLabelPressUnit
			// 
			this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
			this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
			// 
			// paramControlFlow
			// 
			this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.paramControlFlow, "paramControlFlow");
			this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramControlFlow.InnerMargin = 1;
			this.paramControlFlow.LabelLocation = new System.Drawing.Point(-4, -4);
			this.paramControlFlow.LabelSize = new System.Drawing.Size(88, 33);
			this.paramControlFlow.Name = "paramControlFlow";
			this.paramControlFlow.Selected = false;
			this.paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
			// 
			// appearance1
			// 
			appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			resources.ApplyResources(appearance1, "appearance1");
			this.ultraLabelPressure.Appearance = appearance1;
			this.ultraLabelPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.ultraLabelPressure, "ultraLabelPressure");
			this.ultraLabelPressure.Name = "ultraLabelPressure";
			// 
			// paramPMin
			// 
			this.paramPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.paramPMin, "paramPMin");
			this.paramPMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMin.InnerMargin = 1;
			this.paramPMin.LabelLocation = new System.Drawing.Point(-3, 0);
			this.paramPMin.LabelSize = new System.Drawing.Size(46, 21);
			this.paramPMin.Name = "paramPMin";
			this.paramPMin.Selected = false;
			this.paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
			// 
			// paramPMax
			// 
			this.paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.paramPMax, "paramPMax");
			this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
			this.paramPMax.InnerMargin = 1;
			this.paramPMax.LabelLocation = new System.Drawing.Point(-3, 0);
			this.paramPMax.LabelSize = new System.Drawing.Size(46, 21);
			this.paramPMax.Name = "paramPMax";
			this.paramPMax.Selected = false;
			this.paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
			// 
			// ultraLabel3
			// 
			resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
			this.ultraLabel3.Name = "ultraLabel3";
			// 
			// ultraLabel4
			// 
			resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
			this.ultraLabel4.Name = "ultraLabel4";
			// 
			// mobilePhaseControl
			// 
			this.mobilePhaseControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.mobilePhaseControl.Blending = false;
			this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpA_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpA_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpA_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.mobilePhaseControl.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpA_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.mobilePhaseControl, "mobilePhaseControl");
			this.mobilePhaseControl.Name = "mobilePhaseControl";
			this.mobilePhaseControl.RemainingPercentA = 0;
			this.mobilePhaseControl.RemainingPercentB = 0;
			this.mobilePhaseControl.RemainingPercentC = 0;
			this.mobilePhaseControl.RemainingPercentD = 0;
			// 
			// valveControl
			// 
			this.valveControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.valveControl.Blending = false;
			this.valveControl.BlendingPercentB = 0D;
			this.valveControl.BlendingPercentC = 0D;
			this.valveControl.BlendingPercentD = 0D;
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpA_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpA_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpA_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpA_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpA_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.valveControl.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpA_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.valveControl, "valveControl");
			this.valveControl.Name = "valveControl";
			this.valveControl.Selected = false;
			this.valveControl.ValueAvailable = false;
			this.valveControl.ValvePosition = 1;
			this.valveControl.ValveType = EnumSolenoidValveType.FCV10AL;
			this.valveControl.Valve_Click += new System.EventHandler(this.valveA_Click);
			this.valveControl.Blending_Click += new System.EventHandler(this.blendingA_Click);
			// 
			// statusButtonPumpOn
			// 
			this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
			this.statusButtonPumpOn.Image = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Press_N;
			this.statusButtonPumpOn.Name = "statusButtonPumpOn";
			this.statusButtonPumpOn.Status = false;
			this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
			this.statusButtonPumpOn.StatusImage = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.P_Press_S;
			this.statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
			// 
			// ultraPictureBox1
			// 
			this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
			this.ultraPictureBox1.Image = Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.Line_H_M;
			resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
			this.ultraPictureBox1.Name = "ultraPictureBox1";
			// 
			// IsoDetailTile
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
			this.Controls.Add(this.ultraPictureBox1);
			this.Controls.Add(this.statusButtonPumpOn);
			this.Controls.Add(this.valveControl);
			this.Controls.Add(this.mobilePhaseControl);
			this.Controls.Add(this.paramPMax);
			this.Controls.Add(this.ultraLabel4);
			this.Controls.Add(this.paramPMin);
			this.Controls.Add(this.ultraLabel3);
			this.Controls.Add(this.paramControlFlow);
			this.Controls.Add(this.ultraLabelPressUnit);
			this.Controls.Add(this.ultraLabel2);
			this.Controls.Add(this.ultraLabel1);
			this.Controls.Add(this.ultraLabelModelName);
			this.Controls.Add(this.ultraLabelPressure);
			resources.ApplyResources(this, "$this");
			this.Name = "IsoDetailTile";
			((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		#endregion

	}
}
