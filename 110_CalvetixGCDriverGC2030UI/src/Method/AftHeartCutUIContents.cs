/*
 * Provides the heart-cut method editor for one AFT unit. The constructor binds each input control
 * to a method-data ID. SetViewModel wires the switching program and the back-flush pressure label,
 * and UpdateUI (after a one-time layout shrink) reads the injector's carrier-gas control mode to
 * choose which injection value to guard. The enter-edit handler backs up the guarded value. The
 * exit-edit handler validates the matching injection program and, if it reports an error, shows a
 * message and restores the backup. UIValueChanged cross-checks switching against injection
 * pressure and injection against split pressure, opening the back-flush pane when a warning
 * appears.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Calvetix.TalleDex.GC2Def;

using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;

namespace Calvetix.GCDriver.GC2030UI.Method
{
  /// <summary>ハートカット用メソッドエディタクラス</summary>
  public partial class AftHeartCutUIContents : AftUIBase
  {
    #region フィールド
    /// <summary>初期化済みフラグ</summary>
    private bool _initialized = false;

    /// <summary>注入部CF制御モード</summary>
    private CARCtrlMode _injCARCtrlMode;

    /// <summary>流量のリストア値を保存する</summary>
    private IViewModelCollection _checkFlowProgram = null;
    /// <summary>
    /// ID of the injection control whose value is guarded; set to empty in UpdateUI when the
    /// control mode is not Press, ColmnFlow or LinerVel.
    /// </summary>
    private string _restoreFlowID;
    /// <summary>
    /// View model behind _restoreFlowID, found in UpdateUI; it stays null if the lookup fails, and
    /// AfterExitEditModeEventHandler checks for that before restoring.
    /// </summary>
    private IViewModelDouble _restoreFlowVM;
    /// <summary>
    /// Value written back when program validation fails; taken in UpdateUI and again each time
    /// editing of the guarded control begins.
    /// </summary>
    private double _backupFlowValue;

    /// <summary>
    /// Serviceオブジェクト
    /// </summary>
    private ViewModelFindService _service = new ViewModelFindService();
    #endregion

    #region デザイナ生成
    /// <summary>使用中のリソースに後処理を実行します。</summary>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Components

    /// <summary>デザイナ変数</summary>
    private System.ComponentModel.IContainer components;

    /// <summary>設計時サポートに必要なメソッドです。このメソッドの内容を
    /// コード エディタで変更しないでください。</summary>
    private void InitializeComponent()
    {
      Infragistics.Win.Appearance appearance14 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance15 = new Infragistics.Win.Appearance();
      Infragistics.Win.Appearance appearance16 = new Infragistics.Win.Appearance();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AftHeartCutUIContents));
      this._dblRecovery = new Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI();
      this._dblSwitchPress = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
      this._dbl2ndColumnFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
      this._dbl2ndColumnLinearVelocity = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
      this._grpInjInfo = new Infragistics.Win.Misc.UltraGroupBox();
      this._pnlLinearVerocity = new Infragistics.Win.Misc.UltraPanel();
      this._dblLinearVerocity = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
      this._pnlColumnFlow = new Infragistics.Win.Misc.UltraPanel();
      this._dblColumnFlow = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
      this._pnlPressure = new Infragistics.Win.Misc.UltraPanel();
      this._dblPressure = new Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI();
      this._expandSwitchPrg = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this._swithingPrg = new Calvetix.GCDriver.GC2030UI.Method.AftSwitchingProgramControl();
      this._expand2ndColumnInfo = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this._2ndColumnSettings = new Calvetix.GCDriver.GC2030UI.Method.ColumnSettingsControl();
      this._expandBackFlush = new Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox();
      this.ultraExpandableGroupBoxPanel3 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
      this._backFlushSettings = new Calvetix.GCDriver.GC2030UI.Method.AftBackFlushSettingsControl();
      this._pnlMain.ClientArea.SuspendLayout();
      this._pnlMain.SuspendLayout();
      this._pnlAdvance.ClientArea.SuspendLayout();
      this._pnlAdvance.SuspendLayout();
      this._pnlNormal.ClientArea.SuspendLayout();
      this._pnlNormal.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._grpInjInfo)).BeginInit();
      this._grpInjInfo.SuspendLayout();
      this._pnlLinearVerocity.ClientArea.SuspendLayout();
      this._pnlLinearVerocity.SuspendLayout();
      this._pnlColumnFlow.ClientArea.SuspendLayout();
      this._pnlColumnFlow.SuspendLayout();
      this._pnlPressure.ClientArea.SuspendLayout();
      this._pnlPressure.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._expandSwitchPrg)).BeginInit();
      this._expandSwitchPrg.SuspendLayout();
      this.ultraExpandableGroupBoxPanel1.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._expand2ndColumnInfo)).BeginInit();
      this._expand2ndColumnInfo.SuspendLayout();
      this.ultraExpandableGroupBoxPanel2.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)(this._expandBackFlush)).BeginInit();
      this._expandBackFlush.SuspendLayout();
      this.ultraExpandableGroupBoxPanel3.SuspendLayout();
      this.SuspendLayout();
      // 
      // _pnlAdvance.ClientArea
      // 
      this._pnlAdvance.ClientArea.Controls.Add(this._expandBackFlush);
      this._pnlAdvance.ClientArea.Controls.Add(this._expand2ndColumnInfo);
      this._pnlAdvance.ClientArea.Controls.Add(this._expandSwitchPrg);
      // 
      // _pnlAdvance
      // 
      this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
      // 
      // _pnlNormal.ClientArea
      // 
      this._pnlNormal.ClientArea.Controls.Add(this._dblRecovery);
      this._pnlNormal.ClientArea.Controls.Add(this._dblSwitchPress);
      this._pnlNormal.ClientArea.Controls.Add(this._grpInjInfo);
      this._pnlNormal.ClientArea.Controls.Add(this._dbl2ndColumnFlow);
      this._pnlNormal.ClientArea.Controls.Add(this._dbl2ndColumnLinearVelocity);
      // 
      // _dblRecovery
      // 
      this._dblRecovery.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this._dblRecovery.DisplayString = "Recovery:";
      this._dblRecovery.ID = null;
      this._dblRecovery.LabelWidth = 160;
      resources.ApplyResources(this._dblRecovery, "_dblRecovery");
      this._dblRecovery.Name = "_dblRecovery";
      this._dblRecovery.ReadOnly = true;
      this._dblRecovery.ValueLabelWidth = 80;
      this._dblRecovery.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      // 
      // _dblSwitchPress
      // 
      this._dblSwitchPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this._dblSwitchPress.DisplayString = "Switching pressure:";
      this._dblSwitchPress.ID = null;
      this._dblSwitchPress.LabelWidth = 160;
      resources.ApplyResources(this._dblSwitchPress, "_dblSwitchPress");
      this._dblSwitchPress.Name = "_dblSwitchPress";
      this._dblSwitchPress.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      this._dblSwitchPress.ReadOnly = false;
      this._dblSwitchPress.TextBoxWidth = 80;
      this._dblSwitchPress.UseOverrideDisplayString = false;
      this._dblSwitchPress.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      // 
      // _dbl2ndColumnFlow
      // 
      this._dbl2ndColumnFlow.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this._dbl2ndColumnFlow.DisplayString = "2nd column flow:";
      this._dbl2ndColumnFlow.ID = null;
      this._dbl2ndColumnFlow.LabelWidth = 160;
      resources.ApplyResources(this._dbl2ndColumnFlow, "_dbl2ndColumnFlow");
      this._dbl2ndColumnFlow.Name = "_dbl2ndColumnFlow";
      this._dbl2ndColumnFlow.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      this._dbl2ndColumnFlow.ReadOnly = false;
      this._dbl2ndColumnFlow.TextBoxWidth = 80;
      this._dbl2ndColumnFlow.UseOverrideDisplayString = false;
      this._dbl2ndColumnFlow.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      // 
      // _dbl2ndColumnLinearVelocity
      // 
      this._dbl2ndColumnLinearVelocity.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
      this._dbl2ndColumnLinearVelocity.DisplayString = "2nd column linear velocity:";
      this._dbl2ndColumnLinearVelocity.ID = null;
      this._dbl2ndColumnLinearVelocity.LabelWidth = 160;
      resources.ApplyResources(this._dbl2ndColumnLinearVelocity, "_dbl2ndColumnLinearVelocity");
      this._dbl2ndColumnLinearVelocity.Name = "_dbl2ndColumnLinearVelocity";
      this._dbl2ndColumnLinearVelocity.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      this._dbl2ndColumnLinearVelocity.ReadOnly = false;
      this._dbl2ndColumnLinearVelocity.TextBoxWidth = 80;
      this._dbl2ndColumnLinearVelocity.UseOverrideDisplayString = false;
      this._dbl2ndColumnLinearVelocity.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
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
      this._dblLinearVerocity.LabelWidth = 160;
      resources.ApplyResources(this._dblLinearVerocity, "_dblLinearVerocity");
      this._dblLinearVerocity.Name = "_dblLinearVerocity";
      this._dblLinearVerocity.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      this._dblLinearVerocity.ReadOnly = false;
      this._dblLinearVerocity.TextBoxWidth = 80;
      this._dblLinearVerocity.UseOverrideDisplayString = false;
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
      this._dblColumnFlow.LabelWidth = 160;
      resources.ApplyResources(this._dblColumnFlow, "_dblColumnFlow");
      this._dblColumnFlow.Name = "_dblColumnFlow";
      this._dblColumnFlow.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      this._dblColumnFlow.ReadOnly = false;
      this._dblColumnFlow.TextBoxWidth = 80;
      this._dblColumnFlow.UseOverrideDisplayString = false;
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
      this._dblPressure.LabelWidth = 160;
      resources.ApplyResources(this._dblPressure, "_dblPressure");
      this._dblPressure.Name = "_dblPressure";
      this._dblPressure.OverrideDisplayString = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      this._dblPressure.ReadOnly = false;
      this._dblPressure.TextBoxWidth = 80;
      this._dblPressure.UseOverrideDisplayString = false;
      this._dblPressure.WarningText = Calvetix.GCDriver.GC2030UI.Method.MethodUIResources.ECategory_Common;
      // 
      // _expandSwitchPrg
      // 
      this._expandSwitchPrg.BindDisplayName = true;
      this._expandSwitchPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
      this._expandSwitchPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
      this._expandSwitchPrg.DisplayString = "Switching program";
      resources.ApplyResources(this._expandSwitchPrg, "_expandSwitchPrg");
      this._expandSwitchPrg.Expanded = false;
      this._expandSwitchPrg.ExpandedSize = new System.Drawing.Size(440, 176);
      appearance14.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      appearance14.BackColor2 = System.Drawing.Color.Silver;
      appearance14.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this._expandSwitchPrg.HeaderAppearance = appearance14;
      this._expandSwitchPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this._expandSwitchPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
      this._expandSwitchPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
      this._expandSwitchPrg.ID = null;
      this._expandSwitchPrg.Name = "_expandSwitchPrg";
      this._expandSwitchPrg.ReadOnly = false;
      this._expandSwitchPrg.TabStop = false;
      this._expandSwitchPrg.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
      // 
      // ultraExpandableGroupBoxPanel1
      // 
      this.ultraExpandableGroupBoxPanel1.Controls.Add(this._swithingPrg);
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel1, "ultraExpandableGroupBoxPanel1");
      this.ultraExpandableGroupBoxPanel1.Name = "ultraExpandableGroupBoxPanel1";
      // 
      // _swithingPrg
      // 
      resources.ApplyResources(this._swithingPrg, "_swithingPrg");
      this._swithingPrg.ID = null;
      this._swithingPrg.Name = "_swithingPrg";
      this._swithingPrg.ReadOnly = false;
      // 
      // _expand2ndColumnInfo
      // 
      this._expand2ndColumnInfo.BindDisplayName = true;
      this._expand2ndColumnInfo.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
      this._expand2ndColumnInfo.Controls.Add(this.ultraExpandableGroupBoxPanel2);
      this._expand2ndColumnInfo.DisplayString = "2nd column information";
      resources.ApplyResources(this._expand2ndColumnInfo, "_expand2ndColumnInfo");
      this._expand2ndColumnInfo.Expanded = false;
      this._expand2ndColumnInfo.ExpandedSize = new System.Drawing.Size(440, 500);
      appearance15.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      appearance15.BackColor2 = System.Drawing.Color.Silver;
      appearance15.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this._expand2ndColumnInfo.HeaderAppearance = appearance15;
      this._expand2ndColumnInfo.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this._expand2ndColumnInfo.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
      this._expand2ndColumnInfo.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
      this._expand2ndColumnInfo.ID = null;
      this._expand2ndColumnInfo.Name = "_expand2ndColumnInfo";
      this._expand2ndColumnInfo.ReadOnly = false;
      this._expand2ndColumnInfo.TabStop = false;
      this._expand2ndColumnInfo.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
      // 
      // ultraExpandableGroupBoxPanel2
      // 
      this.ultraExpandableGroupBoxPanel2.Controls.Add(this._2ndColumnSettings);
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
      this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
      // 
      // _2ndColumnSettings
      // 
      resources.ApplyResources(this._2ndColumnSettings, "_2ndColumnSettings");
      this._2ndColumnSettings.Name = "_2ndColumnSettings";
      // 
      // _expandBackFlush
      // 
      this._expandBackFlush.BindDisplayName = true;
      this._expandBackFlush.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.Rounded3;
      this._expandBackFlush.Controls.Add(this.ultraExpandableGroupBoxPanel3);
      this._expandBackFlush.DisplayString = "Back flush";
      resources.ApplyResources(this._expandBackFlush, "_expandBackFlush");
      this._expandBackFlush.Expanded = false;
      this._expandBackFlush.ExpandedSize = new System.Drawing.Size(440, 244);
      appearance16.BackColor = System.Drawing.Color.FromArgb(250, 250, 250);
      appearance16.BackColor2 = System.Drawing.Color.Silver;
      appearance16.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
      this._expandBackFlush.HeaderAppearance = appearance16;
      this._expandBackFlush.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
      this._expandBackFlush.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
      this._expandBackFlush.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOnBorder;
      this._expandBackFlush.ID = null;
      this._expandBackFlush.Name = "_expandBackFlush";
      this._expandBackFlush.ReadOnly = false;
      this._expandBackFlush.TabStop = false;
      this._expandBackFlush.ExpandedStateChanged += new System.EventHandler(this._expandBackFlush_ExpandedStateChanged);
      this._expandBackFlush.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
      // 
      // ultraExpandableGroupBoxPanel3
      // 
      this.ultraExpandableGroupBoxPanel3.Controls.Add(this._backFlushSettings);
      resources.ApplyResources(this.ultraExpandableGroupBoxPanel3, "ultraExpandableGroupBoxPanel3");
      this.ultraExpandableGroupBoxPanel3.Name = "ultraExpandableGroupBoxPanel3";
      // 
      // _backFlushSettings
      // 
      resources.ApplyResources(this._backFlushSettings, "_backFlushSettings");
      this._backFlushSettings.Name = "_backFlushSettings";
      // 
      // AftHeartCutUIContents
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.Name = "AftHeartCutUIContents";
      this._pnlMain.ClientArea.ResumeLayout(false);
      this._pnlMain.ResumeLayout(false);
      this._pnlAdvance.ClientArea.ResumeLayout(false);
      this._pnlAdvance.ResumeLayout(false);
      this._pnlNormal.ClientArea.ResumeLayout(false);
      this._pnlNormal.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._grpInjInfo)).EndInit();
      this._grpInjInfo.ResumeLayout(false);
      this._pnlLinearVerocity.ClientArea.ResumeLayout(false);
      this._pnlLinearVerocity.ResumeLayout(false);
      this._pnlColumnFlow.ClientArea.ResumeLayout(false);
      this._pnlColumnFlow.ResumeLayout(false);
      this._pnlPressure.ClientArea.ResumeLayout(false);
      this._pnlPressure.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._expandSwitchPrg)).EndInit();
      this._expandSwitchPrg.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._expand2ndColumnInfo)).EndInit();
      this._expand2ndColumnInfo.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)(this._expandBackFlush)).EndInit();
      this._expandBackFlush.ResumeLayout(false);
      this.ultraExpandableGroupBoxPanel3.ResumeLayout(false);
      this.ResumeLayout(false);

    }
    #endregion

    /// <summary>2nd column linear velocity</summary>
    private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dbl2ndColumnLinearVelocity;

    /// <summary>2nd column flow</summary>
    private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dbl2ndColumnFlow;

    /// <summary>Switching pressure</summary>
    private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dblSwitchPress;

    /// <summary>Recovery</summary>
    private Calvetix.GCDriver.GC2030UI.Method.UIControl.DoubleLabelUI _dblRecovery;

    /// <summary>注入部情報</summary>
    private Infragistics.Win.Misc.UltraGroupBox _grpInjInfo;

    /// <summary>BackFlushエキスパンダブルペイン</summary>
    private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _expandBackFlush;

    /// <summary>
    /// Inner panel that hosts the content of its expandable group box.
    /// </summary>
    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel3;

    /// <summary>2ndカラム情報エキスパンダブルペイン</summary>
    private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _expand2ndColumnInfo;

    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;

    /// <summary>スイッチングプログラムエキスパンダブルペイン</summary>
    private Calvetix.GCDriver.GCUIControl.CustomExpandableGroupBox _expandSwitchPrg;

    private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;

    /// <summary>2ndカラム情報設定</summary>
    private ColumnSettingsControl _2ndColumnSettings;

    /// <summary>スイッチングプログラム設定</summary>
    private AftSwitchingProgramControl _swithingPrg;

    /// <summary>BackFlush設定</summary>
    private AftBackFlushSettingsControl _backFlushSettings;

    /// <summary>Linear verocity</summary>
    private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dblLinearVerocity;

    /// <summary>Pressure</summary>
    private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dblPressure;

    /// <summary>Column flow</summary>
    private Calvetix.GCDriver.GC2030UI.Method.UIControl.CustomDoubleUI _dblColumnFlow;

    /// <summary>
    /// Wraps one injection control so that hiding it lets UpdateUI shrink _grpInjInfo by the
    /// panel's height.
    /// </summary>
    private Infragistics.Win.Misc.UltraPanel _pnlLinearVerocity;

    private Infragistics.Win.Misc.UltraPanel _pnlColumnFlow;

    private Infragistics.Win.Misc.UltraPanel _pnlPressure;
    #endregion

    #region コンストラクタ
    /// <summary>
    /// コンストラクタ
    /// </summary>
    /// <param name="gczMethodData">GCメソッドデータ</param>
    /// <param name="lineNo">ラインNo.</param>
    /// <param name="aftNo">AFT番号</param>
    public AftHeartCutUIContents(GCZMethodData gczMethodData, ELineNo lineNo, AFTNo aftNo)
      : base(gczMethodData, lineNo, aftNo)
    {
      // Must run first: the ID assignments below write to controls that this call creates.
      InitializeComponent();

      //Recovery
      this._dblRecovery.ID = this.AftMethodInfo.Switching.Rate.GetID();

      //Switching pressure
      this._dblSwitchPress.ID = this.AftMethodInfo.APCPressure.GetID();

      //2nd Column flow
      this._dbl2ndColumnFlow.ID = this.AftMethodInfo.Switching.Flow.GetID();

      //2nd column linear velocity
      this._dbl2ndColumnLinearVelocity.ID = this.AftMethodInfo.Switching.LVelocity.GetID();

      // INJ-OCI直結の場合nullなので
      if (null != this.InjMethodInfo)
      {
        //Pressure
        this._dblPressure.ID = this.InjMethodInfo.CarrierGas.Pressure.GetID();

        //Column flow
        this._dblColumnFlow.ID = this.InjMethodInfo.CarrierGas.ColumnFlow.GetID();

        //Linear verocity
        this._dblLinearVerocity.ID = this.InjMethodInfo.CarrierGas.LinearVelocity.GetID();
      }

      //スイッチングプログラム設定
      this._expandSwitchPrg.ID = this.AftMethodInfo.SwitchingPGM.GetID();
      // The group box and the program control inside it share one ID, and SetViewModel uses the
      // box's ID to find the collection for the control.
      this._swithingPrg.ID = this.AftMethodInfo.SwitchingPGM.GetID();
      this._expandSwitchPrg.UseCustomStyle();

      //2nd Column情報設定
      this._expand2ndColumnInfo.ID = this.AftMethodInfo.Column2ndInfo.GetID();
      this._expand2ndColumnInfo.UseCustomStyle();
      // The column settings control takes the method info itself rather than an ID.
      this._2ndColumnSettings.Initialize(this.AftMethodInfo.Column2ndInfo);

      //BackFlush設定
      this._expandBackFlush.ID = this.AftMethodInfo.BackFlush.GetID();
      this._expandBackFlush.UseCustomStyle();
      // InjMethodInfo is null for a direct INJ-OCI connection and is passed on as it is.
      this._backFlushSettings.Initialize(this.AftMethodInfo, this.InjMethodInfo);

      // フローリスト値は元に戻すが警告表示はしない
      this._checkFlowProgram = null;

      // 入力開始前に値を保存し
      // 入力終了後に判定し
      // NGの場合再度判定を行い、元の値に戻す
      _dblPressure.AfterEnterEditModeEventHandler += new CustomDoubleUI.AfterEnterEditMode(this.AfterEnterEditModeEventHandler);
      // Only the three injection controls get these handlers, and the handlers act only on the one
      // whose ID matches _restoreFlowID or on the checked program.
      _dblPressure.AfterExitEditModeEventHandler += new CustomDoubleUI.AfterExitEditMode(this.AfterExitEditModeEventHandler);
      _dblColumnFlow.AfterEnterEditModeEventHandler += new CustomDoubleUI.AfterEnterEditMode(this.AfterEnterEditModeEventHandler);
      _dblColumnFlow.AfterExitEditModeEventHandler += new CustomDoubleUI.AfterExitEditMode(this.AfterExitEditModeEventHandler);
      _dblLinearVerocity.AfterEnterEditModeEventHandler += new CustomDoubleUI.AfterEnterEditMode(this.AfterEnterEditModeEventHandler);
      _dblLinearVerocity.AfterExitEditModeEventHandler += new CustomDoubleUI.AfterExitEditMode(this.AfterExitEditModeEventHandler);
    }
    #endregion

    #region オーバーライド
    /// <summary>モデルを渡します</summary>
    public override void SetViewModel(IViewModelStruct viewModel, GCZConfigData configData, string uiTitle)
    {
      // The base call comes before the lookups below, which read MethodViewModelStruct and
      // ConfigData.
      base.SetViewModel(viewModel, configData, uiTitle);

      // スイッチングプログラム
      IViewModel model = _service.Find(this._expandSwitchPrg.ID, MethodViewModelStruct);
      // If the found model is null or not a collection, the cast yields null and that is passed
      // on.
      this._swithingPrg.Initialize(
        model as IViewModelCollection,
        this.AftMethodInfo.SwitchingPGM.EntryMetaData
        );

      // Column Out圧力の表示名称を設定
      GC2030Config.AFTModuleConfig moduleAFTConfig = this.ConfigData.Modules.GCAFTs.GetModuleConfig(AftNo);
      // The column-out pressure label depends on the unit type configured for this AftNo.
      var columnOutEditType = GetColumOutPressureDisplayName(moduleAFTConfig.UnitType.GetEnumValue());
      this._backFlushSettings.SetAPCPressDisplayName(columnOutEditType);
    }

    /// <summary>UIを更新します</summary>
    public override void UpdateUI()
    {
      base.UpdateUI();

      // Runs once only; repeating the height adjustment would shrink the group box again on every
      // update.
      if (!this._initialized)
      {
        #region Normalページ用調整
        // Each wrapper panel takes the visibility of the control inside it.
        this._pnlPressure.Visible = this._dblPressure.Visible;
        this._pnlColumnFlow.Visible = this._dblColumnFlow.Visible;
        this._pnlLinearVerocity.Visible = this._dblLinearVerocity.Visible;

        //Visibleがfalseのものをアジャスト
        int table = 0;
        // Each hidden panel subtracts its height. For example, hidden pressure and linear-velocity
        // panels of 30 each give table = -60, so the group box loses 60.
        table = table - (this._pnlPressure.Visible ? 0 : _pnlPressure.Height);
        table = table - (this._pnlColumnFlow.Visible ? 0 : _pnlColumnFlow.Height);
        table = table - (this._pnlLinearVerocity.Visible ? 0 : _pnlLinearVerocity.Height);
        this._grpInjInfo.Height = this._grpInjInfo.Height + table;
        #endregion

        this._initialized = true;
      }

      // リストア用項目を調べる（INJ-OCI直結の場合InjMethodInfoはnullなので、モードはFlowのまま）
      IViewModel model = (null != this.InjMethodInfo) ? this._service.Find(this.InjMethodInfo.CarrierGas.FlowCtrlMode.GetID(), MethodViewModelStruct) : null;
      // When there is no injector or the lookup fails, _injCARCtrlMode keeps its previous value.
      // Enum.Parse throws if the stored string is not a CARCtrlMode name.
      if (null != model)
      {
        // 注入装置CF制御モード
        this._injCARCtrlMode = (CARCtrlMode)Enum.Parse(typeof(CARCtrlMode), ((IViewModelString)model).Value);
      }

      // モード毎の流量リストア値を取得
      switch (this._injCARCtrlMode)
      {
        // In each mode the guarded control is the one matching the mode, and model becomes that
        // mode's program element collection.
        case CARCtrlMode.Press:
          {
            // 圧力リストアモード
            this._restoreFlowID = this._dblPressure.ID;
            model = this._service.Find(this.InjMethodInfo.PressPGM.Elements.GetID(), MethodViewModelStruct);
          }
          break;
        case CARCtrlMode.ColmnFlow:
          {
            // カラム流量リストアモード
            this._restoreFlowID = this._dblColumnFlow.ID;
            model = this._service.Find(this.InjMethodInfo.ColumnFlowPGM.Elements.GetID(), MethodViewModelStruct);
          }
          break;
        case CARCtrlMode.LinerVel:
          {
            // リニアベロシティリストアモード
            this._restoreFlowID = this._dblLinearVerocity.ID;
            model = this._service.Find(this.InjMethodInfo.LVelocityPGM.Elements.GetID(), MethodViewModelStruct);
          }
          break;
        // Other modes have no guarded value; the empty ID skips the block below.
        default:
          {
            this._restoreFlowID = string.Empty;
          }
          break;
      }

      // Here model still holds the program collection chosen in the switch; it is stored before
      // model is reused for the value lookup.
      if (!string.IsNullOrEmpty(this._restoreFlowID))
      {
        // チェック対象を保存（プログラムは１つしかないが一応確認するため）
        this._checkFlowProgram = model as IViewModelCollection;

        // リストア用
        model = this._service.Find(this._restoreFlowID, MethodViewModelStruct);
        if (null != model)
        {
          // The cast throws if the found model is not an IViewModelDouble.
          this._restoreFlowVM = (IViewModelDouble)model;
          // Taking a backup here gives AfterExitEditModeEventHandler a value to restore even
          // before any edit has started.
          this._backupFlowValue = this._restoreFlowVM.Value;
        }
      }

      //_2ndColumnSettings
      this._2ndColumnSettings.UpdateUI(this.MethodViewModelStruct);
    }

    /// <summary>UI画面をアクティブ化します</summary>
    public override void ActivateUI()
    {
      // バックフラッシュ
      if (!this._expandBackFlush.Expanded)
      {
        // 注入口圧力＞スプリット圧力の場合はBackFlush画面を開く
        string errInfo;
        // Checks the pane only while it is collapsed; a non-empty errInfo from the check opens it
        // so the warning is visible on activation.
        this.CheckInjPressHigher(this._backFlushSettings.InjPress.ID, this._backFlushSettings.SplitPress.ID
          , out errInfo
          );
        if (!string.IsNullOrEmpty(errInfo))
        {
          this._expandBackFlush.Expanded = true;
        }
      }
    }

    /// <summary>値変更通知を行います</summary>
    protected override void UIValueChanged(object sender, OnUIValueChangedEventArgs e)
    {
      // Both checks below run after the base handling and only when the changed ID is one of the
      // two pressures each check compares.
      base.UIValueChanged(sender, e);

      //Switching pressure
      //Pressure
      if (e.ID.Equals(this._dblSwitchPress.ID)
        || e.ID.Equals(this._dblPressure.ID)
        )
      {
        // The same message goes to both controls so each side of the comparison shows it; an empty
        // result clears the warning on both.
        string errInfo = this.CheckSwPressHigher(this._dblSwitchPress.ID, this._dblPressure.ID);
        this._dblSwitchPress.WarningText = errInfo;
        this._dblPressure.WarningText = errInfo;
        AddWarningMessage(this._dblSwitchPress, this._dblSwitchPress.ID, errInfo);
        AddWarningMessage(this._dblPressure, this._dblPressure.ID, errInfo);
      }

      //Inj pressure
      //Split pressure
      if (e.ID.Equals(this._backFlushSettings.InjPress.ID)
        || e.ID.Equals(this._backFlushSettings.SplitPress.ID)
        )
      {
        string errInfo;
        // The check's result also drives the dead-time status in the back-flush settings.
        var result = this.CheckInjPressHigher(this._backFlushSettings.InjPress.ID, this._backFlushSettings.SplitPress.ID, out errInfo);
        this._backFlushSettings.InjPress.WarningText = errInfo;
        this._backFlushSettings.SplitPress.WarningText = errInfo;
        AddWarningMessage(this._backFlushSettings.InjPress, this._backFlushSettings.InjPress.ID, errInfo);
        AddWarningMessage(this._backFlushSettings.SplitPress, this._backFlushSettings.SplitPress.ID, errInfo);

        // NEXTのアドバンス時はリテンション時間は固定なので、これで正しい
        this._backFlushSettings.SetDeadTimeStatus(result);

        // Only a warning opens the pane; a cleared warning leaves it as it is.
        if (!string.IsNullOrEmpty(errInfo))
        {
          this._expandBackFlush.Expanded = true;
        }

        return;
      }
    }

    /// <summary>数値入力の前のコンテキスト設定</summary>
    private void AfterEnterEditModeEventHandler(string targetID)
    {
      // Only the guarded control refreshes the backup. Editing another control keeps the earlier
      // backup, so a later restore returns the guarded value to its state before its own last
      // edit.
      if (targetID.Equals(this._restoreFlowID))
      {
        // 数値入力前にリストア用の値を保存する
        this._backupFlowValue = this._restoreFlowVM.Value;
      }
    }

    /// <summary>数値入力の後のエラー判定チェック設定</summary>
    private void AfterExitEditModeEventHandler(string targetID)
    {
      // _checkFlowProgram stays null until UpdateUI finds a control mode with a guarded value, so
      // exits before that do nothing.
      if (null != this._checkFlowProgram)
      {
        // Validation fills Error; an empty Error means the program accepted the new value.
        this._checkFlowProgram.ValidateCollection();
        if (!string.IsNullOrEmpty(this._checkFlowProgram.Error))
        {
          MessageBox.Show(MethodUIResources.AFT_Message_InjPrgIncorrect, MethodUIResources.AFT_ErrorDlgCaption, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

          // For example, pressure 100 edited to 250 makes the program invalid, so after the
          // message the value returns to 100.
          if (null != this._restoreFlowVM)
          {
            // メソッド値を変更前の値に戻す
            this._restoreFlowVM.Value = this._backupFlowValue;
          }
        }
      }
    }

    /// <summary>GroupBoxの開閉を制御できるかどうか</summary>
    private void ExpandedStateChanging(object sender, CancelEventArgs e)
    {
      // The shared check may cancel the change through e, which keeps the box in its current
      // state.
      this.JudgeExpandedStateChangeable(sender, e);
    }
    #endregion

    /// <summary>Backflushエキスパンダブルペイン展開状態変更後</summary>
    private void _expandBackFlush_ExpandedStateChanged(object sender, EventArgs e)
    {
      // The handler is wired only to _expandBackFlush, but the cast guards against any other
      // sender.
      Infragistics.Win.Misc.UltraExpandableGroupBox box = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;
      if (null == box)
        return;

      // Only expanding refreshes: setting Expanded does not update the displayed values, so
      // AdjustUI reloads them from the session properties.
      if (box.Expanded)
      {
        // パネル開いてるときはSwitchingで値が変更になると追いつかないので、
        // パネル開いたときに再描画させる
        // Expandedに変更してもディスプレイ上の値は変更されないので、sessionプロパティから再取得させる
        this._backFlushSettings.AdjustUI();
      }
    }
  }
}
