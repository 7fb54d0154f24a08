/*
 * A Windows Forms control that edits the total delivered volume of a SystemCheckData. SetData
 * binds a data object and shows its volume. UpdateValue parses the editor text back into that
 * object and records whether it changed. ValidateData and Numeric_Leave check the entered volume
 * against the data's range and show any message through the error provider. The control keeps the
 * caller's object rather than a copy, so UpdateValue changes it directly and GetData returns that
 * same object. SetData must run before InitializeData, UpdateValue, ValidateData or leaving the
 * editor, because each of these reads _data.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;

namespace Calvetix.LCDriver.CBM20A.Pump
{
    /// <summary>
    /// システムチェックのUIを制御するクラスです。
    /// </summary>
    public partial class SystemCheckUI : CBM20A.CommonUI.SystemCheckBaseUI
    {
        #region フィールド

        /// <summary>
        /// Set only by SetData; null until then.
        /// </summary>
        private SystemCheckData _data;
        /// <summary>
        /// Set by ValueChanged and by UpdateValue when the parsed volume differs from the stored
        /// one; read by IsDirty.
        /// </summary>
        private bool _isDirty;

        #endregion


        #region コンストラクタ

        /// <summary>
        /// <see cref="SystemCheckUI"/> クラスの新しいインスタンスを初期化します。
        /// </summary>
        public SystemCheckUI()
        {
            InitializeComponent();
            this._helpID = CommonUI.UIHelpProcedure.EnumHelpID.UC_Config_Modules_Pump_SystemCheck;
        }

        #endregion


        #region メソッド

        #region IF

        /// <summary>
        /// データをセットします
        /// </summary>
        public void SetData(SystemCheckData data)
        {
            this._data = data;

            // Assigning Text can raise ValueChanged, which sets the flag. That is why the flag is
            // reset after this line and not before it.
            this._ultraNumericVolume.Text = data.TotalDeliveredVolume.ToString();
            this._isDirty = false;

            ValidateData();
        }

        /// <summary>
        /// データを取得します.
        /// </summary>
        public void GetData(out SystemCheckData data)
        {
            data = this._data;
        }

        #endregion

        //合計送液量を取得します
        private bool GetVolome(out int volume)
        {
            // Parses the displayed text, not Value. Empty or non-numeric text returns false, with
            // volume 0.
            return int.TryParse(this._ultraNumericVolume.Text, out volume);
        }

        /// <summary>
        /// 機種名を設定します。
        /// </summary>
        /// <param name="systemType">機種名</param>
        public void SetSystemType(string systemType)
        {
            _systemType = systemType;
        }

        /// <summary>
        /// 容量値を初期化します。
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();
            // The default comes from a new instance's INIT slot. Setting Value raises ValueChanged
            // and marks the control dirty, but _data keeps its old volume until UpdateValue runs.
            _ultraNumericVolume.Value = _data.GetInitializeData().TotalDeliveredVolume;
            ValidateData();
        }

        /// <summary>
        /// 各パラメータを更新します。
        /// </summary>
        public override void UpdateValue()
        {
            base.UpdateValue();

            int volume = 0;
            // When the text does not parse, _data is left unchanged.
            if (GetVolome(out volume))
            {
                // For example, a stored 50 with text "60" sets the flag and stores 60, while text
                // "50" stores 50 and leaves the flag as it was.
                if (_data.TotalDeliveredVolume != volume)
                {
                    this._isDirty = true;
                }

                _data.TotalDeliveredVolume = volume;
            }
        }

        /// <summary>
        /// データが変更したかを取得します。
        /// </summary>
        /// <returns>データの変更があったかどうか。</returns>
        internal bool IsDirty()
        {
            return this._isDirty;
        }

        /// <summary>
        /// データの妥当性を確認します。
        /// </summary>
        /// <returns>データの妥当性</returns>
        public override bool ValidateData()
        {
            bool isSuccess;
            isSuccess = base.ValidateData();

            int volume = 0;
            // When parsing fails, this returns false without touching the error provider, so any
            // earlier message stays shown.
            isSuccess = GetVolome(out volume);
            if (isSuccess)
            {
                string errorMessage = "";
                isSuccess = this._data.ValidateData(volume, out errorMessage);

                // An empty message clears the error icon on the editor.
                SetErrorProvider(this._ultraNumericVolume, errorMessage);
            }

            return isSuccess;
        }

        /// <summary>
        /// 読み込み専用モードの設定
        /// </summary>
        /// <param name="isReadOnly">読み込み専用に設定する場合はパラメータ</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            this._ultraNumericVolume.ReadOnly = isReadOnly;
        }

        /// <summary>
        /// UltraNumericの値が範囲内かを調べます
        /// </summary>
        private bool ValidateNumeric(UltraNumericEditor ultraNumericEditor, int min, int max, int step)
        {
            int value = (int)ultraNumericEditor.Value;
            bool isSuccess = true;

            if (min <= value && value <= max)
            {
                this.SetErrorProvider(ultraNumericEditor, string.Empty);
                isSuccess = true;
            }
            else
            {
                this.SetErrorProvider(ultraNumericEditor,
                                        string.Format(Calvetix.LCDriver.CBM20A.Pump.Properties.Resources.ErrorMessage_InvalidRange,
                                                                                        min, max, Math.Pow(10, -1 * step)));
                isSuccess = false;
            }

            return isSuccess;

        }

        /// <summary>
        /// エラープロバイダにエラーセットします。
        /// </summary>
        private void SetErrorProvider(Control sender, string message)
        {
            // One error provider serves whatever control is passed in.
            _errorProviderVolume.SetError(sender, message);
        }

        #endregion


        #region イベントハンドラ

        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Any change sets the flag; SetData clears it after loading.
            this._isDirty = true;
        }

        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Only the volume editor is checked; this handler can be attached to other controls.
            if (sender == this._ultraNumericVolume)
            {
                try
                {
                    // Unboxing throws InvalidCastException when Value holds something other than
                    // an int. The catch below ignores that case.
                    int volume = (int)_ultraNumericVolume.Value;

                    string errorMessage = "";
                    // Only the message is used here; the pass/fail result is not returned
                    // anywhere.
                    this._data.ValidateData(volume, out errorMessage);

                    SetErrorProvider(this._ultraNumericVolume, errorMessage);
                }
                catch (InvalidCastException)
                {
                    // 値に変換できない文字列が入力された時はエラーとしない
                }
            }
        }

        #endregion
    }
}
