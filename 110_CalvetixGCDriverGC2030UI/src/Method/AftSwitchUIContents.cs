/*
 * A WinForms user control that shows one AFT unit's switching settings: a switching pressure
 * entry, three read-only carrier gas values from the injection method, a switching program editor
 * and back flush settings. The constructor builds the designer layout and then binds each
 * control's ID to its item in the method data. SetViewModel must follow; it gives the switching
 * program its view model collection and gives the back flush control a pressure display name taken
 * from the module config. UpdateUI hides carrier gas rows once. UIValueChanged and ActivateUI
 * re-run pressure checks and show any warning on both controls of a pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030UI.Method.UIControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCGenericData;
using Calvetix.GCDriver.GC2030Config;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// 切替UI内容クラス
    /// </summary>
    public class AftSwitchUIContents : AftUIBase
    {
        /// <summary>
        /// 初期化を実施したか
        /// </summary>
        private bool _initialized = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="gczMethodData">ガスクロメソッドデータ</param>
        /// <param name="lineNo">ライン番号</param>
        /// <param name="aftNo">AFT番号</param>
        /// <exception cref="ArgumentNullException gczMethodData is null or emply"></exception>
        /// <exception cref="KeyNotFoundException not containd LineNo.To1・To2・To3"></exception>
        public AftSwitchUIContents(GCZMethodData gczMethodData, ELineNo lineNo,
            TalleDex.GC2Def.AFTNo aftNo)
            : base(gczMethodData, lineNo, aftNo)
        {
            // InitializeComponent must run first, because it creates every control written below
            // and sets each ID to null.
            InitializeComponent();

            // UIValueChanged matches e.ID against these IDs to decide which pressure check to run.
            this._dblSwitchPress.ID = this.AftMethodInfo.APCPressure.GetID();

            //InjMethodInfoはTo1,To2のみ格納される。To3ではnull
            if (this.InjMethodInfo != null)
            {
                // When InjMethodInfo is null, these three IDs stay null from InitializeComponent.
                this._dblPressure.ID = this.InjMethodInfo.CarrierGas.Pressure.GetID();
                this._dblColumnFlow.ID = this.InjMethodInfo.CarrierGas.ColumnFlow.GetID();
                this._dblLinearVerocity.ID = this.InjMethodInfo.CarrierGas.LinearVelocity.GetID();
            }

            // The expander and the program editor share the SwitchingPGM ID, and SetViewModel
            // finds the editor's view model through the expander's ID.
            this._expandSwitchPrg.ID = this.AftMethodInfo.SwitchingPGM.GetID();
            this._swithingPrg.ID = this.AftMethodInfo.SwitchingPGM.GetID();
            this._expandSwitchPrg.UseCustomStyle();

            this._expandBackFlush.ID = this.AftMethodInfo.BackFlush.GetID();
            this._expandBackFlush.UseCustomStyle();
            // InjMethodInfo is passed on even when it is null.
            this._backFlushSettings.Initialize(this.AftMethodInfo, this.InjMethodInfo);
        }

        /// <summary>
        /// 初期化処理
        /// </summary>
        /// <param name="viewModel">ビューモデル</param>
        /// <param name="configData">構成ファイルデータ</param>
        /// <param name="uiTitle">タイトル子画面名</param>
        /// <exception cref="ArgumentNullException parameter is null"></exception>
        public override void SetViewModel(
            IViewModelStruct viewModel,
            GCZConfigData configData,
            string uiTitle)
        {
            // The base call comes first, and MethodViewModelStruct and ConfigData are only read
            // after it.
            base.SetViewModel(viewModel, configData, uiTitle);

            var service = new ViewModelFindService();
            // The "as" cast yields null when the found object is not an IViewModelCollection, and
            // that null is then passed to Initialize.
            var switchingPrgVM = service.Find(this._expandSwitchPrg.ID, this.MethodViewModelStruct)
                    as IViewModelCollection;

            this._swithingPrg.Initialize(switchingPrgVM, this.AftMethodInfo.SwitchingPGM.EntryMetaData);


            // The display name depends on the unit type configured for this AFT number.
            AFTModuleConfig aftModuleConfig = this.ConfigData.Modules.GCAFTs.GetModuleConfig(this.AftNo);

            string columOutPressureDisplayName = GetColumOutPressureDisplayName(
                aftModuleConfig.UnitType.GetEnumValue());

            this._backFlushSettings.SetAPCPressDisplayName(columOutPressureDisplayName);
        }

        /// <summary>
        /// UI表示更新
        /// </summary>
        public override void UpdateUI()
        {
            base.UpdateUI();

            // The flag makes this block run only once, so later refreshes don't shrink the group
            // box again.
            if (!this._initialized)
            {
                // Each panel takes the visibility of the label it wraps, read after base.UpdateUI,
                // so a hidden value hides its whole row.
                this._pnlPressure.Visible = this._dblPressure.Visible;
                this._pnlColumnFlow.Visible = this._dblColumnFlow.Visible;
                this._pnlLinearVerocity.Visible = this._dblLinearVerocity.Visible;


                // Each hidden panel's height is subtracted; for example, with Pressure and Column
                // flow hidden and 24 pixels high each, hight becomes -48 and the group box shrinks
                // by 48.
                var hight = 0;
                hight -= this._pnlPressure.Visible ? 0 : this._pnlPressure.Height;
                hight -= this._pnlColumnFlow.Visible ? 0 : this._pnlColumnFlow.Height;
                hight -= this._pnlLinearVerocity.Visible ? 0 : this._pnlLinearVerocity.Height;

                this._grpInjInfo.Height += hight;

                this._initialized = true;
            }
        }

        /// <summary>
        /// UI表示時処理
        /// </summary>
        public override void ActivateUI()
        {
            // The check runs only while Back Flush is collapsed, and its result is dropped; a
            // non-empty message opens the group so the warning can be seen.
            if (!this._expandBackFlush.Expanded)
            {
                String message;
                this.CheckInjPressHigher(this._backFlushSettings.InjPress.ID,
                    this._backFlushSettings.SplitPress.ID, out message);

                if (!String.IsNullOrEmpty(message))
                {
                    this._expandBackFlush.Expanded = true;
                }
            }
        }

        /// <summary>
        /// UIで設定値が変更された時のイベント（表示文字列変更）
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">パラメータ</param>
        protected override void UIValueChanged(object sender, OnUIValueChangedEventArgs e)
        {
            base.UIValueChanged(sender, e);

            // Both controls of the pair get the same message as warning text and as a registered
            // warning, whichever of the two changed.
            if (e.ID.Equals(this._dblSwitchPress.ID) ||
                e.ID.Equals(this._dblPressure.ID))
            {
                String message = this.CheckSwPressHigher(this._dblSwitchPress.ID, this._dblPressure.ID);
                this._dblSwitchPress.WarningText = message;
                this._dblPressure.WarningText = message;
                this.AddWarningMessage(this._dblSwitchPress, this._dblSwitchPress.ID, message);
                this.AddWarningMessage(this._dblPressure, this._dblPressure.ID, message);
            }

            // This second check runs on its own, so a change can trigger both checks or neither.
            CustomDoubleUI injPress = this._backFlushSettings.InjPress;
            CustomDoubleUI splitPress = this._backFlushSettings.SplitPress;

            if (e.ID.Equals(injPress.ID) || e.ID.Equals(splitPress.ID))
            {
                String message;
                // The result sets the dead time status, and a non-empty message opens the Back
                // Flush group.
                var result = this.CheckInjPressHigher(injPress.ID, splitPress.ID, out message);
                injPress.WarningText = message;
                splitPress.WarningText = message;
                this.AddWarningMessage(injPress, injPress.ID, message);
                this.AddWarningMessage(splitPress, splitPress.ID, message);

                this._backFlushSettings.SetDeadTimeStatus(result);

                if (!string.IsNullOrEmpty(message))
                {
                    this._expandBackFlush.Expanded = true;
                }
            }

        }

        /// <summary>
        /// Advance/Normal変更シーケンス
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">パラメータ</param>
        private void ExpandedStateChanging(object sender, CancelEventArgs e)
        {
            // Both expanders share this handler; e is a CancelEventArgs, so the open or close is
            // cancelled if Cancel is set.
            this.JudgeExpandedStateChangeable(sender, e);
        }

        /// <summary>
        /// 「Back Flush」開閉状態遷移後シーケンス
        /// </summary>
        /// <param name="sender">イベント発生元</param>
        /// <param name="e">パラメータ</param>
        private void _expandBackFlush_ExpandedStateChanged(object sender, EventArgs e)
        {
            // The handler returns early when the sender is not an expandable group box.
            Infragistics.Win.Misc.UltraExpandableGroupBox expandableGroupBox = sender as Infragistics.Win.Misc.UltraExpandableGroupBox;
            if (expandableGroupBox == null)
            {
                return;
            }

            if (expandableGroupBox.Expanded)
            {
                // The settings layout is adjusted only on opening, not on closing.
                this._backFlushSettings.AdjustUI();
            }
        }

        #region Component Designer generated code

        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用されているリソースに対して後処理を実行します。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            // The designer container is released only when disposing is true.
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
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Calvetix.GCDriver.GC2030UI.Method.AftSwitchUIContents));
            _dblSwitchPress = new CustomDoubleUI();
            this._grpInjInfo = new Infragistics.Win.Misc.UltraGroupBox();
            this._pnlLinearVerocity = new Infragistics.Win.Misc.UltraPanel();
            this._dblLinearVerocity = new DoubleLabelUI();
            this._pnlColumnFlow = new Infragistics.Win.Misc.UltraPanel();
            this._dblColumnFlow = new DoubleLabelUI();
            this._pnlPressure = new Infragistics.Win.Misc.UltraPanel();
            this._dblPressure = new DoubleLabelUI();
            this._expandSwitchPrg = new CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel1 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._swithingPrg = new AftSwitchingProgramControl();
            this._expandBackFlush = new CustomExpandableGroupBox();
            this.ultraExpandableGroupBoxPanel2 = new Infragistics.Win.Misc.UltraExpandableGroupBoxPanel();
            this._backFlushSettings = new AftBackFlushSettingsControl();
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
            ((System.ComponentModel.ISupportInitialize)(this._expandBackFlush)).BeginInit();
            this._expandBackFlush.SuspendLayout();
            this.ultraExpandableGroupBoxPanel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.Controls.Add(this._expandBackFlush);
            this._pnlAdvance.ClientArea.Controls.Add(this._expandSwitchPrg);
            this._pnlAdvance.MinimumSize = new System.Drawing.Size(220, 456);
            //
            // _pnlNormal.ClientArea
            // 
            this._pnlNormal.ClientArea.Controls.Add(this._dblSwitchPress);
            this._pnlNormal.ClientArea.Controls.Add(this._grpInjInfo);
            // 
            // _dblSwitchPress
            // 
            this._dblSwitchPress.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this._dblSwitchPress.DisplayString = "Switching pressure:";
            this._dblSwitchPress.ID = null;
            this._dblSwitchPress.LabelWidth = 140;
            resources.ApplyResources(this._dblSwitchPress, "_dblSwitchPress");
            this._dblSwitchPress.Name = "_dblSwitchPress";
            this._dblSwitchPress.OverrideDisplayString =MethodUIResources.ECategory_Common;
            this._dblSwitchPress.ReadOnly = false;
            this._dblSwitchPress.TextBoxWidth = 80;
            this._dblSwitchPress.UseOverrideDisplayString = false;
            this._dblSwitchPress.WarningText = MethodUIResources.ECategory_Common;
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
            this._dblLinearVerocity.WarningText = MethodUIResources.ECategory_Common;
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
            this._dblColumnFlow.WarningText = MethodUIResources.ECategory_Common;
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
            this._dblPressure.WarningText = MethodUIResources.ECategory_Common;

            // 
            // _expandSwitchPrg
            // 
            this._expandSwitchPrg.BindDisplayName = true;
            this._expandSwitchPrg.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BoldFlat;
            this._expandSwitchPrg.Controls.Add(this.ultraExpandableGroupBoxPanel1);
            this._expandSwitchPrg.DisplayString = "Switching program";
            resources.ApplyResources(this._expandSwitchPrg, "_expandSwitchPrg");
            this._expandSwitchPrg.Expanded = false;
            this._expandSwitchPrg.ExpandedSize = new System.Drawing.Size(440, 176);
            appearance1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance1.BackColor2 = System.Drawing.Color.Silver;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandSwitchPrg.HeaderAppearance = appearance1;
            this._expandSwitchPrg.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandSwitchPrg.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandSwitchPrg.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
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
            // _expandBackFlush
            // 
            this._expandBackFlush.BindDisplayName = true;
            this._expandBackFlush.BorderStyle = Infragistics.Win.Misc.GroupBoxBorderStyle.BoldFlat;
            this._expandBackFlush.Controls.Add(this.ultraExpandableGroupBoxPanel2);
            this._expandBackFlush.DisplayString = "Back flush";
            resources.ApplyResources(this._expandBackFlush, "_expandBackFlush");
            this._expandBackFlush.Expanded = false;
            this._expandBackFlush.ExpandedSize = new System.Drawing.Size(440, 244);
            appearance2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            appearance2.BackColor2 = System.Drawing.Color.Silver;
            appearance2.BackGradientStyle = Infragistics.Win.GradientStyle.Vertical;
            this._expandBackFlush.HeaderAppearance = appearance2;
            this._expandBackFlush.HeaderBorderStyle = Infragistics.Win.UIElementBorderStyle.None;
            this._expandBackFlush.HeaderClickAction = Infragistics.Win.Misc.GroupBoxHeaderClickAction.ToggleExpansion;
            this._expandBackFlush.HeaderPosition = Infragistics.Win.Misc.GroupBoxHeaderPosition.TopOutsideBorder;
            this._expandBackFlush.ID = null;
            this._expandBackFlush.Name = "_expandBackFlush";
            this._expandBackFlush.ReadOnly = false;
            this._expandBackFlush.TabStop = false;
            this._expandBackFlush.ExpandedStateChanged += new System.EventHandler(this._expandBackFlush_ExpandedStateChanged);
            this._expandBackFlush.ExpandedStateChanging += new System.ComponentModel.CancelEventHandler(this.ExpandedStateChanging);
            // 
            // ultraExpandableGroupBoxPanel2
            // 
            this.ultraExpandableGroupBoxPanel2.Controls.Add(this._backFlushSettings);
            resources.ApplyResources(this.ultraExpandableGroupBoxPanel2, "ultraExpandableGroupBoxPanel2");
            this.ultraExpandableGroupBoxPanel2.Name = "ultraExpandableGroupBoxPanel2";
            //
            // _backFlushSettings
            //
            resources.ApplyResources(this._backFlushSettings, "_backFlushSettings");
            this._backFlushSettings.Name = "_backFlushSettings";

            // 
            // AftSwitchUIContents
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Name = "AftSwitchUIContents";
            this._pnlMain.ClientArea.ResumeLayout(false);
            this._pnlMain.ResumeLayout(false);
            //
            // _pnlAdvance.ClientArea
            // 
            this._pnlAdvance.ClientArea.ResumeLayout(false);
            this._pnlAdvance.ResumeLayout(false);
            //
            // _pnlNormal.ClientArea
            //
            this._pnlNormal.ClientArea.ResumeLayout(false);
            this._pnlNormal.ResumeLayout(false);
            //
            // _grpInjInfo
            //
            ((System.ComponentModel.ISupportInitialize)(this._grpInjInfo)).EndInit();
            this._grpInjInfo.ResumeLayout(false);
            //
            // _pnlLinearVerocity.ClientArea
            //
            this._pnlLinearVerocity.ClientArea.ResumeLayout(false);
            this._pnlLinearVerocity.ResumeLayout(false);
            //
            // _pnlColumnFlow.ClientArea
            //
            this._pnlColumnFlow.ClientArea.ResumeLayout(false);
            this._pnlColumnFlow.ResumeLayout(false);
            //
            // _pnlPressure.ClientArea
            //
            this._pnlPressure.ClientArea.ResumeLayout(false);
            this._pnlPressure.ResumeLayout(false);
            //
            // _expandSwitchPrg
            //
            ((System.ComponentModel.ISupportInitialize)(this._expandSwitchPrg)).EndInit();
            this._expandSwitchPrg.ResumeLayout(false);
            //
            // ultraExpandableGroupBoxPanel1
            //
            this.ultraExpandableGroupBoxPanel1.ResumeLayout(false);
            //
            // _expandBackFlush
            //
            ((System.ComponentModel.ISupportInitialize)(this._expandBackFlush)).EndInit();
            this._expandBackFlush.ResumeLayout(false);
            //
            // ultraExpandableGroupBoxPanel2
            //
            this.ultraExpandableGroupBoxPanel2.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// Each ID is null after InitializeComponent and is set in the constructor.
        /// </summary>
        private CustomDoubleUI _dblSwitchPress;
        private Infragistics.Win.Misc.UltraGroupBox _grpInjInfo;
        private DoubleLabelUI _dblLinearVerocity;
        private DoubleLabelUI _dblColumnFlow;
        private DoubleLabelUI _dblPressure;
        private CustomExpandableGroupBox _expandBackFlush;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel2;
        private CustomExpandableGroupBox _expandSwitchPrg;
        private Infragistics.Win.Misc.UltraExpandableGroupBoxPanel ultraExpandableGroupBoxPanel1;
        private AftBackFlushSettingsControl _backFlushSettings;
        private AftSwitchingProgramControl _swithingPrg;
        /// <summary>
        /// These panels wrap the read-only labels so that UpdateUI can hide a whole row and take
        /// its height out of _grpInjInfo.
        /// </summary>
        private Infragistics.Win.Misc.UltraPanel _pnlLinearVerocity;
        private Infragistics.Win.Misc.UltraPanel _pnlPressure;
        private Infragistics.Win.Misc.UltraPanel _pnlColumnFlow;
    }
}
