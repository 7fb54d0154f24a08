/*
 * Edits a method's pretreatment overlap mode and time using two controls: a combo holding Off,
 * Automatic and Manual, and a numeric editor for the time. UpdateUI copies an
 * AcquisitionCycleTimeData into the controls, and GetData builds a new one from them. Changing the
 * mode raises the dirty notice, enables the time editor only in Manual, and revalidates it;
 * leaving the editor revalidates too. Validation results go to the editor's ErrorText and to
 * AddErrorEvent. When OptionalSettings.PretreatmentOptimizationEnabled is off, ValidateData always
 * passes, no dirty notice is raised, and AddErrorEvent messages are sent empty.
 */
using System;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using EnumRinseType = Calvetix.LCDriver.CommonData.PretreatProgramCheckerInfo.EnumRinseType;
using System.Windows.Forms;

using Calvetix.LCDriver.CBM20A.CommonUI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.Autosampler
{
    /// <summary>
    /// 取り込みサイクル最適化のUserControl
    /// </summary>
    public partial class AcquisitionCycleTimeOptimizationUI : System.Windows.Forms.UserControl
    {
        /// <summary>AddError呼び出し用の基底Index</summary>
        private static readonly int FORM_ERROR_BASE_INDEX = 400;

        bool _isReadOnly;

        /// <summary>前処理オーバーラップモード</summary>
        public MethodData.EnumPretreatmentOverlapMode PretreatmentOverlapMode { get; set; }
        /// <summary>前処理オーバーラップ時間</summary>
        public double PretreatmentOverlapTime { get; set; }
        /// <summary>ユーザーが値を変更したか</summary>
        public bool IsDirty { get; set; }

        /// <summary>ModifyMethodFormに更新を知らせる汎用イベント</summary>
        public event DirtyEventHandler DirtyEvent;
        /// <summary>AddError情報を上位に渡すイベント</summary>
        public event AddErrorInformationEventHandler AddErrorEvent;

        /// <summary>
        /// Constractor
        /// </summary>
        public AcquisitionCycleTimeOptimizationUI()
        {
            InitializeComponent();
            // The combo is created by InitializeComponent, so its items can only be filled after
            // that call.
            this.CreateCombobox();

        }

        /// <summary>
        /// 画面表示を更新する（データセット→画面）
        /// </summary>
        /// <param name="data"></param>
        internal void UpdateUI(AcquisitionCycleTimeData data)
        {
            // 前処理オーバーラップ
            this._ultraComboBegining.Value = data.PretreatmentOverlapMode;

            // Only Manual shows the stored time. Off and Automatic show
            // INIT_PRETREATMENT_OVERRAP_TIME (0 unless the property description gives another
            // default), and GetData later returns that shown value rather than the stored one.
            if (data.PretreatmentOverlapMode == MethodData.EnumPretreatmentOverlapMode.Manual)
            {
                this._ultraNumericOverapTime.Value = data.PretreatmentOverlapTime;
            }
            else
            {
                this._ultraNumericOverapTime.Value = MethodData.INIT_PRETREATMENT_OVERRAP_TIME;
            }
        }

        /// <summary>
        /// 画面情報を取得する（画面→データセット）
        /// </summary>
        /// <param name="data"></param>
        internal void GetData(out AcquisitionCycleTimeData data)
        {
            data = new AcquisitionCycleTimeData();

            // 前処理オーバーラップ設定
            data.PretreatmentOverlapMode = (MethodData.EnumPretreatmentOverlapMode)this._ultraComboBegining.Value;

            try
            {
                // Unboxing an empty (null) Value throws NullReferenceException. The catch turns a
                // cleared editor into MIN_PRETREATMENT_OVERRAP_TIME, which is 0 by default.
                data.PretreatmentOverlapTime = (double)this._ultraNumericOverapTime.Value;
            }
            catch (NullReferenceException)
            {
                data.PretreatmentOverlapTime = MethodData.MIN_PRETREATMENT_OVERRAP_TIME;
            }
        }

        /// <summary>
        /// 本Controlをリードオンリーモードに設定する
        /// </summary>
        /// <param name="readOnly"></param>
        internal void SetReadOnlyMode(bool readOnly)
        {
            this._isReadOnly = readOnly;
            this._ultraComboBegining.ReadOnly = readOnly;
            this._ultraNumericOverapTime.ReadOnly = readOnly;
        }

        /// <summary>
        /// 検証処理
        /// </summary>
        /// <returns>true:検証OK, false:検証NG</returns>
        public bool ValidateData()
        {
            // With the option off the overlap settings are not checked at all, so whatever the
            // controls hold never fails validation.
            if (!Calvetix.LCDriver.CommonData.OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                return true;
            }

            bool isValidate = true;
            // The time is checked against MIN/MAX_PRETREATMENT_OVERRAP_TIME, which are 0 and 10
            // unless the property description supplies other limits; with those values, 12 fails.
            if (!this.ValidateNumeric(this._ultraNumericOverapTime, MethodData.MIN_PRETREATMENT_OVERRAP_TIME, MethodData.MAX_PRETREATMENT_OVERRAP_TIME)) { isValidate = false; }

            return isValidate;
        }

        /// <summary>数値テキストボックスの値検証</summary>
        /// <param name="ultraNumericEditor">NumericEditor</param>
        /// <param name="min">許容最小値</param>
        /// <param name="max">許容最大値</param>
        /// <returns>[true] : 検証OK, [false] : 検証NG</returns>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // A disabled editor (any mode but Manual) passes and has its error cleared. A bad
            // number typed in Manual therefore stops being reported once the mode is switched
            // away.
            if (!ultraNumericEditor.Enabled)
            {
                ultraNumericEditor.ErrorText = string.Empty;
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            // On failure the editor's current ErrorText is forwarded as the message. On success an
            // empty message clears both the editor and the upstream error entry.
            if (ultraNumericEditor.ValidateValue(min, max))
            {
                // 検証OK
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }
            else
            {
                this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
                return false;
            }
        }

        /// <summary>前処理オーバーラップ用ComboBoxの要素セット</summary>
        private void CreateCombobox()
        {
            this._ultraComboBegining.Items.Clear();

            // オフ
            this._ultraComboBegining.Items.Add(MethodData.EnumPretreatmentOverlapMode.Off,
                Properties.Resources.AdvancedMethod_PretratBegining_Off);

            // 自動
            this._ultraComboBegining.Items.Add(MethodData.EnumPretreatmentOverlapMode.Automatic,
                Properties.Resources.AdvancedMethod_PretratBegining_Automatic);

            // 手動
            this._ultraComboBegining.Items.Add(MethodData.EnumPretreatmentOverlapMode.Manual,
                Properties.Resources.AdvancedMethod_PretratBegining_Manual);
        }

        /// <summary>ModifyMethodFormに更新を知らせる</summary>
        private void FireDirtyEvent()
        {
            // With the option off, neither IsDirty nor DirtyEvent changes, so edits here never
            // mark the method modified.
            if (!Calvetix.LCDriver.CommonData.OptionalSettings.Settings.PretreatmentOptimizationEnabled)
            {
                return;
            }

            this.IsDirty = true;
            if (this.DirtyEvent != null)
            {
                this.DirtyEvent();
            }
        }

        /// <summary>ValidationIF用にError情報を保持させる</summary>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors carry their error in their own ErrorText; any other control is
            // flagged through the form's ErrorProvider.
            if (sender is CalvetixNumericEditor)
            {
                ((CalvetixNumericEditor)sender).ErrorText = message;
            }
            else
            {
                this._errorProvider.SetError(sender, message);
            }

            if (this.AddErrorEvent != null)
            {
                AddErrorInformationEventArgs arg = new AddErrorInformationEventArgs(this);
                // The ID is the control's TabIndex plus the base 400, so TabIndex 2 gives 402 and
                // each control here has its own error slot.
                arg.SenderID = (sender.TabIndex + AcquisitionCycleTimeOptimizationUI.FORM_ERROR_BASE_INDEX);
                arg.Message = (message);

                // With the option off the message is sent empty, which clears the entry instead of
                // reporting it.
                if (!Calvetix.LCDriver.CommonData.OptionalSettings.Settings.PretreatmentOptimizationEnabled)
                {
                    arg.Message = "";
                }
                this.AddErrorEvent(sender, arg);
            }
        }

        #region InternalClass
        /// <summary>
        /// 取り込みサイクル最適化データ格納用
        /// </summary>
        internal class AcquisitionCycleTimeData
        {
            /// <summary>前処理オーバーラップモード</summary>
            public MethodData.EnumPretreatmentOverlapMode PretreatmentOverlapMode { get; set; }
            /// <summary>前処理オーバーラップ時間</summary>
            public double PretreatmentOverlapTime { get; set; }
        }
        #endregion

        #region Event
        /// <summary>ComboBoxの値が変更されたとき</summary>
        private void Combo_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();

            // The time editor is editable only in Manual; in Off and Automatic it is disabled.
            this._ultraNumericOverapTime.Enabled = ((MethodData.EnumPretreatmentOverlapMode)this._ultraComboBegining.Value
                == MethodData.EnumPretreatmentOverlapMode.Manual);

            // Revalidating right after the enable change makes the error follow the mode: leaving
            // Manual clears it, and entering Manual checks the number already shown.
            this.ValidateNumeric(this._ultraNumericOverapTime, MethodData.MIN_PRETREATMENT_OVERRAP_TIME, MethodData.MAX_PRETREATMENT_OVERRAP_TIME);
        }

        /// <summary>ValueChangedイベントハンドラ</summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Every edit of the number marks the method dirty; range checking waits until the
            // editor loses focus.
            this.FireDirtyEvent();
        }

        /// <summary>Leaveイベントハンドラ</summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            this.ValidateNumeric(_ultraNumericOverapTime, MethodData.MIN_PRETREATMENT_OVERRAP_TIME, MethodData.MAX_PRETREATMENT_OVERRAP_TIME);
        }
        #endregion
    }
}
