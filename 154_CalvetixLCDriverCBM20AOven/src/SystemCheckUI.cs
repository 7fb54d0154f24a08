/*
 * Holds the oven's system-check settings screen, where a rotation count is entered for each of the
 * left and right rotary valves. SetData stores the data object and both valve models, loads the
 * two editors, disables an editor whose model is None and flags out-of-range values, while
 * InitializeData rebuilds the data from per-model defaults using the models SetData stored.
 * Editing marks the screen dirty, leaving an editor re-flags its range, and ValidateData checks
 * the enabled editors before UpdateValue copies both editor values back into the data object that
 * GetData returns.
 */
using System;
using System.Resources;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.LCBase;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.Logger;
using Calvetix.LCDriver.CBM20A.Oven.Properties;
using static Calvetix.LCDriver.CBM20A.CommonUI.UIHelpProcedure;

namespace Calvetix.LCDriver.CBM20A.Oven
{
    /// <summary>システムチェックのUIを保持するクラス</summary>
    public partial class SystemCheckUI : SystemCheckBaseUI
    {
        #region 定数 
        #region 流路切替バルブ関連
        // 流路切替バルブ回転数の小数点以下桁数(0)
        private static readonly int DECIMAL_POINT_ROTARY_VALVE_ROTAIONS = 0;

        // 流路切替バルブ・流路切替バルブ回転数の下限、上限
        private static readonly int MIN_ROTARY_VALVE_ROTAIONS = 1;      // 下限、上限
        /// <summary>
        /// Both limits are inclusive and are shared by the on-screen range flag and the OK-time
        /// check, so those two always agree.
        /// </summary>
        private static readonly int MAX_ROTARY_VALVE_ROTAIONS = 999999; // 下限、上限

        // 流路切替バルブ・流路切替バルブ回転数の初期値
        private static readonly int DEFAULT_ROTARY_VALVE_ROTATIONS_FCV10 = 20000;    // FCV12AH/FCV14AHモデル既定値
        /// <summary>
        /// GetInitialValveRotation returns this default for the FCV32AH, FCV34AH and FCV36AH
        /// models.
        /// </summary>
        private static readonly int DEFAULT_ROTARY_VALVE_ROTATIONS_FCV30 = 10000;    // FCV32AH/FCV34AH/FCV36AHモデル既定値
        #endregion
        #endregion 定数

        #region メンバ変数
        /// <summary>システムチェックデータ</summary>
        private SystemCheckData _data;

        /// <summary>
        /// None disables the matching editor in SetData, and InitializeData also uses these models
        /// to pick each valve's default.
        /// </summary>
        private EnumOvenValveModel _valveL_Type;
        private EnumOvenValveModel _valveR_Type;

        /// <summary>データ変更フラグ</summary>
        private bool _isDirty;
        #endregion メンバ変数

        /// <summary>コンストラクタ</summary>
        public SystemCheckUI()
        {
            InitializeComponent();

            // ヘルプIDを取得
            _helpID = EnumHelpID.UC_Config_Modules_Oven_SystemCheck;
        }

        /// <summary>システムチェックデータをセットする。</summary>
        /// <param name="data">SystemCheckData</param>
        public void SetData(SystemCheckData data, EnumOvenValveModel valveL_Type, EnumOvenValveModel valveR_Type)
        {
            // Kept by reference: UpdateValue later writes into this same object, so the caller
            // sees edits through GetData.
            this._data = data;

            this._valveL_Type = valveL_Type;
            this._valveR_Type = valveR_Type;

            #region 流路切替バルブ
            // 流路切替バルブ・回転数
            _ultraNumericRotaryValveL.Value = _data.RotaryValveL_Rotations;
            _ultraNumericRotaryValveR.Value = _data.RotaryValveR_Rotations;
            // Reset after both values are assigned, so any ValueChanged raised by loading does not
            // leave the screen marked as changed.
            _isDirty = false;

            // A missing valve's editor is disabled; ValidateData skips it and ValidateNumeric
            // clears its error, but UpdateValue still copies its value back.
            if (_valveL_Type == EnumOvenValveModel.None)
            {
                _ultraNumericRotaryValveL.Enabled = false;
            }
            else
            {
                // 範囲外の場合は、赤枠を表示するが、値の修正はしないで入力された値をそのまま保存する。
                ValidateNumeric(_ultraNumericRotaryValveL, MIN_ROTARY_VALVE_ROTAIONS, MAX_ROTARY_VALVE_ROTAIONS, DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
            }
            if (_valveR_Type == EnumOvenValveModel.None)
            {
                _ultraNumericRotaryValveR.Enabled = false;
            }
            else
            {
                // 範囲外の場合は、赤枠を表示するが、値の修正はしないで入力された値をそのまま保存する。
                ValidateNumeric(_ultraNumericRotaryValveR, MIN_ROTARY_VALVE_ROTAIONS, MAX_ROTARY_VALVE_ROTAIONS, DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
            }
            #endregion
        }

        /// <summary>システムチェックデータを取得する。</summary>
        /// <returns></returns>
        public SystemCheckData GetData()
        {
            // Until UpdateValue runs this still holds the loaded values, not what is currently
            // shown in the editors.
            return _data;
        }

        /// <summary>データ変更フラグを取得する。</summary>
        /// <returns>データ変更フラグ</returns>
        public bool IsDirty()
        {
            // True once either editor raises ValueChanged after SetData, even if the value is
            // later typed back to the original.
            return _isDirty;
        }

        /// <summary>システム種別を保持する。</summary>
        /// <param name="systemType">システム種別</param>
        public void SetSystemType(string systemType)
        {
            // Stored in the inherited field; nothing in this class reads it back.
            _systemType = systemType;
        }

        #region オーバーライド

        /// <summary>初期値セット</summary>
        public override void InitializeData()
        {
            base.InitializeData();

            // Replaces _data with a new object, so after a reset GetData no longer returns the
            // object passed to SetData; the valve models come from the last SetData call.
            this._data = GetInitializeData(_valveL_Type, _valveR_Type);

            #region 流路切替バルブ
            //流路切替バルブ・回転数
            this._ultraNumericRotaryValveL.Value = _data.RotaryValveL_Rotations;
            this._ultraNumericRotaryValveR.Value = _data.RotaryValveR_Rotations;

            // 範囲外の場合は、赤枠を表示するが、値の修正はしないで入力された値をそのまま保存する。
            ValidateNumeric(_ultraNumericRotaryValveL, MIN_ROTARY_VALVE_ROTAIONS, MAX_ROTARY_VALVE_ROTAIONS, DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
            // Validation here ignores the valve model: a disabled editor passes and has its error
            // cleared by the Enabled check in ValidateNumeric. Unlike SetData, _isDirty is not
            // reset, so a reset that changes a value counts as an edit.
            ValidateNumeric(_ultraNumericRotaryValveR, MIN_ROTARY_VALVE_ROTAIONS, MAX_ROTARY_VALVE_ROTAIONS, DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
            #endregion
        }

        /// <summary>各コントロールの値を内部変数に反映させる。</summary>
        public override void UpdateValue()
        {
            base.UpdateValue();

            #region 流路切替バルブ
            // Both values are copied whether or not the editor is enabled, so a disabled valve
            // keeps whatever value SetData or InitializeData put there.
            _data.RotaryValveL_Rotations = (int)_ultraNumericRotaryValveL.Value;
            _data.RotaryValveR_Rotations = (int)_ultraNumericRotaryValveR.Value;
            #endregion
        }

        /// <summary>データをチェックし、OKが押された時の処理を行う。</summary>
        /// <returns></returns>
        public override bool ValidateData()
        {
            bool retVal = true;

            #region 流路切替バルブ
            // Only enabled editors are checked; read-only mode leaves Enabled unchanged, so
            // read-only values are still validated.
            if (_ultraNumericRotaryValveL.Enabled)
            {
                // With &&, once one valve fails the next check is skipped; for example, L = 0
                // fails, R is never evaluated, and false is returned.
                retVal = retVal && ValidateRotaryValveRotations((int)_ultraNumericRotaryValveL.Value);
            }
            if (_ultraNumericRotaryValveR.Enabled)
            {
                retVal = retVal && ValidateRotaryValveRotations((int)_ultraNumericRotaryValveR.Value);
            }
            #endregion

            // Returns only the result: this path sets no error icon, unlike ValidateNumeric.
            return retVal;
        }

        /// <summary>リードオンリー処理</summary>
        /// <param name="isReadOnly">リードオンリーモード</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            base.SetReadOnlyMode(isReadOnly);
            // ReadOnly stops typing but keeps Leave validation and the ValidateData checks active,
            // which Enabled = false would turn off.
            this._ultraNumericRotaryValveL.ReadOnly = isReadOnly;
            this._ultraNumericRotaryValveR.ReadOnly = isReadOnly;
        }
        #endregion オーバーライド

        #region 数値入力欄のチェック
        /// <summary>数値入力エリアの値をチェックする。</summary>
        /// <param name="ultraNumericEditor"></param>
        /// <param name="min">最小値</param>
        /// <param name="max">最大値</param>
        /// <param name="step">小数点以下桁数</param>
        /// <returns>チェック結果（範囲外の場合：false、範囲内の場合：true）</returns>
        private bool ValidateNumeric(Infragistics.Win.UltraWinEditors.UltraNumericEditor ultraNumericEditor, int min, int max, int step)
        {
            // A disabled editor always passes and has any earlier error cleared, so a valve with
            // model None never shows a flag.
            if (!ultraNumericEditor.Enabled)
            {
                SetErrorProvider(ultraNumericEditor, string.Empty);
                return true;
            }
            int value = (int)ultraNumericEditor.Value;
            bool retVal;

            // Inclusive range check: with 1..999999, both 1 and 999999 pass and 0 fails.
            if (value >= min && value <= max)
            {
                // OK
                SetErrorProvider(ultraNumericEditor, string.Empty);
                retVal = true;
            }
            else
            {
                // NG
                // エラー表示のみ、値に関する処理は一切しない。
                SetErrorProvider(ultraNumericEditor, string.Format(Properties.Resources.ErrorMessage_InvalidRange, min, max, Math.Pow(10, step * (-1))));
                // The third format argument is the input step, 10 to the power of minus the
                // decimal-place count; for 0 places this gives 1. The value itself is left
                // unchanged, so an out-of-range entry can still be saved.
                retVal = false;
            }

            return retVal;
        }

        /// <summary>エラープロバイダーに値をセットする。</summary>
        /// <param name="sender">エラーをセットするコントロール</param>
        /// <param name="message">エラーメッセージ</param>
        private void SetErrorProvider(Control sender, string message)
        {
            // An empty message removes the error icon from the control; any other text shows the
            // icon with that text.
            _errorProvider.SetError(sender, message);
        }

        /// <summary>数値入力エリアの値が変更された。</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_ValueChanged(object sender, EventArgs e)
        {
            // SetData clears _isDirty after loading; any later value change sets it to true.
            _isDirty = true;
        }

        /// <summary>数値入力エリアからフォーカスが外れた。</summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Numeric_Leave(object sender, EventArgs e)
        {
            #region 流路切替バルブ
            // 流路切替バルブ・回転数
            if (sender == _ultraNumericRotaryValveL)
            {
                // 範囲外の場合は、赤枠を表示するが、値の修正はしないで入力された値をそのまま保存する。
                ValidateNumeric(_ultraNumericRotaryValveL, MIN_ROTARY_VALVE_ROTAIONS, MAX_ROTARY_VALVE_ROTAIONS, DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
            }
            else if (sender == _ultraNumericRotaryValveR)
            {
                // 範囲外の場合は、赤枠を表示するが、値の修正はしないで入力された値をそのまま保存する。
                ValidateNumeric(_ultraNumericRotaryValveR, MIN_ROTARY_VALVE_ROTAIONS, MAX_ROTARY_VALVE_ROTAIONS, DECIMAL_POINT_ROTARY_VALVE_ROTAIONS);
            }
            #endregion
        }
        #endregion 数値入力欄のチェック

        #region データのチェック
        /// <summary>初期値セットを取得する。</summary>
        /// <param name="valveLType">流路切替バルブL の種類</param>
        /// <param name="valveRType">流路切替バルブR の種類</param>
        /// <returns>システムチェックデータ</returns>
        private SystemCheckData GetInitializeData(EnumOvenValveModel valveLType, EnumOvenValveModel valveRType)
        {
            // Each side gets its default separately, so mixed models, for example FCV12AH on the
            // left and FCV32AH on the right, give 20000 and 10000.
            SystemCheckData initialData = new SystemCheckData()
            {
                RotaryValveL_Rotations = GetInitialValveRotation(valveLType),
                RotaryValveR_Rotations = GetInitialValveRotation(valveRType)
            };

            return initialData;
        }

        /// <summary>流路切替バルブの種類に応じた初期値セットを返す</summary>
        /// <param name="valveType">流路切替バルブの種類</param>
        /// <returns>システムチェックデータ</returns>
        public static int GetInitialValveRotation(EnumOvenValveModel valveType)
        {
            // Public and static, so the per-model default can be read without a screen instance.
            switch (valveType)
            {
                case EnumOvenValveModel.FCV12AH:
                case EnumOvenValveModel.FCV14AH:
                    // FCV12AH and FCV14AH both start at 20000 rotations.
                    return DEFAULT_ROTARY_VALVE_ROTATIONS_FCV10;

                case EnumOvenValveModel.FCV32AH:
                case EnumOvenValveModel.FCV34AH:
                case EnumOvenValveModel.FCV36AH:
                    // FCV32AH, FCV34AH and FCV36AH all start at 10000 rotations.
                    return DEFAULT_ROTARY_VALVE_ROTATIONS_FCV30;

                case EnumOvenValveModel.None:
                default:
                    // None and any unlisted model fall back to the FCV12AH/FCV14AH default of 20000. This
                    // lies inside 1..999999, so a disabled field for a missing valve still holds
                    // an in-range value.
                    return DEFAULT_ROTARY_VALVE_ROTATIONS_FCV10;
            }
        }

        #region 流路切替バルブ
        /// <summary>流路切替バルブ・回転数値をチェックする。</summary>
        /// <param name="value">流路切替バルブ・回転数値</param>
        /// <returns>チェック結果（範囲外の場合：false、範囲内の場合：true）</returns>
        private bool ValidateRotaryValveRotations(int value)
        {
            // Same inclusive 1..999999 limits that ValidateNumeric uses, but this check sets no
            // error icon and has no Enabled test; ValidateData does the Enabled check before
            // calling it.
            return (value >= MIN_ROTARY_VALVE_ROTAIONS && value <= MAX_ROTARY_VALVE_ROTAIONS);
        }
        #endregion
        #endregion データのチェック
    }
}
