/*
 * Implements the WinForms content panel shared by the Divider and AFT-spec method screens. It
 * shows read-only carrier-gas values from the injection side, read-only restrictor flows with a
 * computed flow ratio, an editable splitting pressure, and a collapsible back flush section. The
 * constructor builds the controls and binds each one's ID to a method-data item. SetViewModel then
 * hides rows according to the AFT module config, and UpdateUI closes the gaps left by hidden
 * injection rows. Value-change events recompute the flow ratio and cross-check related values,
 * writing the same warning text onto every control involved. SetViewModel must run before the flow
 * ratio is first computed, because the ratio format depends on the restrictor count it stores.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriver;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.TalleDex.GC2Def;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// Divider と Aft-Specに共通のUIContents
    /// </summary>
    public partial class AftDividerUIContents : AftUIBase
    {
        #region ** Member Field **
        /// <summary>
        /// 必要なコンポーネントを含みます。
        /// </summary>
        private System.ComponentModel.IContainer components;        
        /// <summary>
        /// バックフラッシュ設定
        /// </summary>
        private CustomExpandableGroupBox _expandBackFlush;
        /// <summary>
        /// バックフラッシュ設定を格納しているパネル
        /// </summary>
        private UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        /// <summary>
        /// バックフラッシュ設定
        /// </summary>
        private AftBackFlushSettingsControl _backFlushSettings;
        /// <summary>
        /// AFTUICContentsのパネル
        /// </summary>
        private UltraPanel _contentsPanel;
        /// <summary>
        /// 分配比のパネル
        /// </summary>
        private UltraPanel _splittingPressPanel;
        /// <summary>
        /// 流量のパネル
        /// </summary>
        private UltraPanel _commonPanel;
        /// <summary>
        /// 注入情報部分のグループボックス
        /// </summary>
        private UltraGroupBox _grpInjInfo;
        /// <summary>
        /// 線速度
        /// </summary>
        private DoubleLabelUI _dblLinearVerocity;
        /// <summary>
        /// カラム流量
        /// </summary>
        private DoubleLabelUI _dblColumnFlow;
        /// <summary>
        /// 圧力
        /// </summary>

        private DoubleLabelUI _dblPressure;
        /// <summary>
        /// レストリクタ情報のグループボックス
        /// </summary>
        private UltraGroupBox _grpRestrictorInfo;
        /// <summary>
        /// フロー比のパネル
        /// </summary>
        private UltraPanel _panelRestrictorRatio;
        /// <summary>
        /// フロー比(Division)
        /// </summary>
        private UltraLabel _lblFlowRatio;
        /// <summary>
        /// フロー比
        /// </summary>
        private UltraLabel _lblFlowRatioValue;
        /// <summary>
        /// レストリクタ流量3のパネル
        /// </summary>
        private UltraPanel  _pnlRestrictor3Flow;
        /// <summary>
        /// レストリクタ流量3
        /// </summary>
        private DoubleLabelUI _dblRestrictor3Flow;
        /// <summary>
        /// レストリクタ流量2のパネル
        /// </summary>
        private UltraPanel _pnlRestrictor2Flow;
        /// <summary>
        /// レストリクタ流量2
        /// </summary>
        private DoubleLabelUI _dblRestrictor2Flow;
        /// <summary>
        /// レストリクタ流量1のパネル
        /// </summary>
        private UltraPanel _pnlRestrictor1Flow;
        /// <summary>
        /// レストリクタ流量1
        /// </summary>
        private DoubleLabelUI _dblRestrictor1Flow;
        /// <summary>
        /// 分配圧力
        /// </summary>
        private CustomDoubleUI _dblSplitPres;
        /// <summary>
        /// 線速度のパネル
        /// </summary>
        private UltraPanel _pnlLinearVerocity;
        /// <summary>
        /// 圧力のパネル
        /// </summary>
        private UltraPanel _pnlPressure;
        /// <summary>
        /// カラム流量のパネル
        /// </summary>
        private UltraPanel _pnlColumnFlow;

        /// <summary>
        /// 初期化済みかどうかのフラグ
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// レストリクタ本数
        /// </summary>
        private ENumOfRestrictor _restrictorNum;
        #endregion
        #region ** Constructor & Dispose **
        /// <summary>
        /// Builds the layout, then ties each control to its method-data item through the ID that
        /// UIValueChanged later compares against event IDs.
        /// </summary>
        public AftDividerUIContents(GCZMethodData gczMethodData, ELineNo lineNo, TalleDex.GC2Def.AFTNo aftNo)
            : base(gczMethodData, lineNo, aftNo)
        {
            // Must come first, because every control whose ID is assigned below is created inside
            // InitializeComponent.
            InitializeComponent();
            this._dblSplitPres.ID = AftMethodInfo.APCPressure.GetID();
            // Without injection info, the pressure, column flow and linear velocity labels keep
            // the null ID set in InitializeComponent.
            if (this.InjMethodInfo != null)
            {
                this._dblPressure.ID = this.InjMethodInfo.CarrierGas.Pressure.GetID();
                this._dblColumnFlow.ID = this.InjMethodInfo.CarrierGas.ColumnFlow.GetID();
                this._dblLinearVerocity.ID = this.InjMethodInfo.CarrierGas.LinearVelocity.GetID();
            }
            this._dblRestrictor1Flow.ID = AftMethodInfo.R1Flow.GetID();
            this._dblRestrictor2Flow.ID = AftMethodInfo.R2Flow.GetID();
            this._dblRestrictor3Flow.ID = AftMethodInfo.R3Flow.GetID();
            this._expandBackFlush.ID = AftMethodInfo.BackFlush.GetID();
            this._expandBackFlush.UseCustomStyle();
            // Runs after the expander's ID is set and passes both method infos on, so the back
            // flush child can bind its own pressure controls.
            this._backFlushSettings.Initialize(this.AftMethodInfo, this.InjMethodInfo);
        }

        #region コンポーネント デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AftDividerUIContents));
            this._expandBackFlush = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._backFlushSettings = new Calvetix.GCDriver.GC2030UI.Method.AftBackFlushSettingsControl();
            this._contentsPanel = new Infragistics.Win.Misc.UltraPanel();
            this._commonPanel = new Infragistics.Win.Misc.UltraPanel();
            this._grpInjInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlLinearVerocity = new Infragistics.Win.Misc.UltraPanel();
            this._dblLinearVerocity = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlColumnFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblColumnFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlPressure = new Infragistics.Win.Misc.UltraPanel();
            this._dblPressure = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._grpRestrictorInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this._panelRestrictorRatio = new Infragistics.Win.Misc.UltraPanel();
            this._lblFlowRatio = new Infragistics.Win.Misc.UltraLabel();
            this._lblFlowRatioValue = new Infragistics.Win.Misc.UltraLabel();
            this._pnlRestrictor3Flow = new Infragistics.Win.Misc.UltraPanel();
            this._dblRestrictor3Flow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlRestrictor2Flow = new Infragistics.Win.Misc.UltraPanel();
            this._dblRestrictor2Flow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._pnlRestrictor1Flow = new Infragistics.Win.Misc.UltraPanel();
            this._dblRestrictor1Flow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
            this._splittingPressPanel = new Infragistics.Win.Misc.UltraPanel();
            this._dblSplitPres = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
            this._pnlMain.ClientArea.SuspendLayout();
            this._pnlMain.SuspendLayout();
            this._pnlAdvance.ClientArea.SuspendLayout();
            this._pnlAdvance.SuspendLayout();
            this._pnlNormal.ClientArea.SuspendLayout();
            this._pnlNormal.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._expandBackFlush)).BeginInit();
            this._expandBackFlush.SuspendLayout();
            this.ultraExpandableGroupBoxPanel1.SuspendLayout();
            this._contentsPanel.ClientArea.SuspendLayout();
            this._contentsPanel.SuspendLayout();
            this._commonPanel.ClientArea.SuspendLayout();
            this._commonPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpInjInfo)).BeginInit();
            this._grpInjInfo.SuspendLayout();
            this._pnlLinearVerocity.ClientArea.SuspendLayout();
            this._pnlLinearVerocity.SuspendLayout();
            this._pnlColumnFlow.ClientArea.SuspendLayout();
            this._pnlColumnFlow.SuspendLayout();
            this._pnlPressure.ClientArea.SuspendLayout();
            this._pnlPressure.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._grpRestrictorInfo)).BeginInit();
            this._grpRestrictorInfo.SuspendLayout();
            this._panelRestrictorRatio.ClientArea.SuspendLayout();
            this._panelRestrictorRatio.SuspendLayout();
            this._pnlRestrictor3Flow.ClientArea.SuspendLayout();
            this._pnlRestrictor3Flow.SuspendLayout();
            this._pnlRestrictor2Flow.ClientArea.SuspendLayout();
            this._pnlRestrictor2Flow.SuspendLayout();
            this._pnlRestrictor1Flow.ClientArea.SuspendLayout();
            this._pnlRestrictor1Flow.SuspendLayout();
            this._splittingPressPanel.ClientArea.SuspendLayout();
            this._splittingPressPanel.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandBackFlush);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            // 
            // _pnlNormal.ClientArea
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._contentsPanel);
            // 
            // _expandBackFlush
            // 
            this._expandBackFlush.BindDisplayName = true;
            this._expandBackFlush.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.RoundedCustom;
            this._expandBackFlush.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this._expandBackFlush.DisplayString = "Back flush";
            resources.ApplyResources(this._expandBackFlush, "_expandBackFlush");
            this._expandBackFlush.Expanded = false;
            this._expandBackFlush.ExpandedSize = new System.Drawing.Size(440, 244);
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandBackFlush.HeaderAppearance = appearance1;
            this._expandBackFlush.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandBackFlush.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.Toggle;
            this._expandBackFlush.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
            this._expandBackFlush.ID = null;
            this._expandBackFlush.Name = "_expandBackFlush";
            this._expandBackFlush.ReadOnly = false;
            this._expandBackFlush.TabStop = false;
            this._expandBackFlush.ExpandedStateChanged += new System.EventHandler(this._expandBackFlush_ExpandedStateChanged);
            this._expandBackFlush.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel1
            // 
            this.ultraExpandableGroupBoxPanel1.Controls.Add(this._backFlushSettings);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
            this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
            // 
            // _backFlushSettings
            // 
            resources.ApplyResources(this._backFlushSettings, "_backFlushSettings");
            this._backFlushSettings.Name = "_backFlushSettings";
            // 
            // _contentsPanel.ClientArea
            // 
            this._contentsPanel.ClientArea.Controls.Add(this._commonPanel);
            this._contentsPanel.ClientArea.Controls.Add(this._splittingPressPanel);
            resources.ApplyResources(this._contentsPanel, "_contentsPanel");
            this._contentsPanel.Name = "_contentsPanel";
            // 
            // _commonPanel.ClientArea
            // 
            this._commonPanel.ClientArea.Controls.Add(this._grpInjInfo);
            this._commonPanel.ClientArea.Controls.Add(this._grpRestrictorInfo);
            resources.ApplyResources(this._commonPanel, "_commonPanel");
            this._commonPanel.Name = "_commonPanel";
            // 
            // _grpInjInfo
            // 
            this._grpInjInfo.Controls.Add(this._pnlLinearVerocity);
            this._grpInjInfo.Controls.Add(this._pnlColumnFlow);
            this._grpInjInfo.Controls.Add(this._pnlPressure);
            resources.ApplyResources(this._grpInjInfo, "_grpInjInfo");
            this._grpInjInfo.Name = "_grpInjInfo";
            // 
            // _pnlLinearVerocity.ClientArea
            // 
            this._pnlLinearVerocity.ClientArea.Controls.Add(this._dblLinearVerocity);
            resources.ApplyResources(this._pnlLinearVerocity, "_pnlLinearVerocity");
            this._pnlLinearVerocity.Name = "_pnlLinearVerocity";
            // 
            // _dblLinearVerocity
            // 
            this._dblLinearVerocity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblLinearVerocity.DisplayString = "Linear verocity:";
            this._dblLinearVerocity.ID = null;
            this._dblLinearVerocity.LabelWidth = 140;
            resources.ApplyResources(this._dblLinearVerocity, "_dblLinearVerocity");
            this._dblLinearVerocity.Name = "_dblLinearVerocity";
            this._dblLinearVerocity.ReadOnly = true;
            this._dblLinearVerocity.ValueLabelWidth = 80;
            this._dblLinearVerocity.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            // 
            // _pnlColumnFlow.ClientArea
            // 
            this._pnlColumnFlow.ClientArea.Controls.Add(this._dblColumnFlow);
            resources.ApplyResources(this._pnlColumnFlow, "_pnlColumnFlow");
            this._pnlColumnFlow.Name = "_pnlColumnFlow";
            // 
            // _dblColumnFlow
            // 
            this._dblColumnFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblColumnFlow.DisplayString = "Column flow:";
            this._dblColumnFlow.ID = null;
            this._dblColumnFlow.LabelWidth = 140;
            resources.ApplyResources(this._dblColumnFlow, "_dblColumnFlow");
            this._dblColumnFlow.Name = "_dblColumnFlow";
            this._dblColumnFlow.ReadOnly = true;
            this._dblColumnFlow.ValueLabelWidth = 80;
            this._dblColumnFlow.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            // 
            // _pnlPressure.ClientArea
            // 
            this._pnlPressure.ClientArea.Controls.Add(this._dblPressure);
            resources.ApplyResources(this._pnlPressure, "_pnlPressure");
            this._pnlPressure.Name = "_pnlPressure";
            // 
            // _dblPressure
            // 
            this._dblPressure.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblPressure.DisplayString = "Pressure:";
            this._dblPressure.ID = null;
            this._dblPressure.LabelWidth = 140;
            resources.ApplyResources(this._dblPressure, "_dblPressure");
            this._dblPressure.Name = "_dblPressure";
            this._dblPressure.ReadOnly = true;
            this._dblPressure.ValueLabelWidth = 80;
            this._dblPressure.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            // 
            // _grpRestrictorInfo
            // 
            this._grpRestrictorInfo.Controls.Add(this._panelRestrictorRatio);
            this._grpRestrictorInfo.Controls.Add(this._pnlRestrictor3Flow);
            this._grpRestrictorInfo.Controls.Add(this._pnlRestrictor2Flow);
            this._grpRestrictorInfo.Controls.Add(this._pnlRestrictor1Flow);
            resources.ApplyResources(this._grpRestrictorInfo, "_grpRestrictorInfo");
            this._grpRestrictorInfo.Name = "_grpRestrictorInfo";
            // 
            // _panelRestrictorRatio.ClientArea
            // 
            this._panelRestrictorRatio.ClientArea.Controls.Add(this._lblFlowRatio);
            this._panelRestrictorRatio.ClientArea.Controls.Add(this._lblFlowRatioValue);
            resources.ApplyResources(this._panelRestrictorRatio, "_panelRestrictorRatio");
            this._panelRestrictorRatio.Name = "_panelRestrictorRatio";
            // 
            // _lblFlowRatio
            // 
            resources.ApplyResources(this._lblFlowRatio, "_lblFlowRatio");
            this._lblFlowRatio.Name = "_lblFlowRatio";
            // 
            // _lblFlowRatioValue
            // 
            resources.ApplyResources(this._lblFlowRatioValue, "_lblFlowRatioValue");
            this._lblFlowRatioValue.Name = "_lblFlowRatioValue";
            // 
            // _pnlRestrictor3Flow.ClientArea
            // 
            this._pnlRestrictor3Flow.ClientArea.Controls.Add(this._dblRestrictor3Flow);
            resources.ApplyResources(this._pnlRestrictor3Flow, "_pnlRestrictor3Flow");
            this._pnlRestrictor3Flow.Name = "_pnlRestrictor3Flow";
            // 
            // _dblRestrictor3Flow
            // 
            this._dblRestrictor3Flow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblRestrictor3Flow.DisplayString = "Flow 3:";
            this._dblRestrictor3Flow.ID = null;
            this._dblRestrictor3Flow.LabelWidth = 140;
            resources.ApplyResources(this._dblRestrictor3Flow, "_dblRestrictor3Flow");
            this._dblRestrictor3Flow.Name = "_dblRestrictor3Flow";
            this._dblRestrictor3Flow.ReadOnly = true;
            this._dblRestrictor3Flow.ValueLabelWidth = 80;
            this._dblRestrictor3Flow.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            // 
            // _pnlRestrictor2Flow.ClientArea
            // 
            this._pnlRestrictor2Flow.ClientArea.Controls.Add(this._dblRestrictor2Flow);
            resources.ApplyResources(this._pnlRestrictor2Flow, "_pnlRestrictor2Flow");
            this._pnlRestrictor2Flow.Name = "_pnlRestrictor2Flow";
            // 
            // _dblRestrictor2Flow
            // 
            this._dblRestrictor2Flow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblRestrictor2Flow.DisplayString = "Flow 2:";
            this._dblRestrictor2Flow.ID = null;
            this._dblRestrictor2Flow.LabelWidth = 140;
            resources.ApplyResources(this._dblRestrictor2Flow, "_dblRestrictor2Flow");
            this._dblRestrictor2Flow.Name = "_dblRestrictor2Flow";
            this._dblRestrictor2Flow.ReadOnly = true;
            this._dblRestrictor2Flow.ValueLabelWidth = 80;
            this._dblRestrictor2Flow.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            // 
            // _pnlRestrictor1Flow.ClientArea
            // 
            this._pnlRestrictor1Flow.ClientArea.Controls.Add(this._dblRestrictor1Flow);
            resources.ApplyResources(this._pnlRestrictor1Flow, "_pnlRestrictor1Flow");
            this._pnlRestrictor1Flow.Name = "_pnlRestrictor1Flow";
            // 
            // _dblRestrictor1Flow
            // 
            this._dblRestrictor1Flow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblRestrictor1Flow.DisplayString = "Flow 1:";
            this._dblRestrictor1Flow.ID = null;
            this._dblRestrictor1Flow.LabelWidth = 140;
            resources.ApplyResources(this._dblRestrictor1Flow, "_dblRestrictor1Flow");
            this._dblRestrictor1Flow.Name = "_dblRestrictor1Flow";
            this._dblRestrictor1Flow.ReadOnly = true;
            this._dblRestrictor1Flow.ValueLabelWidth = 80;
            this._dblRestrictor1Flow.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            // 
            // _splittingPressPanel.ClientArea
            // 
            this._splittingPressPanel.ClientArea.Controls.Add(this._dblSplitPres);
            resources.ApplyResources(this._splittingPressPanel, "_splittingPressPanel");
            this._splittingPressPanel.Name = "_splittingPressPanel";
            // 
            // _dblSplitPres
            // 
            this._dblSplitPres.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblSplitPres.DisplayString = "Splitting pressure:";
            this._dblSplitPres.ID = null;
            this._dblSplitPres.LabelWidth = 140;
            resources.ApplyResources(this._dblSplitPres, "_dblSplitPres");
            this._dblSplitPres.Name = "_dblSplitPres";
            this._dblSplitPres.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            this._dblSplitPres.ReadOnly = false;
            this._dblSplitPres.TextBoxWidth = 80;
            this._dblSplitPres.UseOverrideDisplayString = false;
            this._dblSplitPres.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
            // 
            // AftDividerUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AftDividerUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._expandBackFlush)).EndInit();
            this._expandBackFlush.ResumeLayout(false);
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            this._contentsPanel.ClientArea.ResumeLayout(false);
            this._contentsPanel.ResumeLayout(false);
            this._commonPanel.ClientArea.ResumeLayout(false);
            this._commonPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpInjInfo)).EndInit();
            this._grpInjInfo.ResumeLayout(false);
            this._pnlLinearVerocity.ClientArea.ResumeLayout(false);
            this._pnlLinearVerocity.ResumeLayout(false);
            this._pnlColumnFlow.ClientArea.ResumeLayout(false);
            this._pnlColumnFlow.ResumeLayout(false);
            this._pnlPressure.ClientArea.ResumeLayout(false);
            this._pnlPressure.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._grpRestrictorInfo)).EndInit();
            this._grpRestrictorInfo.ResumeLayout(false);
            this._panelRestrictorRatio.ClientArea.ResumeLayout(false);
            this._panelRestrictorRatio.ResumeLayout(false);
            this._pnlRestrictor3Flow.ClientArea.ResumeLayout(false);
            this._pnlRestrictor3Flow.ResumeLayout(false);
            this._pnlRestrictor2Flow.ClientArea.ResumeLayout(false);
            this._pnlRestrictor2Flow.ResumeLayout(false);
            this._pnlRestrictor1Flow.ClientArea.ResumeLayout(false);
            this._pnlRestrictor1Flow.ResumeLayout(false);
            this._splittingPressPanel.ClientArea.ResumeLayout(false);
            this._splittingPressPanel.ResumeLayout(false);
            this.ResumeLayout(false);

        }
        #endregion
        /// <summary>
        /// 使用されているリソースに後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Public method

        /// <summary>
        /// ビューモデルをセットします
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        /// <param name="configData">構成ファイル</param>
        /// <param name="uiTitle">UIタイトル</param>
        public override void SetViewModel(IViewModelStruct viewModel, Calvetix.GCDriver.GC2030Config.GCZConfigData configData, string uiTitle)
        {
            // The base call runs first; the lookup below reads this.ConfigData and this.AftNo
            // rather than the configData parameter.
            base.SetViewModel(viewModel, configData, uiTitle);
            AFTModuleConfig config = this.ConfigData.Modules.GCAFTs.GetModuleConfig(this.AftNo);
            this._restrictorNum = config.Restrictors.NumberOfRestrictors.GetEnumValue();
            // With two restrictors, the third flow row is hidden and the group box shrinks by that
            // row's height so no blank space is left. Any other count keeps all three rows.
            if (this._restrictorNum == ENumOfRestrictor.Two)
            {
                this._pnlRestrictor3Flow.Visible = false;
                this._grpRestrictorInfo.Height -= this._pnlRestrictor3Flow.Height;
            }
            // Without an APC port, both the splitting pressure row and the whole back flush
            // section are hidden.
            if (config.APCPort.GetEnumValue() == FlowPort_General.None)
            {
                this._splittingPressPanel.Visible = false;
                this._expandBackFlush.Visible = false;
            }
            // The column-outlet pressure caption is chosen from the module's unit type and handed
            // to the back flush control for its pressure field.
            string pressDisplayName = GetColumOutPressureDisplayName(config.UnitType.GetEnumValue());
            _backFlushSettings.SetAPCPressDisplayName(pressDisplayName);
        }

        /// <summary>
        /// UIを更新します
        /// </summary>
        public override void UpdateUI()
        {
            // Base runs first, and the visibility of the value labels it leaves is what the panels
            // copy below.
            base.UpdateUI();

            // インジ部分、レストリクタ部分のUI高さ調整
            if (!this._initialized)
            {
                // Each wrapper panel follows the visibility of its value label, so a hidden value
                // removes its whole row.
                this._pnlPressure.Visible = this._dblPressure.Visible;
                this._pnlColumnFlow.Visible = this._dblColumnFlow.Visible;
                this._pnlLinearVerocity.Visible = this._dblLinearVerocity.Visible;
                // totalOffset is zero or negative: minus the height of each hidden row. For
                // example, with pressure and column flow hidden and rows 30 high, it is -60, so
                // the injection group shrinks by 60 and the restrictor group moves up 60.
                int totalOffset = 0;
                totalOffset = totalOffset - (this._pnlPressure.Visible ? 0 : this._pnlPressure.Height);
                totalOffset = totalOffset - (this._pnlColumnFlow.Visible ? 0 : this._pnlColumnFlow.Height);
                totalOffset = totalOffset - (this._pnlLinearVerocity.Visible ? 0 : this._pnlLinearVerocity.Height);

                this._grpInjInfo.Height = this._grpInjInfo.Height + totalOffset;
                this._grpRestrictorInfo.Top = this._grpRestrictorInfo.Top + totalOffset;

                // The flag keeps the adjustment to a single pass; running it again would shrink
                // and shift the groups a second time.
                this._initialized = true;
            }
        }

        /// <summary>
        /// バックフラッシュ設定に警告がある場合は展開します
        /// </summary>
        public override void ActivateUI()
        {
            // Only a collapsed section is checked. If the inlet-versus-split pressure check gives
            // a message, the section opens so the warning is visible. An already open section is
            // left alone.
            if (!this._expandBackFlush.Expanded)
            {
                string warnigMessage = null;
                this.CheckInjPressHigher(this._backFlushSettings.InjPress.ID, this._backFlushSettings.SplitPress.ID, out warnigMessage);
                if (!string.IsNullOrEmpty(warnigMessage))
                {
                    this._expandBackFlush.Expanded = true;
                }
            }
        }
        #endregion

        #region 値変更イベント
        /// <summary>
        /// UIコントロールの値変更イベント
        /// </summary>
        protected override void UIValueChanged(object sender, OnUIValueChangedEventArgs e)
        {
            // Base handling runs before the cross-field checks below.
            base.UIValueChanged(sender, e);

            //レストリクタの値が変更された場合は、流量比を更新する
            if (e.ID.Equals(this._dblRestrictor1Flow.ID)
                || e.ID.Equals(this._dblRestrictor2Flow.ID)
                || e.ID.Equals(this._dblRestrictor3Flow.ID))
            {
                // Any change to one of the restrictor flows refreshes the ratio text.
                this.UpdateFlowRatio();
            }

            string warning = null;
            //カラム流量未満の流量警告確認
            if (e.ID.Equals(this._dblColumnFlow.ID)
                || e.ID.Equals(this._dblRestrictor1Flow.ID)
                || e.ID.Equals(this._dblRestrictor2Flow.ID)
                || e.ID.Equals(this._dblRestrictor3Flow.ID))
            {
                // A single column-flow check covers all four values and gives one shared warning.
                // When it gives none, each restrictor instead shows its own fluctuation check, so
                // the column-flow warning takes precedence.
                warning = this.CheckColumnFlowLarger(this._dblColumnFlow.ID, this._dblRestrictor1Flow.ID, this._dblRestrictor2Flow.ID, this._dblRestrictor3Flow.ID);
                this._dblColumnFlow.WarningText = warning;
                this._dblRestrictor1Flow.WarningText = string.IsNullOrEmpty(warning) ? this.CheckExcessiveFluctuation(this._dblRestrictor1Flow.ID) : warning;
                this._dblRestrictor2Flow.WarningText = string.IsNullOrEmpty(warning) ? this.CheckExcessiveFluctuation(this._dblRestrictor2Flow.ID) : warning;
                this._dblRestrictor3Flow.WarningText = string.IsNullOrEmpty(warning) ? this.CheckExcessiveFluctuation(this._dblRestrictor3Flow.ID) : warning;
                
                // Each warning is registered through AddWarningMessage along with the text just
                // set on its control. An empty text is passed in the same way.
                this.AddWarningMessage(this._dblColumnFlow, this._dblColumnFlow.ID, warning);
                this.AddWarningMessage(this._dblRestrictor1Flow, this._dblRestrictor1Flow.ID, this._dblRestrictor1Flow.WarningText);
                this.AddWarningMessage(this._dblRestrictor2Flow, this._dblRestrictor2Flow.ID, this._dblRestrictor2Flow.WarningText);
                this.AddWarningMessage(this._dblRestrictor3Flow, this._dblRestrictor3Flow.ID, this._dblRestrictor3Flow.WarningText);
            }

            //入口圧力未満の分配圧力
            if (e.ID.Equals(this._dblSplitPres.ID) || e.ID.Equals(this._dblPressure.ID))
            {
                // Splitting pressure is checked against inlet pressure, and the one result is set
                // on both controls so either field shows the conflict.
                warning = this.CheckAPCPressHigher(this._dblSplitPres.ID, this._dblPressure.ID);
                this._dblSplitPres.WarningText = warning;
                this._dblPressure.WarningText = warning;
                this.AddWarningMessage(this._dblSplitPres, this._dblSplitPres.ID, warning);
                this.AddWarningMessage(this._dblPressure, this._dblPressure.ID, warning);
            }

            // These fields live inside the back flush child control but are handled here, because
            // their IDs arrive through this control's change event.
            CustomDoubleUI injPress = this._backFlushSettings.InjPress;
            CustomDoubleUI splitPress = this._backFlushSettings.SplitPress;
            // バックフラッシュの 入口圧力 / クロス圧力 の値の変更
            if (e.ID.Equals(injPress.ID) || e.ID.Equals(splitPress.ID))
            {
                string warningMsg;
                // The boolean result sets the dead-time status in the back flush control, while
                // the message goes to both pressure fields.
                bool checkDeadTime = this.CheckInjPressHigher(injPress.ID, splitPress.ID, out warningMsg);
                injPress.WarningText = warningMsg;
                splitPress.WarningText = warningMsg;
                this.AddWarningMessage(injPress, injPress.ID, warningMsg);
                this.AddWarningMessage(splitPress, splitPress.ID, warningMsg);

                this._backFlushSettings.SetDeadTimeStatus(checkDeadTime);

                // 警告がある場合だけ展開
                if (!String.IsNullOrEmpty(warningMsg))
                {
                    this._expandBackFlush.Expanded = true;
                }
            }
        }

        /// <summary>
        /// フロー比を更新します
        /// </summary>
        private void UpdateFlowRatio()
        {
            // A flow whose view model is not found counts as 0.
            double flow1 = 0;
            double flow2 = 0;
            double flow3 = 0;

            //値取得
            ViewModelFindService findService = new ViewModelFindService();
            IViewModel viewModel = findService.Find(this._dblRestrictor1Flow.ID, this.MethodViewModelStruct);
            if (viewModel != null)
            {
                flow1 = (viewModel as IViewModelDouble).Value;
            }
            viewModel = findService.Find(this._dblRestrictor2Flow.ID, this.MethodViewModelStruct);
            if (viewModel != null)
            {
                flow2 = (viewModel as IViewModelDouble).Value;
            }
            viewModel = findService.Find(this._dblRestrictor3Flow.ID, this.MethodViewModelStruct);
            if (viewModel != null)
            {
                flow3 = (viewModel as IViewModelDouble).Value;
            }
            
            string flowRatio = string.Empty;
            string flowRatio3 = string.Empty;
            // If Flow 1 is below DOUBLE_EPSILON, both ratios show "-" and no division by it is
            // done.
            if (flow1 < DecimalPlacesService.DOUBLE_EPSILON)
            {
                flowRatio = "-";
                flowRatio3 = "-";
            }
            else
            {
                // Ratios are relative to Flow 1 with two decimals. For example, flows 2.0, 3.0 and
                // 1.0 give "1.50" and "0.50".
                flowRatio = (flow2 / flow1).ToString("F2");
                flowRatio3 = (flow3 / flow1).ToString("F2");
            }

            /*
             *       レストリクタ３重 : Flow 1 : Flow 2 : Flow 3 
             * = 1  :             比１ ：    比２：    比３  　  
             */
            if (this._restrictorNum == ENumOfRestrictor.Two)
            {
                this._lblFlowRatioValue.Text = string.Format("1 : {0}", flowRatio);
            }
            else 
            {
                this._lblFlowRatioValue.Text = string.Format("1 : {0} : {1}", flowRatio, flowRatio3);
            }
        }

        #endregion

        #region Event Handler
        /// <summary>
        /// ExpandedStateChangingイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ExpandedStateChanging(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The base decides whether the expand or collapse may proceed, and can cancel it
            // through e.
            this.JudgeExpandedStateChangeable(sender, e);
        }

        /// <summary>
        /// ExpandedStateChangedイベント
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _expandBackFlush_ExpandedStateChanged(object sender, EventArgs e)
        {
            // The handler works from the sender rather than _expandBackFlush and does nothing if
            // the sender is not an expandable group box.
            UltraExpandableGroupBox box = sender as UltraExpandableGroupBox;
            if (box == null)
            {
                return;
            }

            // Back flush layout is adjusted only when the section opens, not when it collapses.
            if (box.Expanded)
            {
                this._backFlushSettings.AdjustUI();
            }
        }
        #endregion
    }
}
