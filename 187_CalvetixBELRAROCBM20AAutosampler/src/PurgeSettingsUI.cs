/*
 * A WinForms user control that edits purge times, with one shared editor
 * (_ultraNumericPurgingDefaultR0) and three per-rinse editors (R0, R1, R2). The shared editor's
 * value is kept in _currentPurgingML or _currentPurgingR0, depending on whether the rinse type is
 * InternalExternal. UpdateUI loads both backing values and the per-rinse editors. SetRinseType
 * saves the shared editor's value, switches which panels are visible and resets the shared editor
 * for the new type. GetData fills only the fields that belong to the current type. Validation sets
 * error text on the editors and raises AddErrorEvent, and any value change raises DirtyEvent.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.Misc;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    public partial class PurgeSettingsUI : UserControl
    {
        #region アクセッサ
        public event DirtyEventHandler DirtyEvent;
        public event AddErrorInformationEventHandler AddErrorEvent;
        /// <summary>
        /// Set to true by FireDirtyEvent on every editor ValueChanged; nothing in this class sets
        /// it back to false.
        /// </summary>
        public bool IsDirty { get; set; }
        #endregion

        #region 内部変数
        /// <summary>
        /// Added to a control's TabIndex to build the SenderID for AddErrorEvent; for example,
        /// TabIndex 3 gives 603.
        /// </summary>
        internal static readonly int FORM_ERROR_BASE_INDEX = 600;
        private MethodData.PurgeSettigsData _data;
        private bool _isReadOnly;
        /// <summary>
        /// Decides which backing field the shared editor maps to and which per-rinse editors are
        /// validated; until SetRinseType is called it holds the enum's default value.
        /// </summary>
        private EnumRinseType _currentRinseType;
        /// <summary>
        /// Backing value for the shared editor when the rinse type is anything other than
        /// InternalExternal.
        /// </summary>
        private double _currentPurgingML;
        /// <summary>
        /// Backing value for the shared editor when the rinse type is InternalExternal.
        /// </summary>
        private double _currentPurgingR0;
        #endregion
        public PurgeSettingsUI()
        {
            InitializeComponent();
        }

        #region public メソッド
        /// <summary>
        /// Both backing values are copied, but only the one matching _currentRinseType is written
        /// into the shared editor; PurgeTimeRP goes into the R0 editor.
        /// </summary>
        public void UpdateUI(MethodData.PurgeSettigsData data)
        {
            _data = data;

            _currentPurgingML = data.PurgeTimeML;
            _currentPurgingR0 = _data.PurgeTimeR_Zero;
            SetCurrentValueToEditor();

            _ultraNumericPurgingWithR0.Value = data.PurgeTimeRP;
            _ultraNumericPurgingWithR1.Value = data.PurgeTimeR_One;
            _ultraNumericPurgingWithR2.Value = data.PurgeTimeR_Two;
        }

        /// <summary>
        /// UpdateCurrentValue runs first so a valid edit in the shared editor is captured; an
        /// invalid one leaves the previous backing value in place. Fields for the other rinse type
        /// are left as the new object's constructor sets them.
        /// </summary>
        public void GetData(out MethodData.PurgeSettigsData data)
        {
            data = new MethodData.PurgeSettigsData();
            UpdateCurrentValue();
            if (_currentRinseType != EnumRinseType.InternalExternal)
            {
                data.PurgeTimeML = _currentPurgingML;
                data.PurgeTimeRP = (double)_ultraNumericPurgingWithR0.Value;
            }
            else
            {
                data.PurgeTimeR_Zero = _currentPurgingR0;
                data.PurgeTimeR_One = (double)_ultraNumericPurgingWithR1.Value;
                data.PurgeTimeR_Two = (double)_ultraNumericPurgingWithR2.Value;
            }
        }

        /// <summary>
        /// Each check runs without short-circuiting, so every editor's error text is refreshed even
        /// after one has failed.
        /// </summary>
        public bool ValidateData()
        {
            bool isValid = true;
            if (!this.ValidateNumeric(this._ultraNumericPurgingDefaultR0, MethodData.MIN_PURGE_SETTINGS_TIME, MethodData.MAX_PURGE_SETTINGS_TIME)) { isValid = false; }
            if (!this.ValidateNumeric(this._ultraNumericPurgingWithR0, MethodData.MIN_PURGE_SETTINGS_TIME, MethodData.MAX_PURGE_SETTINGS_TIME)) { isValid = false; }
            if (!this.ValidateNumeric(this._ultraNumericPurgingWithR1, MethodData.MIN_PURGE_SETTINGS_TIME, MethodData.MAX_PURGE_SETTINGS_TIME)) { isValid = false; }
            if (!this.ValidateNumeric(this._ultraNumericPurgingWithR2, MethodData.MIN_PURGE_SETTINGS_TIME, MethodData.MAX_PURGE_SETTINGS_TIME)) { isValid = false; }
            return isValid;
        }

        internal void SetReadOnlyMode(Boolean readOnly)
        {
            _isReadOnly = readOnly;
            this._ultraNumericPurgingDefaultR0.ReadOnly = readOnly;
            this._ultraNumericPurgingWithR0.ReadOnly = readOnly;
            this._ultraNumericPurgingWithR1.ReadOnly = readOnly;
            this._ultraNumericPurgingWithR2.ReadOnly = readOnly;
            return;
        }

        /// <summary>
        /// 洗浄液タイプが変更された時に呼び出すメソッド
        /// </summary>
        /// <param name="rinseType"></param>
        internal void SetRinseType(EnumRinseType rinseType)
        {
            //値の変更前に現在の値を保持
            UpdateCurrentValue();
            // UpdateCurrentValue must run before the type changes, so that the shared editor's
            // value is saved under the old type's field.
            _currentRinseType = rinseType;

            if (rinseType == EnumRinseType.InternalExternal)
            {
                this._ultraPanelR0.Visible = false;
                this._ultraPanelR1.Visible = true;
                this._ultraPanelR2.Visible = true;
            }
            else
            {
                this._ultraPanelR0.Visible = true;
                this._ultraPanelR1.Visible = false;
                this._ultraPanelR2.Visible = false;
            }
            // The new type's backing value and the shared editor are both reset to
            // INIT_PURGE_SETTINGS_TIME; ValidateData then updates errors for the editors that are
            // now shown.
            SetCurrentValueToEditor(true);
            this.ValidateData();
        }
        #endregion

        #region private メソッド
        /// <summary>
        /// Unlike the double overload, this one skips the Enabled and rinse-type checks and always
        /// calls ValidateValue.
        /// </summary>
        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, int min, int max)
        {
            var isValid = ultraNumericEditor.ValidateValue(min, max);
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return isValid;
        }

        private bool ValidateNumeric(CalvetixNumericEditor ultraNumericEditor, double min, double max)
        {
            // While the control is disabled, errors are cleared and every editor reports valid.
            if (!this.Enabled)
            {
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }
            // A hidden editor gets its error cleared and counts as valid, so it cannot block
            // ValidateData.
            if (_currentRinseType == EnumRinseType.InternalExternal && ultraNumericEditor == this._ultraNumericPurgingWithR0)
            {
                //洗浄液[R0～R2]のとき、R0の設定は非表示なのでバリデートしない
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }
            else if (_currentRinseType != EnumRinseType.InternalExternal && (ultraNumericEditor == _ultraNumericPurgingWithR1 || ultraNumericEditor == _ultraNumericPurgingWithR2))
            {
                //洗浄液[R0～R2]以外のとき、R1・R2の設定は非表示なのでバリデートしない
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }

            var isValid = ultraNumericEditor.ValidateValue(min, max);
            this.SetErrorProvider(ultraNumericEditor, ultraNumericEditor.ErrorText);
            return isValid;
        }

        private void FireDirtyEvent()
        {
            this.IsDirty = true;
            if (DirtyEvent != null) DirtyEvent();
        }
        /// <summary>
        /// エラー表示を設定し、エラー通知イベントを発行します
        /// </summary>
        /// <param name="message"></param>
        private void SetErrorProvider(Control sender, string message)
        {
            // Numeric editors keep their error text themselves; any other control shows it through
            // _errorProvider.
            if (sender is CalvetixNumericEditor) { (sender as CalvetixNumericEditor).ErrorText = message; }
            else this._errorProvider.SetError(sender, message);

            // The event is also raised when message is empty, so listeners are told both when an
            // error appears and when it is cleared.
            if (this.AddErrorEvent != null) //引数つきのイベントデリゲート
            {
                var eventArgs = new AddErrorInformationEventArgs(this);
                eventArgs.SenderID = sender.TabIndex + FORM_ERROR_BASE_INDEX;
                eventArgs.Message = message;
                this.AddErrorEvent(sender, eventArgs);
            }
        }
        #endregion

        #region イベントハンドラ
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Leaving an editor validates only that editor, using the same limits as ValidateData.
            if (sender is CalvetixNumericEditor) this.ValidateNumeric(sender as CalvetixNumericEditor, MethodData.MIN_PURGE_SETTINGS_TIME, MethodData.MAX_PURGE_SETTINGS_TIME);
        }

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            this.FireDirtyEvent();
        }

        private void PurgeSettingsUI_EnabledChanged(object sender, EventArgs e)
        {
            // Revalidates whenever Enabled changes; on disable this clears all errors through the
            // Enabled check.
            this.ValidateData();
        }

        /// <summary>
        /// 表示している一つ目の洗浄液設定の値を更新します
        /// </summary>
        private void UpdateCurrentValue()
        {
            // Only a value that passes validation overwrites the backing field; as a side effect,
            // this call also refreshes the shared editor's error display.
            if (ValidateNumeric(_ultraNumericPurgingDefaultR0, MethodData.MIN_PURGE_SETTINGS_TIME, MethodData.MAX_PURGE_SETTINGS_TIME))
            {
                // デフォルトR0の値が有効な値なら値を上書き
                if (_currentRinseType == EnumRinseType.InternalExternal)
                {
                    _currentPurgingR0 = (double)this._ultraNumericPurgingDefaultR0.Value;
                }
                else
                {
                    _currentPurgingML = (double)this._ultraNumericPurgingDefaultR0.Value;
                }
            }
        }

        /// <summary>
        /// デフォルトの洗浄液設定の値を更新します
        /// </summary>
        /// <param name="isInitialized">初期化値かどうか</param>
        private void SetCurrentValueToEditor(bool isInitialized = false)
        {
            // With true, the backing field for the current type and the editor are both set to the
            // initial value; with false, the editor shows the stored backing value for the current
            // type.
            if (isInitialized)
            {
                // 初期化処理なら、初期値を変数に入れ、エディタに入れる
                if (_currentRinseType == EnumRinseType.InternalExternal)
                {
                    _currentPurgingR0 = MethodData.INIT_PURGE_SETTINGS_TIME;
                }
                else
                {
                    _currentPurgingML = MethodData.INIT_PURGE_SETTINGS_TIME;
                }
                this._ultraNumericPurgingDefaultR0.Value = MethodData.INIT_PURGE_SETTINGS_TIME;
            }
            else
            {
                //現在の洗浄タイプを考慮した値をエディタに入れる
                if (_currentRinseType == EnumRinseType.InternalExternal)
                {
                    this._ultraNumericPurgingDefaultR0.Value = _currentPurgingR0;
                }
                else
                {
                    this._ultraNumericPurgingDefaultR0.Value = _currentPurgingML;
                }
            }
        }
        #endregion
    }
}
