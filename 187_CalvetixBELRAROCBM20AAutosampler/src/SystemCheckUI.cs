/*
 * Binds a SystemCheckData object to six numeric editors and checks their values. SetData stores
 * the object, copies its six values into the editors, shows or hides the two stator rows and
 * enables the rinse-pump editor by sampler type, then validates. UpdateValue is the only step that
 * writes the editors back into that same stored object, and GetData returns it, so call
 * UpdateValue before GetData to see the edits. ValidateNumeric asks the data object for the
 * matching check and shows the result on the error provider, for all editors at once or for one
 * editor when it loses focus; a value change only sets a dirty flag.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Autosampler
{
    /// <summary>
    /// システムチェック設定画面
    /// </summary>
    public partial class SystemCheckUI
        : SystemCheckBaseUI
    {
        #region ■メンバ変数
        /// <summary>
        /// システムチェック設定データ
        /// </summary>
        SystemCheckData _data;

        /// <summary>
        /// ダーティフラグ
        /// </summary>
        bool _isDirty = false;
        #endregion

        #region ■メソッド

        #region □コンストラクタ・デストラクタ

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public SystemCheckUI()
        {
            // The help ID is set after the designer controls exist; it is stored in the base class
            // field.
            InitializeComponent();

            // ヘルプIDの設定
            this._helpID = UIHelpProcedure.EnumHelpID.RC_Config_Modules_Autosampler_SystemCheck;
        }

        #endregion

        /// <summary>
        /// システムチェック設定データセット
        /// </summary>
        /// <param name="data"></param>
        internal void SetData(SystemCheckData data, EnumSamplerType type, bool isRinsePumpOption)
        {
            // The object is kept by reference, so UpdateValue later writes into the caller's own
            // instance. Every other member reads _data, so SetData must run before any of them.
            this._data = data;
            this._ultraNumericInjection.Value = this._data.Injection;
            this._ultraNumericHighPressureRotor.Value = this._data.HighPressureValveRotations;
            this._ultraNumericHighPressureStator.Value = this._data.HighPressureValveStatorUsed;
            this._ultraNumericLowPressureRotor.Value = this._data.LowPressureValveRotations;
            this._ultraNumericLowPressureStator.Value = this._data.LowPressureValveStatorUsed;
            this._ultraNumericRinsePumpTime.Value = this._data.RinsePumpOperatingTime;

            // Only Visible and Enabled change here; the editors keep their values whether their
            // rows are shown or hidden.
            switch (type)
            {
                // 260uL仕様はH/L共通パルストリプル
                case EnumSamplerType.SIL30AC:
                // SIL30AC and SIL30ACMP show both stator rows and always allow the rinse-pump
                // time.
                case EnumSamplerType.SIL30ACMP:
                    this._ultraPanelHighPressureStator.Visible = true;
                    this._ultraPanelLowPressureStator.Visible = true;
                    this._ultraNumericRinsePumpTime.Enabled = true;
                    break;
                case EnumSamplerType.SIL20A:
                case EnumSamplerType.SIL20AC:
                    this._ultraPanelHighPressureStator.Visible = false;
                    // Hiding these panels does not stop ValidateData from checking their editors,
                    // and UpdateValue still writes them back.
                    this._ultraPanelLowPressureStator.Visible = false;
                    // リンスポンプがあって初めて設定可能
                    this._ultraNumericRinsePumpTime.Enabled = isRinsePumpOption;
                    // For SIL20A and SIL20AC the rinse-pump time is editable only when the
                    // rinse-pump option is present.
                    break;
                case EnumSamplerType.Unknown:
                    // Unknown leaves visibility and enabled state as they were before this call.
                    break;
                default:
                    this._ultraPanelHighPressureStator.Visible = true;
                    this._ultraPanelLowPressureStator.Visible = true;
                    this._ultraNumericRinsePumpTime.Enabled = true;
                    break;
            }
            // Validating right after loading shows error icons for any stored value that fails its
            // check.
            this.ValidateData();
        }

        /// <summary>
        /// システムチェック設定データ取得
        /// </summary>
        /// <returns>システムチェック設定データ</returns>
        internal SystemCheckData GetData()
        {
            // Holds the editor values only after UpdateValue has run; otherwise it holds what
            // SetData loaded.
            return this._data;
        }

        /// <summary>
        /// ダーティかどうか
        /// </summary>
        /// <returns>ダーティフラグ</returns>
        internal bool IsDirty()
        {
            // Set by any editor value change; nothing in this class sets it back to false.
            return this._isDirty;
        }

        #region □定義メソッドのオーバーライド

        /// <summary>
        /// 初期値復帰
        /// </summary>
        public override void InitializeData()
        {
            base.InitializeData();

            // Only the editors receive the default values; _data stays unchanged until UpdateValue
            // copies them in.
            SystemCheckData initializeData = this._data.GetInitializeData();
            this._ultraNumericInjection.Value = initializeData.Injection;
            this._ultraNumericHighPressureRotor.Value = initializeData.HighPressureValveRotations;
            this._ultraNumericHighPressureStator.Value = initializeData.HighPressureValveStatorUsed;
            this._ultraNumericLowPressureRotor.Value = initializeData.LowPressureValveRotations;
            this._ultraNumericLowPressureStator.Value = initializeData.LowPressureValveStatorUsed;
            this._ultraNumericRinsePumpTime.Value = initializeData.RinsePumpOperatingTime;
            // Re-validating refreshes the error icons for the new values.
            this.ValidateData();
        }

        /// <summary>
        /// 値の更新
        /// </summary>
        public override void UpdateValue()
        {
            base.UpdateValue();

            // Copies all six editors, including hidden stator rows and a disabled rinse-pump
            // editor.
            this._data.Injection = (int)this._ultraNumericInjection.Value;
            this._data.HighPressureValveRotations = (int)this._ultraNumericHighPressureRotor.Value;
            this._data.HighPressureValveStatorUsed = (int)this._ultraNumericHighPressureStator.Value;
            this._data.LowPressureValveRotations = (int)this._ultraNumericLowPressureRotor.Value;
            this._data.LowPressureValveStatorUsed = (int)this._ultraNumericLowPressureStator.Value;
            this._data.RinsePumpOperatingTime = (int)this._ultraNumericRinsePumpTime.Value;
        }

        /// <summary>
        /// 表示内容の整合性チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        public override bool ValidateData()
        {
            // Each editor is checked without stopping at the first failure, so every invalid field
            // gets its own error icon.
            bool isNoError = true;

            if (!this.ValidateNumeric(this._ultraNumericInjection))
            {
                isNoError = false;
            }
            if (!this.ValidateNumeric(this._ultraNumericHighPressureRotor))
            {
                isNoError = false;
            }
            if (!this.ValidateNumeric(this._ultraNumericHighPressureStator))
            {
                isNoError = false;
            }
            if (!this.ValidateNumeric(this._ultraNumericLowPressureRotor))
            {
                isNoError = false;
            }
            if (!this.ValidateNumeric(this._ultraNumericLowPressureStator))
            {
                isNoError = false;
            }
            if (!this.ValidateNumeric(this._ultraNumericRinsePumpTime))
            {
                isNoError = false;
            }
            // True only when all six checks pass.
            return isNoError;
        }

        /// <summary>
        /// 読み取り専用のモードで表示
        /// </summary>
        /// <param name="isReadOnly">ReadOnlyならTrue</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);

            // Applies the same read-only state to all six editors after the base class has handled
            // its own controls.
            this._ultraNumericInjection.ReadOnly = isReadOnly;
            this._ultraNumericHighPressureRotor.ReadOnly = isReadOnly;
            this._ultraNumericHighPressureStator.ReadOnly = isReadOnly;
            this._ultraNumericLowPressureRotor.ReadOnly = isReadOnly;
            this._ultraNumericLowPressureStator.ReadOnly = isReadOnly;
            this._ultraNumericRinsePumpTime.ReadOnly = isReadOnly;
        }
        #endregion

        /// <summary>
        /// 表示内容の整合性チェック
        /// </summary>
        /// <param name="ultraNumericEditor"></param>
        /// <returns>エラーなしならTrue</returns>
        private bool ValidateNumeric(UltraNumericEditor ultraNumericEditor)
        {
            bool isNoError = true;
            // Stays empty when no branch matches, which clears the error icon for that editor.
            string errorMessage = "";
            if (ultraNumericEditor == this._ultraNumericInjection)
            {
                isNoError = this._data.ValideteInjection((int)this._ultraNumericInjection.Value, out errorMessage, 0);
            }
            else if (ultraNumericEditor == this._ultraNumericHighPressureRotor)
            {
                isNoError = this._data.ValideteHighPressureValveRotations((int)this._ultraNumericHighPressureRotor.Value, out errorMessage, 0);
            }
            else if (ultraNumericEditor == this._ultraNumericHighPressureStator)
            {
                isNoError = this._data.ValideteHighPressureValveStatorUsed((int)this._ultraNumericHighPressureStator.Value, out errorMessage, 0);
            }
            else if (ultraNumericEditor == this._ultraNumericLowPressureRotor)
            {
                isNoError = this._data.ValideteLowPressureValveRotations((int)this._ultraNumericLowPressureRotor.Value, out errorMessage, 0);
            }
            else if (ultraNumericEditor == this._ultraNumericLowPressureStator)
            {
                isNoError = this._data.ValideteLowPressureValveStatorUsed((int)this._ultraNumericLowPressureStator.Value, out errorMessage, 0);
            }
            else if (ultraNumericEditor == this._ultraNumericRinsePumpTime && this._ultraNumericRinsePumpTime.Enabled)
            {
                isNoError = this._data.ValideteRinsePumpOperatingTime((int)this._ultraNumericRinsePumpTime.Value, out errorMessage, 0);
            }
            // Called for every editor passed in, so a value that passes its check clears any
            // earlier error icon.
            this.SetErrorProvider(ultraNumericEditor, errorMessage);
            return isNoError;
        }

        /// <summary>
        /// エラーアイコンを表示
        /// </summary>
        /// <param name="sender">エラー表示を行うコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // An empty message removes the icon for that control.
            this._errorProvider.SetError(sender, message);
        }
        #endregion

        #region ■イベント

        /// <summary>
        /// 有効なコントロールの値が変化
        /// </summary>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // Any change counts, even one that sets the same value back again.
            this._isDirty = true;
        }

        /// <summary>
        /// 有効なコントロールからフォーカスが外れた
        /// </summary>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            // Shared by all six editors; the cast guards against a sender of another type.
            UltraNumericEditor ultraNumericEditor = sender as UltraNumericEditor;
            if (ultraNumericEditor != null)
            {
                // Validates only the editor that lost focus; the result is shown as an icon and
                // not returned.
                this.ValidateNumeric(ultraNumericEditor);
            }
        }
        #endregion
    }
}
