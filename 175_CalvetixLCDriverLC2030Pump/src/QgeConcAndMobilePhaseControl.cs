/*
 * A user control that shows the pump's solvent setting in one of two layouts: a gradient panel
 * with B/C/D concentrations, port labels A to D and a mobile-phase selector, or an isocratic panel
 * with a single mobile-phase selector. IsGradient switches between the two panels by showing one
 * and hiding the other. The other properties read and write the child controls directly, so the
 * control keeps no values of its own. Clicks on the child controls are re-raised as three public
 * events, with this control as the sender, for the owner to handle.
 */
namespace Calvetix.LCDriver.LC2030.Pump
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;

    /// <summary>
    /// QGE用溶媒設定表示用のコントロールです
    /// </summary>
    public class QgeConcAndMobilePhaseControl : UserControl
    {
        #region コンポーネントの宣言

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TableLayoutPanel _tableLayoutPanel;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelIso;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl _paramIso;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelIsoMobilePhase;
        private Infragistics.Win.Misc.UltraPanel _ultraPanelGrad;
        /// <summary>
        /// Holds the B, C and D percentages that PercentB, PercentC and PercentD pass through to.
        /// </summary>
        private ConcControl_QGE _concControl;
        private Infragistics.Win.Misc.UltraLabel _ultraLabel6;
        /// <summary>
        /// Port labels D, C, B and A share the valve handler, so clicking any of them raises
        /// ParamMobilePhaseGrad_Clicked, as the selector does.
        /// </summary>
        private Infragistics.Win.Misc.UltraLabel _ultraLabelD;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelC;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelB;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelA;
        private Calvetix.LCDriver.CBM20A.CommonUI.ParamControl _paramControlGradValve;
        private Infragistics.Win.Misc.UltraLabel _ultraLabelMobilePhase;

        #endregion

        #region イベント

        // <summary>
        // グラディエントの溶媒濃度に対するボタンが押下された時に発行するイベントです
        // </summary>
        public event EventHandler<EventArgs> ParamConc_Clicked;

        // <summary>
        // グラディエントの送液液体に対するボタンが押下された時に発行するイベントです
        // </summary>
        public event EventHandler<EventArgs> ParamMobilePhaseGrad_Clicked;

        // <summary>
        // 固定送液系の送液液体に対するボタンが押下された時に発行するイベントです
        // </summary>
        public event EventHandler<EventArgs> ParamMobilePhaseIso_Clicked;
        #endregion

        #region プロパティ

        /// <summary>
        /// グラディエント設定かどうかを取得または設定します
        /// </summary>
        public bool IsGradient
        {
            // WinForms Visible reports false while any parent is hidden, so this can read false
            // before the control is on screen, even after being set to true.
            get
            {
                return _ultraPanelGrad.Visible;
            }

            // Both panels are set together so only one is visible at a time: true shows the
            // gradient panel and hides the isocratic one, false does the reverse.
            set
            {
                _ultraPanelGrad.Visible = value;
                _ultraPanelIso.Visible = !value;
            }
        }

        /// <summary>
        /// Bの溶媒濃度の取得または設定をします
        /// </summary>
        public double PercentB
        {
            get
            {
                // Read straight from the concentration control, so a value set there by other code
                // is returned here as well.
                return _concControl.PercentB;
            }

            set
            {
                _concControl.PercentB = value;
            }
        }

        /// <summary>
        /// Cの溶媒濃度の取得または設定をします
        /// </summary>
        public double PercentC
        {
            get
            {
                return _concControl.PercentC;
            }

            set
            {
                _concControl.PercentC = value;
            }
        }

        /// <summary>
        /// Dの溶媒濃度の取得または設定をします
        /// </summary>
        public double PercentD
        {
            get
            {
                return _concControl.PercentD;
            }

            set
            {
                _concControl.PercentD = value;
            }
        }

        /// <summary>
        /// 固定送液系の送液液体の表示値を取得または設定をします
        /// </summary>
        public string IsocraticPosition
        {
            // The isocratic mobile-phase text is the selector's own Text; nothing else stores it.
            get { return _paramIso.Text; }
            set { _paramIso.Text = value; }
        }

        /// <summary>
        /// Aの表示位置を取得または設定をします
        /// </summary>
        public string PortAPositoion
        {
            // Each port property is the label's Text, so a value written here is shown on the
            // gradient panel straight away.
            get { return _ultraLabelA.Text; }
            set { _ultraLabelA.Text = value; }
        }

        /// <summary>
        /// Bの表示位置を取得または設定をします
        /// </summary>
        public string PortBPositoion
        {
            get { return _ultraLabelB.Text; }
            set { _ultraLabelB.Text = value; }
        }

        /// <summary>
        /// Cの表示位置を取得または設定をします
        /// </summary>
        public string PortCPositoion
        {
            get { return _ultraLabelC.Text; }
            set { _ultraLabelC.Text = value; }
        }

        /// <summary>
        /// Dの表示位置を取得または設定をします
        /// </summary>
        public string PortDPositoion
        {
            get { return _ultraLabelD.Text; }
            set { _ultraLabelD.Text = value; }
        }

        #endregion
        #region コンストラクタ
        /// <summary>
        /// InitializeComponent must run first, because every field and property below uses the
        /// child controls it creates.
        /// </summary>
        public QgeConcAndMobilePhaseControl()
        {
            // コンポーネントの初期化
            InitializeComponent();

            // Clears the gradient selector's text after the resources have been applied, so it
            // starts blank until the owner fills in the ports.
            _paramControlGradValve.Text = "";
        }

        #endregion

        #region イベントの発行処理

        /// <summary>
        /// グラディエントの溶媒濃度が押下された時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生。引数</param>
        private void _concControl_Click(object sender, EventArgs e)
        {
            //グラディエントの溶媒濃度
            if (ParamConc_Clicked != null)
            {
                // The sender is this control, not the clicked child, and fresh EventArgs are
                // passed instead of the child's. The null check skips raising when nothing has
                // subscribed.
                ParamConc_Clicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// グラディエントの送液液体のパラメータコントロールが押下された時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生。引数</param>
        private void _paramControlGradValve_Click(object sender, EventArgs e)
        {
            //グラディエントの送液液体
            if (ParamMobilePhaseGrad_Clicked != null)
            {
                // Reached from the selector and from all four port labels.
                ParamMobilePhaseGrad_Clicked(this, new EventArgs());
            }
        }

        /// <summary>
        /// 固定送液系の送液液体のパラメータコントロールが押下された時
        /// </summary>
        /// <param name="sender">イベント発生源</param>
        /// <param name="e">イベント発生。引数</param>
        private void _paramIso_Click(object sender, EventArgs e)
        {
            //固定送液系の送液液体
            if (ParamMobilePhaseIso_Clicked != null)
            {
                ParamMobilePhaseIso_Clicked(this, new EventArgs());
            }
        }

        #endregion

        #region コンポーネントの処理

        /// <summary>
        /// クリーンアップ ユーザー コード経由のすべてのリソースのクリア
        /// </summary>
        /// <param name="disposing">アンマネージ リソースを破棄する場合は true。それ以外の場合は false。</param>
        protected override void Dispose(bool disposing)
        {
            // The container is disposed only on an explicit Dispose call, not from a finalizer,
            // and only if it exists.
            if (disposing && (components != null))
            {
                components.Dispose();
            }

            // The base call disposes the child controls added to this control.
            base.Dispose(disposing);
        }

        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(QgeConcAndMobilePhaseControl));
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            this._tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
            this._ultraPanelIso = new Infragistics.Win.Misc.UltraPanel();
            this._paramIso = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabelIsoMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGrad = new Infragistics.Win.Misc.UltraPanel();
            this._concControl = new Calvetix.LCDriver.LC2030.Pump.ConcControl_QGE();
            this._ultraLabel6 = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelD = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelC = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelB = new Infragistics.Win.Misc.UltraLabel();
            this._ultraLabelA = new Infragistics.Win.Misc.UltraLabel();
            this._paramControlGradValve = new Calvetix.LCDriver.CBM20A.CommonUI.ParamControl();
            this._ultraLabelMobilePhase = new Infragistics.Win.Misc.UltraLabel();
            this._tableLayoutPanel.SuspendLayout();
            this._ultraPanelIso.ClientArea.SuspendLayout();
            this._ultraPanelIso.SuspendLayout();
            this._ultraPanelGrad.ClientArea.SuspendLayout();
            this._ultraPanelGrad.SuspendLayout();
            this.SuspendLayout();
            // 
            // _tableLayoutPanel
            // 
            resources.ApplyResources(this._tableLayoutPanel, "_tableLayoutPanel");
            this._tableLayoutPanel.Controls.Add(this._ultraPanelIso, 0, 1);
            this._tableLayoutPanel.Controls.Add(this._ultraPanelGrad, 0, 0);
            this._tableLayoutPanel.Name = "_tableLayoutPanel";
            // 
            // _ultraPanelIso
            // 
            // 
            // _ultraPanelIso.ClientArea
            // 
            this._ultraPanelIso.ClientArea.Controls.Add(this._paramIso);
            this._ultraPanelIso.ClientArea.Controls.Add(this._ultraLabelIsoMobilePhase);
            resources.ApplyResources(this._ultraPanelIso, "_ultraPanelIso");
            this._ultraPanelIso.Name = "_ultraPanelIso";
            // 
            // _paramIso
            // 
            this._paramIso.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(this._paramIso, "_paramIso");
            this._paramIso.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramIso.InnerMargin = 1;
            this._paramIso.LabelLocation = new System.Drawing.Point(-3, 0);
            this._paramIso.LabelSize = new System.Drawing.Size(46, 21);
            this._paramIso.Name = "_paramIso";
            this._paramIso.Selected = false;
            this._paramIso.Click += new System.EventHandler(this._paramIso_Click);
            // 
            // _ultraLabelIsoMobilePhase
            // 
            resources.ApplyResources(this._ultraLabelIsoMobilePhase, "_ultraLabelIsoMobilePhase");
            this._ultraLabelIsoMobilePhase.Name = "_ultraLabelIsoMobilePhase";
            // 
            // _ultraPanelGrad
            // 
            // 
            // _ultraPanelGrad.ClientArea
            // 
            this._ultraPanelGrad.ClientArea.Controls.Add(this._concControl);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabel6);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelD);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelC);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelB);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelA);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._paramControlGradValve);
            this._ultraPanelGrad.ClientArea.Controls.Add(this._ultraLabelMobilePhase);
            resources.ApplyResources(this._ultraPanelGrad, "_ultraPanelGrad");
            this._ultraPanelGrad.Name = "_ultraPanelGrad";
            // 
            // _concControl
            // 
            resources.ApplyResources(this._concControl, "_concControl");
            this._concControl.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._concControl.IsGradient = true;
            this._concControl.Name = "_concControl";
            this._concControl.PercentB = 0D;
            this._concControl.PercentC = 0D;
            this._concControl.PercentD = 0D;
            this._concControl.Selected = false;
            this._concControl.ValueAvailable = true;
            this._concControl.Click += new System.EventHandler(this._concControl_Click);
            // 
            // _ultraLabel6
            // 
            resources.ApplyResources(this._ultraLabel6, "_ultraLabel6");
            this._ultraLabel6.Name = "_ultraLabel6";
            // 
            // _ultraLabelD
            // 
            appearance1.BackColor = System.Drawing.Color.White;
            appearance1.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance1, "appearance1");
            this._ultraLabelD.Appearance = appearance1;
            resources.ApplyResources(this._ultraLabelD, "_ultraLabelD");
            this._ultraLabelD.Name = "_ultraLabelD";
            this._ultraLabelD.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelC
            // 
            appearance2.BackColor = System.Drawing.Color.White;
            appearance2.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance2, "appearance2");
            this._ultraLabelC.Appearance = appearance2;
            resources.ApplyResources(this._ultraLabelC, "_ultraLabelC");
            this._ultraLabelC.Name = "_ultraLabelC";
            this._ultraLabelC.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelB
            // 
            appearance3.BackColor = System.Drawing.Color.White;
            appearance3.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance3, "appearance3");
            this._ultraLabelB.Appearance = appearance3;
            resources.ApplyResources(this._ultraLabelB, "_ultraLabelB");
            this._ultraLabelB.Name = "_ultraLabelB";
            this._ultraLabelB.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelA
            // 
            appearance4.BackColor = System.Drawing.Color.White;
            appearance4.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            resources.ApplyResources(appearance4, "appearance4");
            this._ultraLabelA.Appearance = appearance4;
            resources.ApplyResources(this._ultraLabelA, "_ultraLabelA");
            this._ultraLabelA.Name = "_ultraLabelA";
            this._ultraLabelA.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _paramControlGradValve
            // 
            this._paramControlGradValve.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            resources.ApplyResources(this._paramControlGradValve, "_paramControlGradValve");
            this._paramControlGradValve.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(13)))), ((int)(((byte)(103)))), ((int)(((byte)(172)))));
            this._paramControlGradValve.InnerMargin = 1;
            this._paramControlGradValve.LabelLocation = new System.Drawing.Point(0, 0);
            this._paramControlGradValve.LabelSize = new System.Drawing.Size(283, 23);
            this._paramControlGradValve.Name = "_paramControlGradValve";
            this._paramControlGradValve.Selected = false;
            this._paramControlGradValve.Click += new System.EventHandler(this._paramControlGradValve_Click);
            // 
            // _ultraLabelMobilePhase
            // 
            resources.ApplyResources(this._ultraLabelMobilePhase, "_ultraLabelMobilePhase");
            this._ultraLabelMobilePhase.Name = "_ultraLabelMobilePhase";
            // 
            // QgeConcAndMobilePhaseControl
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(222)))), ((int)(((byte)(224)))), ((int)(((byte)(227)))));
            this.Controls.Add(this._tableLayoutPanel);
            this.Name = "QgeConcAndMobilePhaseControl";
            this._tableLayoutPanel.ResumeLayout(false);
            this._ultraPanelIso.ClientArea.ResumeLayout(false);
            this._ultraPanelIso.ResumeLayout(false);
            this._ultraPanelGrad.ClientArea.ResumeLayout(false);
            this._ultraPanelGrad.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
