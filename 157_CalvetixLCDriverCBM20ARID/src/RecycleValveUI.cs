/*
 * A WinForms user control that edits recycle valve settings: a mode drop-down plus two numeric
 * editors for threshold level and valve delay time. UpdateUI loads a RecycleValveData into the
 * editors, and GetData builds a new one from them; both clear IsDirty, while any edit sets it and
 * raises DirtyEvent. Choosing RecycleDrain enables the two numeric editors and any other mode
 * disables them, and checking a disabled editor clears its error instead of testing its range.
 * Every error set or cleared is also reported through AddErrorEvent under an ID derived from the
 * control's tab index.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Infragistics.Shared;
using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.RID.Properties;
using Calvetix.LCDriver;

namespace Calvetix.LCDriver.CBM20A.RID
{
    /// <summary>
    /// RecycleValveUI
    /// </summary>
    public class RecycleValveUI : UserControl
    {
        /// <summary>
        /// Added to a control's TabIndex to form the SenderID sent with AddErrorEvent; an editor
        /// with TabIndex 3 is reported as 203.
        /// </summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 200;

        /// <summary>
        /// Holds the last value passed to SetReadOnlyMode.
        /// </summary>
        private bool _isReadOnly = false;

        /// <summary>
        /// Gets or sets IsDirty
        /// </summary>
        /// <value>是否發生變更。</value>
        public bool IsDirty { get; set; }

        /// <summary>
        /// DirtyEvent
        /// </summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.DirtyEventHandler DirtyEvent;

        /// <summary>
        /// AddErrorEvent
        /// </summary>
        public event Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// 初始化 RecycleValveUI 類別的新執行個體。
        /// </summary>
        public RecycleValveUI()
        {
            InitializeComponent();
            // Must follow InitializeComponent, which creates the combo and wires its ValueChanged
            // handler; a value change made while filling the combo therefore runs that handler.
            CreateRecycleModeCombo();
        }

        /// <summary>
        /// CreateRecycleModeCombo
        /// </summary>
        private void CreateRecycleModeCombo()
        {
            // Clearing first keeps the list at exactly three entries if this is ever called again.
            _ultraComboRecycleMode.Items.Clear();
            _ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.Recycle, Properties.Resources.RecycleMode_Recycle);
            _ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.Drain, Properties.Resources.RecycleMode_Drain);
            _ultraComboRecycleMode.Items.Add(MethodData.EnumRecycleMode.RecycleDrain, Properties.Resources.RecycleMode_RecycleDrain);

            // The control starts on Recycle until UpdateUI supplies a mode, while a freshly
            // constructed RecycleValveData defaults to Drain.
            _ultraComboRecycleMode.Value = MethodData.EnumRecycleMode.Recycle;
        }

        /// <summary>
        /// UpdateUI
        /// </summary>
        /// <param name="data">data</param>
        public void UpdateUI(RecycleValveData data)
        {
            // If this changes the mode, the combo's ValueChanged handler runs, raising DirtyEvent,
            // toggling the editors' Enabled state and revalidating.
            _ultraComboRecycleMode.Value = data.RecycleMode;
            _ultraNumericThresholdLevel.Value = data.RecycleThresholdLevel;
            _ultraNumericValveDelayTime.Value = data.RecycleValveDelayTime;

            // Reset last so that a load, which may have set IsDirty through the change handlers,
            // does not count as a user edit.
            this.IsDirty = false;
        }

        /// <summary>
        /// GetData
        /// </summary>
        /// <param name="data">data</param>
        public void GetData(out RecycleValveData data)
        {
            data = new RecycleValveData();

            // The cast expects the combo to hold one of the enum values added in
            // CreateRecycleModeCombo.
            data.RecycleMode = (MethodData.EnumRecycleMode)_ultraComboRecycleMode.Value;

            // Only RecycleDrain copies the editor values; for Recycle or Drain the threshold and
            // delay keep the INIT_ defaults from the RecycleValveData constructor, whatever the
            // disabled editors show.
            if (data.RecycleMode == MethodData.EnumRecycleMode.RecycleDrain)
            {
                data.RecycleThresholdLevel = (double)_ultraNumericThresholdLevel.Value;
                data.RecycleValveDelayTime = (double)_ultraNumericValveDelayTime.Value;
            }

            // Reading the data out counts as taking the user's changes, so the dirty flag is
            // cleared.
            this.IsDirty = false;
        }

        /// <summary>
        /// Validate
        /// </summary>
        public bool ValidateData()
        {
            // Both checks always run, with no early return, so each editor's error text is
            // refreshed even when the first check fails.
            bool validFlg = true;

            if (!ValidateNumeric(_ultraNumericThresholdLevel, MethodData.MIN_THRESHOLD_LEVEL, MethodData.MAX_THRESHOLD_LEVEL))
            {
                validFlg = false;
            }

            if (!ValidateNumeric(_ultraNumericValveDelayTime, MethodData.MIN_VALVE_DELAY_TIME, MethodData.MAX_VALVE_DELAY_TIME))
            {
                validFlg = false;
            }

            return validFlg;
        }

        /// <summary>
        /// set read only mode.
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            _isReadOnly = readOnly;

            _ultraComboRecycleMode.ReadOnly = readOnly;
            _ultraNumericThresholdLevel.ReadOnly = readOnly;
            _ultraNumericValveDelayTime.ReadOnly = readOnly;
        }
        #region ===== EventRegion ======

        /// <summary>
        /// ValidateNumeric
        /// </summary>
        /// <param name="ultraNumericEditor">ultraNumericEditor</param>
        /// <param name="min">min</param>
        /// <param name="max">max</param>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            bool validFlg = true;

            // A disabled editor, meaning the mode is not RecycleDrain, counts as valid, and any
            // error it showed earlier is cleared.
            if (ultraNumericEditor.Enabled)
            {
                validFlg = ultraNumericEditor.ValidateValue(min, max);

                // Passes the editor's ErrorText on so that AddErrorEvent listeners receive the
                // same message the editor shows.
                SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            }
            else
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
            }

            return validFlg;
        }


        /// <summary>
        /// FireDirtyEvent
        /// </summary>
        private void FireDirtyEvent()
        {
            this.IsDirty = true;

            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }

        /// <summary>
        /// SetErrorProvider
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="message">message</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors carry their own error text; any other control is marked through the
            // shared ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                _errorProvider.SetError(sender, message);
            }

            if (AddErrorEvent != null)
            {
                Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs e = new Calvetix.LCDriver.LCBaseUI.CommonEvent.AddErrorInformationEventArgs(this);
                // Tab index plus the base gives each control its own ID, so a later empty message
                // for the same control is reported under the same ID.
                e.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                e.Message = message;

                // Raised for cleared errors too, in which case Message is the empty string.
                AddErrorEvent(sender, e);
            }
        }

        #endregion

        #region ===== EventListener ======

        /// <summary>
        /// _ultraComboRecycleMode_ValueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void _ultraComboRecycleMode_ValueChanged(object sender, EventArgs e)
        {
            FireDirtyEvent();
            // The threshold and delay editors are enabled only for RecycleDrain, the only mode
            // whose values GetData reads.
            _ultraNumericThresholdLevel.Enabled = (MethodData.EnumRecycleMode)_ultraComboRecycleMode.Value == MethodData.EnumRecycleMode.RecycleDrain;
            _ultraNumericValveDelayTime.Enabled = (MethodData.EnumRecycleMode)_ultraComboRecycleMode.Value == MethodData.EnumRecycleMode.RecycleDrain;

            // Revalidates at once so that enabling or disabling an editor immediately shows or
            // clears its range error.
            ValidateData();
        }

        /// <summary>
        /// Numeric_valueChanged
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Numeric_valueChanged(object sender, EventArgs e)
        {
            // Only marks the control dirty; range checks wait until focus leaves the editor or
            // ValidateData is called.
            FireDirtyEvent();
        }

        /// <summary>
        /// Numeric_Leave
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Both numeric editors share this handler, so the sender is matched by reference to
            // choose the limits.
            if (sender == _ultraNumericThresholdLevel)
            {
                ValidateNumeric(_ultraNumericThresholdLevel, MethodData.MIN_THRESHOLD_LEVEL, MethodData.MAX_THRESHOLD_LEVEL);
            }
            else if (sender == _ultraNumericValveDelayTime)
            {
                ValidateNumeric(_ultraNumericValveDelayTime, MethodData.MIN_VALVE_DELAY_TIME, MethodData.MAX_VALVE_DELAY_TIME);
            }
        }

        #endregion


        /// <summary>
        /// Plain settings holder passed into UpdateUI and returned by GetData.
        /// </summary>
        public class RecycleValveData
        {
            /// <summary>
            /// RecycleMode
            /// </summary>
            public MethodData.EnumRecycleMode RecycleMode { get; set; }

            /// <summary>
            /// RecycleThresholdLevel
            /// </summary>
            public double RecycleThresholdLevel { get; set; }

            /// <summary>
            /// RecycleValveDelayTime
            /// </summary>
            public double RecycleValveDelayTime { get; set; }

            /// <summary>
            /// RecycleValveData
            /// </summary>
            public RecycleValveData()
            {
                // With Drain as the default mode, the threshold and delay values stay at their
                // INIT_ constants unless set explicitly.
                this.RecycleMode = MethodData.EnumRecycleMode.Drain;
                this.RecycleThresholdLevel = MethodData.INIT_THRESHOLD_LEVEL;
                this.RecycleValveDelayTime = MethodData.INIT_VALVE_DELAY_TIME;
            }
        }


        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // components owns the ErrorProvider created in InitializeComponent, so disposing it
            // releases that provider.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// 設計工具支援所需的方法 - 請勿使用程式碼編輯器
        /// 修改這個方法的內容。
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Infragistics.Win.Misc.UltraLabel _ultraLabelRecycleMode;
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            global::System.ComponentModel.ComponentResourceManager resources = new global::System.ComponentModel.ComponentResourceManager(typeof(RecycleValveUI));
            Infragistics.Win.Misc.UltraLabel _ultraLabelThresholdLevel;
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelThresholdLevelUnit;
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveDelayTimeUnit;
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.Misc.UltraLabel _ultraLabelValveDelayTime;
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            this._ultraPanelGroup = new Infragistics.Win.Misc.UltraPanel();
            this._ultraComboRecycleMode = new Infragistics.Win.UltraWinEditors.UltraComboEditor();
            this._ultraNumericValveDelayTime = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._ultraNumericThresholdLevel = new Calvetix.LCDriver.CBM20A.CommonUI.CalvetixNumericEditor();
            this._errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            _ultraLabelRecycleMode = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelThresholdLevel = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelThresholdLevelUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveDelayTimeUnit = new Infragistics.Win.Misc.UltraLabel();
            _ultraLabelValveDelayTime = new Infragistics.Win.Misc.UltraLabel();
            this._ultraPanelGroup.ClientArea.SuspendLayout();
            this._ultraPanelGroup.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecycleMode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericValveDelayTime)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericThresholdLevel)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // _ultraLabelRecycleMode
            // 
            appearance1.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance1, "appearance1");
            _ultraLabelRecycleMode.Appearance = appearance1;
            resources.ApplyResources(_ultraLabelRecycleMode, "_ultraLabelRecycleMode");
            _ultraLabelRecycleMode.Name = "_ultraLabelRecycleMode";
            // 
            // _ultraLabelThresholdLevel
            // 
            appearance2.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance2, "appearance2");
            _ultraLabelThresholdLevel.Appearance = appearance2;
            resources.ApplyResources(_ultraLabelThresholdLevel, "_ultraLabelThresholdLevel");
            _ultraLabelThresholdLevel.Name = "_ultraLabelThresholdLevel";
            // 
            // _ultraLabelThresholdLevelUnit
            // 
            appearance3.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance3, "appearance3");
            _ultraLabelThresholdLevelUnit.Appearance = appearance3;
            resources.ApplyResources(_ultraLabelThresholdLevelUnit, "_ultraLabelThresholdLevelUnit");
            _ultraLabelThresholdLevelUnit.Name = "_ultraLabelThresholdLevelUnit";
            // 
            // _ultraLabelValveDelayTimeUnit
            // 
            appearance4.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance4, "appearance4");
            _ultraLabelValveDelayTimeUnit.Appearance = appearance4;
            resources.ApplyResources(_ultraLabelValveDelayTimeUnit, "_ultraLabelValveDelayTimeUnit");
            _ultraLabelValveDelayTimeUnit.Name = "_ultraLabelValveDelayTimeUnit";
            // 
            // _ultraLabelValveDelayTime
            // 
            appearance5.ForeColor = System.Drawing.SystemColors.ControlText;
            resources.ApplyResources(appearance5, "appearance5");
            _ultraLabelValveDelayTime.Appearance = appearance5;
            resources.ApplyResources(_ultraLabelValveDelayTime, "_ultraLabelValveDelayTime");
            _ultraLabelValveDelayTime.Name = "_ultraLabelValveDelayTime";
            // 
            // _ultraPanelGroup
            // 
            this._ultraPanelGroup.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            // 
            // _ultraPanelGroup.ClientArea
            // 
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraComboRecycleMode);
            this._ultraPanelGroup.ClientArea.Controls.Add(_ultraLabelValveDelayTimeUnit);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraNumericValveDelayTime);
            this._ultraPanelGroup.ClientArea.Controls.Add(_ultraLabelValveDelayTime);
            this._ultraPanelGroup.ClientArea.Controls.Add(_ultraLabelThresholdLevelUnit);
            this._ultraPanelGroup.ClientArea.Controls.Add(this._ultraNumericThresholdLevel);
            this._ultraPanelGroup.ClientArea.Controls.Add(_ultraLabelThresholdLevel);
            this._ultraPanelGroup.ClientArea.Controls.Add(_ultraLabelRecycleMode);
            this._ultraPanelGroup.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(250)))), ((int)(((byte)(250)))), ((int)(((byte)(250)))));
            resources.ApplyResources(this._ultraPanelGroup, "_ultraPanelGroup");
            this._ultraPanelGroup.Name = "_ultraPanelGroup";
            // 
            // _ultraComboRecycleMode
            // 
            this._ultraComboRecycleMode.DropDownStyle = Infragistics.Win.DropDownStyle.DropDownList;
            resources.ApplyResources(this._ultraComboRecycleMode, "_ultraComboRecycleMode");
            this._ultraComboRecycleMode.Name = "_ultraComboRecycleMode";
            this._ultraComboRecycleMode.ValueChanged += new System.EventHandler(this._ultraComboRecycleMode_ValueChanged);
            // 
            // _ultraNumericValveDelayTime
            // 
            resources.ApplyResources(appearance6, "appearance6");
            this._ultraNumericValveDelayTime.Appearance = appearance6;
            this._ultraNumericValveDelayTime.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericValveDelayTime, "_ultraNumericValveDelayTime");
            this._ultraNumericValveDelayTime.MaskInput = "n.n";
            this._ultraNumericValveDelayTime.MaxLength = 15;
            this._ultraNumericValveDelayTime.MaxValue = null;
            this._ultraNumericValveDelayTime.MinValue = null;
            this._ultraNumericValveDelayTime.Name = "_ultraNumericValveDelayTime";
            this._ultraNumericValveDelayTime.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericValveDelayTime.PromptChar = ' ';
            this._ultraNumericValveDelayTime.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericValveDelayTime.ValueChanged += new System.EventHandler(this.Numeric_valueChanged);
            this._ultraNumericValveDelayTime.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _ultraNumericThresholdLevel
            // 
            resources.ApplyResources(appearance7, "appearance7");
            this._ultraNumericThresholdLevel.Appearance = appearance7;
            this._ultraNumericThresholdLevel.IsRoundDigit = false;
            resources.ApplyResources(this._ultraNumericThresholdLevel, "_ultraNumericThresholdLevel");
            this._ultraNumericThresholdLevel.MaskInput = "n.nn";
            this._ultraNumericThresholdLevel.MaxLength = 15;
            this._ultraNumericThresholdLevel.MaxValue = null;
            this._ultraNumericThresholdLevel.MinValue = null;
            this._ultraNumericThresholdLevel.Name = "_ultraNumericThresholdLevel";
            this._ultraNumericThresholdLevel.NumericType = Infragistics.Win.UltraWinEditors.NumericType.Double;
            this._ultraNumericThresholdLevel.PromptChar = ' ';
            this._ultraNumericThresholdLevel.TabNavigation = Infragistics.Win.UltraWinMaskedEdit.MaskedEditTabNavigation.NextControl;
            this._ultraNumericThresholdLevel.ValueChanged += new System.EventHandler(this.Numeric_valueChanged);
            this._ultraNumericThresholdLevel.Leave += new System.EventHandler(this.Numeric_Leave);
            // 
            // _errorProvider
            // 
            this._errorProvider.ContainerControl = this;
            // 
            // RecycleValveUI
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoValidate = System.Windows.Forms.AutoValidate.EnableAllowFocusChange;
            this.Controls.Add(this._ultraPanelGroup);
            this.Name = "RecycleValveUI";
            this._ultraPanelGroup.ClientArea.ResumeLayout(false);
            this._ultraPanelGroup.ClientArea.PerformLayout();
            this._ultraPanelGroup.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this._ultraComboRecycleMode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericValveDelayTime)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._ultraNumericThresholdLevel)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this._errorProvider)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components;

        private UltraPanel _ultraPanelGroup;
        private CalvetixNumericEditor _ultraNumericThresholdLevel;
        private CalvetixNumericEditor _ultraNumericValveDelayTime;
        private ErrorProvider _errorProvider;
        private UltraComboEditor _ultraComboRecycleMode;
    }
}
