/*
 * Shows the live detail of a pump in one tile: flow, lower and upper pressure limits, current
 * pressure and unit, model name, pump on/off state, B and C composition percentages, and three
 * mobile-phase and three valve panels. Every value comes through data bindings to the inherited
 * bindingSource, which the child controls update on each property change. Clicks on a control go
 * one of two ways. Valve, blending, composition and pump-button clicks go to the inherited
 * _statusUI object when it is set. Flow and pressure-limit clicks go to inherited methods on this
 * tile.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.Pump.Tiles
{
    /// <summary>
    /// T-GEポンプ詳細詳細画面コントロール
    /// </summary>
    public class L_TgeDetailTile : TileBase
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public L_TgeDetailTile()
        {
            // The child controls and their bindings exist only after this call, so base-class code
            // that touches them must run after the constructor.
            InitializeComponent();
        }

        #region イベント

        /// <summary>
        /// コンポジション選択処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void concControl_Click(object sender, EventArgs e)
        {
            // When no status handler is attached, the click is ignored; the check avoids a
            // NullReferenceException.
            if (_statusUI != null)
            {
                _statusUI.concControl_Click();
            }
        }

        /// <summary>
        /// バルブA選択処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void valveA_Click(object sender, System.EventArgs e)
        {
            // Raised by valveControlA's Valve_Click event. That control is visible only while
            // PumpA_ValveInstalled is true, so this fires only for an installed valve.
            if (_statusUI != null)
            {
                _statusUI.svIconA_Click();
            }
        }

        /// <summary>
        /// バルブB選択処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void valveB_Click(object sender, System.EventArgs e)
        {
            // Same routing as valve A, but driven by valveControlB and the PumpB_ValveInstalled
            // binding.
            if (_statusUI != null)
            {
                _statusUI.svIconB_Click();
            }
        }

        /// <summary>
        /// バルブC選択処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void valveC_Click(object sender, System.EventArgs e)
        {
            // Same routing as valve A, but driven by valveControlC and the PumpC_ValveInstalled
            // binding.
            if (_statusUI != null)
            {
                _statusUI.svIconC_Click();
            }
        }

        /// <summary>
        /// 移動相Aブレンディング割合処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void blendingA_Click(object sender, EventArgs e)
        {
            // Fired by valveControlA's Blending_Click event, not by mobilePhaseA, which has no
            // click wiring in this tile.
            if (_statusUI != null)
            {
                _statusUI.blendingA_Click();
            }
        }

        /// <summary>
        /// 移動相Bブレンディング割合処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void blendingB_Click(object sender, EventArgs e)
        {
            // Wired to valveControlB's Blending_Click; the null check has the same purpose as in
            // the other handlers.
            if (_statusUI != null)
            {
                _statusUI.blendingB_Click();
            }
        }

        /// <summary>
        /// 移動相Cブレンディング割合処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void blendingC_Click(object sender, EventArgs e)
        {
            // Wired to valveControlC's Blending_Click; without a _statusUI the click is dropped.
            if (_statusUI != null)
            {
                _statusUI.blendingC_Click();
            }
        }

        /// <summary>
        /// 流量クリック処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラス内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void paramControlFlow_Click(object sender, EventArgs e)
        {
            // No _statusUI check is made here; sender and e pass straight on to the inherited
            // ControlFlow_Click.
            this.ControlFlow_Click(sender, e);
        }

        /// <summary>
        /// 下限圧力クリック処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void paramPMin_Click(object sender, EventArgs e)
        {
            // The lower-limit control shows MinimumPressureLimit through its Text binding, and
            // editing is delegated to the inherited PMin_Click.
            this.PMin_Click(sender, e);
        }

        /// <summary>
        /// 上限圧力クリック処理
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスStatusBase内
        /// </remarks>
        /// <param name="sender">送信側</param>
        /// <param name="e">イベント引数</param>
        private void paramPMax_Click(object sender, EventArgs e)
        {
            // The upper-limit control mirrors paramPMin, but it is bound to MaximumPressureLimit
            // and delegates to PMax_Click.
            this.PMax_Click(sender, e);
        }

        /// <summary>
        /// ポンプ制御ボタン押下
        /// </summary>
        /// <remarks>
        /// イベント本体は、基底クラスのStatusBase内
        /// </remarks>
        private void statusButtonPumpOn_Click(object sender, EventArgs e)
        {
            // The button's Enabled is bound to CanDirectControl, and WinForms does not raise Click
            // on a disabled control. So this runs only while the source allows direct control, and
            // Status shows PumpOn.
            if (_statusUI != null)
            {
                _statusUI.statusPumpOn_Click();
            }
        }
        #endregion

        #region 子初期化

        /// <summary>
        /// コンポーネントデザイナで使用するアイテム
        /// </summary>
        private IContainer components;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // disposing is true only on an explicit Dispose call. Only then is the components
            // container released, and it is skipped when that container was never created.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            // Runs whether disposing is true or false, so the base class can release its own
            // resources. Control.Dispose also disposes the children added to Controls.
            base.Dispose(disposing);
        }

        #region コンポーネント デザイナーで生成されたコード

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
        /// コード エディタで変更しないようにしてください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(L_TgeDetailTile));
            this.ultraLabel5 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraPictureBox1 = new Infragistics.Win.UltraWinEditors.UltraPictureBox();
            this.paramPMax = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.paramPMin = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel4 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel3 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabelPressUnit = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel2 = new Infragistics.Win.Misc.UltraLabel();
            this.monitPressure = new Calvetix.LCDriver.CBM20A.CommonUI.MonitControl();
            this.paramControlFlow = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this.ultraLabel1 = new Infragistics.Win.Misc.UltraLabel();
            this.statusButtonPumpOn = new Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl();
            this.ultraLabelModelName = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel7 = new Infragistics.Win.Misc.UltraLabel();
            this.ultraLabel8 = new Infragistics.Win.Misc.UltraLabel();
            this.concControl = new Calvetix.BELRARO.CBM20A.Pump.L_ConcControl_TGE();
            this.mobilePhaseA = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseControl();
            this.mobilePhaseB = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseControl();
            this.mobilePhaseC = new Calvetix.BELRARO.CBM20A.Pump.L_MobilePhaseControl();
            this.valveControlA = new Calvetix.BELRARO.CBM20A.Pump.L_ValveControl();
            this.valveControlB = new Calvetix.BELRARO.CBM20A.Pump.L_ValveControl();
            this.valveControlC = new Calvetix.BELRARO.CBM20A.Pump.L_ValveControl();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            this.SuspendLayout();
            // 
            // ultraLabel5
            // 
            resources.ApplyResources(this.ultraLabel5, "ultraLabel5");
            this.ultraLabel5.Name = "ultraLabel5";
            this.toolTip.SetToolTip(this.ultraLabel5, resources.GetString("ultraLabel5.ToolTip"));
            // 
            // ultraPictureBox1
            // 
            resources.ApplyResources(this.ultraPictureBox1, "ultraPictureBox1");
            this.ultraPictureBox1.BorderShadowColor = System.Drawing.Color.Empty;
            this.ultraPictureBox1.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_Line_H_M;
            this.ultraPictureBox1.Name = "ultraPictureBox1";
            this.toolTip.SetToolTip(this.ultraPictureBox1, resources.GetString("ultraPictureBox1.ToolTip"));
            // 
            // paramPMax
            // 
            resources.ApplyResources(this.paramPMax, "paramPMax");
            this.paramPMax.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramPMax.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MaximumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramPMax.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramPMax.InnerMargin = 1;
            this.paramPMax.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMax.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMax.Name = "paramPMax";
            this.paramPMax.Selected = false;
            this.toolTip.SetToolTip(this.paramPMax, resources.GetString("paramPMax.ToolTip"));
            this.paramPMax.Click += new System.EventHandler(this.paramPMax_Click);
            // 
            // paramPMin
            // 
            resources.ApplyResources(this.paramPMin, "paramPMin");
            this.paramPMin.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramPMin.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "MinimumPressureLimit", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramPMin.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramPMin.InnerMargin = 1;
            this.paramPMin.LabelLocation = new System.Drawing.Point(-4, 3);
            this.paramPMin.LabelSize = new System.Drawing.Size(54, 24);
            this.paramPMin.Name = "paramPMin";
            this.paramPMin.Selected = false;
            this.toolTip.SetToolTip(this.paramPMin, resources.GetString("paramPMin.ToolTip"));
            this.paramPMin.Click += new System.EventHandler(this.paramPMin_Click);
            // 
            // ultraLabel4
            // 
            resources.ApplyResources(this.ultraLabel4, "ultraLabel4");
            this.ultraLabel4.Name = "ultraLabel4";
            this.toolTip.SetToolTip(this.ultraLabel4, resources.GetString("ultraLabel4.ToolTip"));
            // 
            // ultraLabel3
            // 
            resources.ApplyResources(this.ultraLabel3, "ultraLabel3");
            this.ultraLabel3.Name = "ultraLabel3";
            this.toolTip.SetToolTip(this.ultraLabel3, resources.GetString("ultraLabel3.ToolTip"));
            // 
            // ultraLabelPressUnit
            // 
            resources.ApplyResources(this.ultraLabelPressUnit, "ultraLabelPressUnit");
            this.ultraLabelPressUnit.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "PressureUnit2", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelPressUnit.Name = "ultraLabelPressUnit";
            this.toolTip.SetToolTip(this.ultraLabelPressUnit, resources.GetString("ultraLabelPressUnit.ToolTip"));
            // 
            // ultraLabel2
            // 
            resources.ApplyResources(this.ultraLabel2, "ultraLabel2");
            this.ultraLabel2.Name = "ultraLabel2";
            this.toolTip.SetToolTip(this.ultraLabel2, resources.GetString("ultraLabel2.ToolTip"));
            // 
            // monitPressure
            // 
            resources.ApplyResources(this.monitPressure, "monitPressure");
            this.monitPressure.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.monitPressure.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Pressure", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.monitPressure.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.monitPressure.LabelLocation = new System.Drawing.Point(-3, -2);
            this.monitPressure.LabelSize = new System.Drawing.Size(77, 37);
            this.monitPressure.Name = "monitPressure";
            this.toolTip.SetToolTip(this.monitPressure, resources.GetString("monitPressure.ToolTip"));
            // 
            // paramControlFlow
            // 
            resources.ApplyResources(this.paramControlFlow, "paramControlFlow");
            this.paramControlFlow.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.paramControlFlow.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "Flow", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.paramControlFlow.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.paramControlFlow.InnerMargin = 1;
            this.paramControlFlow.LabelLocation = new System.Drawing.Point(-8, -7);
            this.paramControlFlow.LabelSize = new System.Drawing.Size(123, 44);
            this.paramControlFlow.Name = "paramControlFlow";
            this.paramControlFlow.Selected = false;
            this.toolTip.SetToolTip(this.paramControlFlow, resources.GetString("paramControlFlow.ToolTip"));
            this.paramControlFlow.Click += new System.EventHandler(this.paramControlFlow_Click);
            // 
            // ultraLabel1
            // 
            resources.ApplyResources(this.ultraLabel1, "ultraLabel1");
            this.ultraLabel1.Name = "ultraLabel1";
            this.toolTip.SetToolTip(this.ultraLabel1, resources.GetString("ultraLabel1.ToolTip"));
            // 
            // statusButtonPumpOn
            // 
            resources.ApplyResources(this.statusButtonPumpOn, "statusButtonPumpOn");
            this.statusButtonPumpOn.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonPumpOn.Color = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Enabled", this.bindingSource, "CanDirectControl", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonPumpOn.DataBindings.Add(new System.Windows.Forms.Binding("Status", this.bindingSource, "PumpOn", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.statusButtonPumpOn.Image = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_N;
            this.statusButtonPumpOn.Name = "statusButtonPumpOn";
            this.statusButtonPumpOn.Status = false;
            this.statusButtonPumpOn.StatusColor = System.Drawing.Color.FromArgb(((int)(((byte)(63)))), ((int)(((byte)(171)))), ((int)(((byte)(255)))));
            this.statusButtonPumpOn.StatusImage = global::Calvetix.BELRARO.CBM20A.Pump.Properties.Resources.L_P_Press_S;
            this.toolTip.SetToolTip(this.statusButtonPumpOn, resources.GetString("statusButtonPumpOn.ToolTip"));
            this.statusButtonPumpOn.Click += new System.EventHandler(this.statusButtonPumpOn_Click);
            // 
            // ultraLabelModelName
            // 
            resources.ApplyResources(this.ultraLabelModelName, "ultraLabelModelName");
            this.ultraLabelModelName.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bindingSource, "ModelName", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.ultraLabelModelName.Name = "ultraLabelModelName";
            this.toolTip.SetToolTip(this.ultraLabelModelName, resources.GetString("ultraLabelModelName.ToolTip"));
            // 
            // ultraLabel6
            // 
            resources.ApplyResources(this.ultraLabel6, "ultraLabel6");
            this.ultraLabel6.Name = "ultraLabel6";
            this.toolTip.SetToolTip(this.ultraLabel6, resources.GetString("ultraLabel6.ToolTip"));
            // 
            // ultraLabel7
            // 
            resources.ApplyResources(this.ultraLabel7, "ultraLabel7");
            this.ultraLabel7.Name = "ultraLabel7";
            this.toolTip.SetToolTip(this.ultraLabel7, resources.GetString("ultraLabel7.ToolTip"));
            // 
            // ultraLabel8
            // 
            resources.ApplyResources(this.ultraLabel8, "ultraLabel8");
            this.ultraLabel8.Name = "ultraLabel8";
            this.toolTip.SetToolTip(this.ultraLabel8, resources.GetString("ultraLabel8.ToolTip"));
            // 
            // concControl
            // 
            resources.ApplyResources(this.concControl, "concControl");
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentB", this.bindingSource, "PercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("PercentC", this.bindingSource, "PercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.concControl.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.concControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this.concControl.Name = "concControl";
            this.concControl.PercentB = 0D;
            this.concControl.PercentC = 0D;
            this.concControl.Selected = false;
            this.toolTip.SetToolTip(this.concControl, resources.GetString("concControl.ToolTip"));
            this.concControl.ValueAvailable = false;
            this.concControl.Click += new System.EventHandler(this.concControl_Click);
            // 
            // mobilePhaseA
            // 
            resources.ApplyResources(this.mobilePhaseA, "mobilePhaseA");
            this.mobilePhaseA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseA.Blending = false;
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpA_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpA_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpA_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpA_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseA.Name = "mobilePhaseA";
            this.mobilePhaseA.RemainingPercentA = 0;
            this.mobilePhaseA.RemainingPercentB = 0;
            this.mobilePhaseA.RemainingPercentC = 0;
            this.mobilePhaseA.RemainingPercentD = 0;
            this.toolTip.SetToolTip(this.mobilePhaseA, resources.GetString("mobilePhaseA.ToolTip"));
            // 
            // mobilePhaseB
            // 
            resources.ApplyResources(this.mobilePhaseB, "mobilePhaseB");
            this.mobilePhaseB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseB.Blending = false;
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpB_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpB_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpB_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpB_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpB_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseB.Name = "mobilePhaseB";
            this.mobilePhaseB.RemainingPercentA = 0;
            this.mobilePhaseB.RemainingPercentB = 0;
            this.mobilePhaseB.RemainingPercentC = 0;
            this.mobilePhaseB.RemainingPercentD = 0;
            this.toolTip.SetToolTip(this.mobilePhaseB, resources.GetString("mobilePhaseB.ToolTip"));
            // 
            // mobilePhaseC
            // 
            resources.ApplyResources(this.mobilePhaseC, "mobilePhaseC");
            this.mobilePhaseC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.mobilePhaseC.Blending = false;
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpC_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentA", this.bindingSource, "PumpC_SolventA_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentB", this.bindingSource, "PumpC_SolventB_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentC", this.bindingSource, "PumpC_SolventC_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.DataBindings.Add(new System.Windows.Forms.Binding("RemainingPercentD", this.bindingSource, "PumpC_SolventD_RemainingPercent", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.mobilePhaseC.Name = "mobilePhaseC";
            this.mobilePhaseC.RemainingPercentA = 0;
            this.mobilePhaseC.RemainingPercentB = 0;
            this.mobilePhaseC.RemainingPercentC = 0;
            this.mobilePhaseC.RemainingPercentD = 0;
            this.toolTip.SetToolTip(this.mobilePhaseC, resources.GetString("mobilePhaseC.ToolTip"));
            // 
            // valveControlA
            // 
            resources.ApplyResources(this.valveControlA, "valveControlA");
            this.valveControlA.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlA.Blending = false;
            this.valveControlA.BlendingPercentB = 0D;
            this.valveControlA.BlendingPercentC = 0D;
            this.valveControlA.BlendingPercentD = 0D;
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpA_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpA_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpA_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpA_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpA_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpA_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpA_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlA.Name = "valveControlA";
            this.valveControlA.Selected = false;
            this.toolTip.SetToolTip(this.valveControlA, resources.GetString("valveControlA.ToolTip"));
            this.valveControlA.ValueAvailable = false;
            this.valveControlA.ValvePosition = 1;
            this.valveControlA.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlA.Valve_Click += new System.EventHandler(this.valveA_Click);
            this.valveControlA.Blending_Click += new System.EventHandler(this.blendingA_Click);
            // 
            // valveControlB
            // 
            resources.ApplyResources(this.valveControlB, "valveControlB");
            this.valveControlB.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlB.Blending = false;
            this.valveControlB.BlendingPercentB = 0D;
            this.valveControlB.BlendingPercentC = 0D;
            this.valveControlB.BlendingPercentD = 0D;
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpB_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpB_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpB_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpB_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpB_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpB_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpB_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlB.Name = "valveControlB";
            this.valveControlB.Selected = false;
            this.toolTip.SetToolTip(this.valveControlB, resources.GetString("valveControlB.ToolTip"));
            this.valveControlB.ValueAvailable = false;
            this.valveControlB.ValvePosition = 1;
            this.valveControlB.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlB.Valve_Click += new System.EventHandler(this.valveB_Click);
            this.valveControlB.Blending_Click += new System.EventHandler(this.blendingB_Click);
            // 
            // valveControlC
            // 
            resources.ApplyResources(this.valveControlC, "valveControlC");
            this.valveControlC.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.valveControlC.Blending = false;
            this.valveControlC.BlendingPercentB = 0D;
            this.valveControlC.BlendingPercentC = 0D;
            this.valveControlC.BlendingPercentD = 0D;
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("Blending", this.bindingSource, "PumpC_Blending", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentB", this.bindingSource, "PumpC_MixingPercentB", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentC", this.bindingSource, "PumpC_MixingPercentC", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("BlendingPercentD", this.bindingSource, "PumpC_MixingPercentD", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("ValueAvailable", this.bindingSource, "ValueAvailable", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("ValvePosition", this.bindingSource, "PumpC_ValvePosition", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("ValveType", this.bindingSource, "PumpC_ValveType", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.DataBindings.Add(new System.Windows.Forms.Binding("Visible", this.bindingSource, "PumpC_ValveInstalled", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.valveControlC.Name = "valveControlC";
            this.valveControlC.Selected = false;
            this.toolTip.SetToolTip(this.valveControlC, resources.GetString("valveControlC.ToolTip"));
            this.valveControlC.ValueAvailable = false;
            this.valveControlC.ValvePosition = 1;
            this.valveControlC.ValveType = Calvetix.BELRARO.CBM20A.CommonData.EnumSolenoidValveType.FCV10AL;
            this.valveControlC.Valve_Click += new System.EventHandler(this.valveC_Click);
            this.valveControlC.Blending_Click += new System.EventHandler(this.blendingC_Click);
            // 
            // L_TgeDetailTile
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this.valveControlC);
            this.Controls.Add(this.valveControlB);
            this.Controls.Add(this.valveControlA);
            this.Controls.Add(this.mobilePhaseC);
            this.Controls.Add(this.mobilePhaseB);
            this.Controls.Add(this.mobilePhaseA);
            this.Controls.Add(this.concControl);
            this.Controls.Add(this.ultraLabel8);
            this.Controls.Add(this.ultraLabel7);
            this.Controls.Add(this.ultraLabel6);
            this.Controls.Add(this.ultraLabel5);
            this.Controls.Add(this.ultraPictureBox1);
            this.Controls.Add(this.paramPMax);
            this.Controls.Add(this.paramPMin);
            this.Controls.Add(this.ultraLabel4);
            this.Controls.Add(this.ultraLabel3);
            this.Controls.Add(this.ultraLabelPressUnit);
            this.Controls.Add(this.ultraLabel2);
            this.Controls.Add(this.monitPressure);
            this.Controls.Add(this.paramControlFlow);
            this.Controls.Add(this.statusButtonPumpOn);
            this.Controls.Add(this.ultraLabelModelName);
            this.Controls.Add(this.ultraLabel1);
            this.Name = "L_TgeDetailTile";
            this.toolTip.SetToolTip(this, resources.GetString("$this.ToolTip"));
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        /// <summary>
        /// ultraLabel5
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel5;

        /// <summary>
        /// ultraPictureBox1
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraPictureBox ultraPictureBox1;

        /// <summary>
        /// paramPMax
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMax;

        /// <summary>
        /// paramPMin
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramPMin;

        /// <summary>
        /// ultraLabel4
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel4;

        /// <summary>
        /// ultraLabel3
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel3;

        /// <summary>
        /// ultraLabelPressUnit
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabelPressUnit;

        /// <summary>
        /// ultraLabel2
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel2;

        /// <summary>
        /// monitPressure
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonUI.MonitControl monitPressure;

        /// <summary>
        /// paramControlFlow
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl paramControlFlow;

        /// <summary>
        /// ultraLabel1
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel1;

        /// <summary>
        /// statusButtonPumpOn
        /// </summary>
        private Calvetix.LCDriver.CBM20A.CommonUI.StatusButtonControl statusButtonPumpOn;

        /// <summary>
        /// ultraLabelModelName
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabelModelName;

        /// <summary>
        /// ultraLabel6
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel6;

        /// <summary>
        /// ultraLabel7
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel7;

        /// <summary>
        /// ultraLabel8
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel ultraLabel8;

        /// <summary>
        /// コンポジション制御
        /// </summary>
        private L_ConcControl_TGE concControl;

        /// <summary>
        /// 移動相A制御
        /// </summary>
        private L_MobilePhaseControl mobilePhaseA;

        /// <summary>
        /// 移動相B制御
        /// </summary>
        private L_MobilePhaseControl mobilePhaseB;

        /// <summary>
        /// 移動相C制御
        /// </summary>
        private L_MobilePhaseControl mobilePhaseC;

        /// <summary>
        /// バルブA制御
        /// </summary>
        private L_ValveControl valveControlA;

        /// <summary>
        /// バルブB制御
        /// </summary>
        private L_ValveControl valveControlB;

        /// <summary>
        /// バルブC制御
        /// </summary>
        private L_ValveControl valveControlC;

        #endregion
    }
}
