/*
 * Edits a detector method's 3D acquisition settings (an on/off check box, a minimum and maximum
 * wavelength and a step choice) and keeps a shared MethodUIProcedure and a data-rate label in step
 * with them. SetConfiguration or UpdateUI must hand in the procedure first, since validation reads
 * its Model and the rate text comes from it. UpdateUI copies procedure values into the controls
 * under the _isUpdating flag. User edits flow the other way: they are validated, then
 * UpdateDataRate writes the controls into the procedure and refreshes the label. Every validation
 * result is published to the base class's error event through AddErrorInformation.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using Infragistics.Win;
using Infragistics.Win.UltraWinEditors;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.PDA.Properties;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;

namespace Calvetix.LCDriver.CBM20A.PDA
{
    /// <summary>
    /// 3次元測定条件設定コントロール
    /// </summary>
    public partial class ThreeDimensionalChannelSettingsUI : MethodUIChildControlBaseUI
    {
        /// <summary>
        /// Builds the controls with no procedure attached, so the step list is filled for a null
        /// procedure with its first entry selected, and the label shows a zero rate until a
        /// procedure is supplied.
        /// </summary>
        public ThreeDimensionalChannelSettingsUI()
        {
            this.InitializeComponent();
            this._ultraCheck3DAcqisition.Checked = true;

            //ファイル出力サンプリング周波数のコンボボックスを作成します。
            this.CreateStepCombo();
            this._ultraLabelDataRate.Text = string.Format(Properties.Resources.MethodUI_DataRate, 0);
        }

        #region フィールド
        /// <summary>
        /// プロシージャーの参照
        /// </summary>
        private MethodUIProcedure _procedureRef;

        /// <summary>
        /// True only while UpdateUI pushes procedure values into the controls; UpdateDataRate
        /// returns early while it is set, so change events raised by those assignments do not write
        /// half-loaded control values back into the procedure.
        /// </summary>
        private bool _isUpdating;
        #endregion

        #region Publicメソッド
        /// <summary>
        /// 設定情報をコントロールにセットする。
        /// </summary>
        /// <param name="procedure">プロシージャー</param>
        public void SetConfiguration(MethodUIProcedure procedure)
        {
            // Stored before the combo is rebuilt so the supported steps and the preselected step
            // come from this procedure rather than from the null default.
            this._procedureRef = procedure;

            //ファイル出力サンプリング周波数のコンボボックスを作成します。
            this.CreateStepCombo();

        }

        /// <summary>
        /// 前回の値を反映させる
        /// </summary>
        /// <param name="procedure">プロシージャー</param>
        public void UpdateUI(MethodUIProcedure procedure)
        {
            // Assigned first because setting Checked below can raise CheckedChanged, whose
            // validation reads _procedureRef.Model.
            this._procedureRef = procedure;

            this._isUpdating = true;
            try
            {
                this._ultraCheck3DAcqisition.Checked = procedure.DataAcuisition3D;
                this._ultraNumericWavelengthMin.Value = (int)procedure.WavelengthMin;
                this._ultraNumericWavelengthMax.Value = (int)procedure.WavelengthMax;
                this._ultraComboStep.Value = procedure.Step;
            }
            finally
            {
                // Reset in finally so an exception while loading cannot leave UpdateDataRate
                // disabled.
                this._isUpdating = false;
            }

            // The label is refreshed once here, after all four values are in place, because the
            // change handlers were suppressed during loading.
            this.NotifyChangedSamplingRate();
        }

        /// <summary>
        /// ステップコンボボックスを作成する。
        /// </summary>
        private void CreateStepCombo()
        {
            // Cleared first so repeated calls, from the constructor and from SetConfiguration, do
            // not stack duplicate entries.
            this._ultraComboStep.Items.Clear();

            foreach (MethodData.EnumStepType item in MethodUIProcedure.GetSupportedStep(this._procedureRef))
            {
                this._ultraComboStep.Items.Add(item, MethodUIProcedure.GetStepText(item));
            }

            // With a procedure the combo shows its saved step; with none, the first supported step
            // is selected, which requires the list to hold at least one entry.
            if (this._procedureRef != null)
            {
                this._ultraComboStep.Value = this._procedureRef.Step;
            }
            else
            {
                this._ultraComboStep.SelectedIndex = 0;
            }
        }
        #endregion

        #region MethodUIChildControlBaseUIのオーバーライド

        /// <summary>
        /// 参照専用モードか指定する。
        /// </summary>
        /// <param name="isReadOnly">参照専用モードを表すフラグ</param>
        public override void SetReadOnlyMode(bool isReadOnly)
        {
            // Only the editors and the combo get ReadOnly here; the check box is held in place
            // instead by _ultraCheck3DAcqisition_ValidateCheckState, which consults the base's
            // _isReadOnly flag.
            base.SetReadOnlyMode(isReadOnly);

            this._ultraNumericWavelengthMin.ReadOnly = isReadOnly;
            this._ultraNumericWavelengthMax.ReadOnly = isReadOnly;
            this._ultraComboStep.ReadOnly = isReadOnly;
        }
        #endregion

        #region 3次元測定条件設定コントロール用パブリック関数

        /// <summary>
        /// データ取得処理
        /// <para>Procedureにデータ取得し、データを更新する。</para>
        /// </summary>
        /// <param name="procedure">プロシージャー</param>
        internal void GetData(ref MethodUIProcedure procedure)
        {
            // When validation fails the procedure is left untouched, so callers keep their
            // previous values rather than a partial update.
            if (!this.ValidateData())
            {
                return;
            }

            procedure.DataAcuisition3D = this._ultraCheck3DAcqisition.Checked;
            // A wavelength is copied only when its editor holds an int; otherwise the procedure
            // keeps its existing value.
            if (this._ultraNumericWavelengthMin.Value is int)
            {
                procedure.WavelengthMin = (int)this._ultraNumericWavelengthMin.Value;
            }
            if (this._ultraNumericWavelengthMax.Value is int)
            {
                procedure.WavelengthMax = (int)this._ultraNumericWavelengthMax.Value;
            }
            procedure.Step = (MethodData.EnumStepType)this._ultraComboStep.Value;
        }

        /// <summary>
        /// 入力値検証
        /// </summary>
        internal bool ValidateData()
        {
            // With acquisition off the wavelengths are not checked at all, and any error on both
            // editors is cleared by publishing an empty message.
            if (!this._ultraCheck3DAcqisition.Checked)
            {
                this.AddErrorInformation(this._ultraNumericWavelengthMin, "");
                this.AddErrorInformation(this._ultraNumericWavelengthMax, "");
                return true;
            }

            bool result = true;

            // Both editors are validated without stopping at the first failure, so each gets its
            // own error text in the same pass.
            if (!this.ValidateWavelength(this._ultraNumericWavelengthMin))
            {
                result = false;
            }
            if (!this.ValidateWavelength(this._ultraNumericWavelengthMax))
            {
                result = false;
            }

            // The min/max comparison runs only when both values pass their individual limits.
            if (!result)
            {
                return false;
            }

            if (!this.ValidateWavelengthRange())
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 波長の入力値検証
        /// </summary>
        /// <param name="ultraNumericEditor">エディタ</param>
        /// <returns>エラーが存在しなかったらtrue</returns>
        private bool ValidateWavelength(CalvetixNumericEditor ultraNumericEditor)
        {
            int min = 0;
            int max = 0;
            // Requires a non-null procedure, so SetConfiguration or UpdateUI must run before any
            // validation.
            var pdaType = this._procedureRef.Model;

            // The valid wavelength limits depend on the detector model. Any model not listed uses
            // the BELRARO limits.
            switch (pdaType)
            {
                case EnumPDAType.SPDM30A:
                    min = MethodData.MinWavelength_BELRARO;
                    max = MethodData.MaxWavelength_BELRARO;
                    break;
                case EnumPDAType.SPDM20A:
                    min = MethodData.MinWavelength_M20A;
                    max = MethodData.MaxWavelength_M20A;
                    break;
                default:
                    min = MethodData.MinWavelength_BELRARO;
                    max = MethodData.MaxWavelength_BELRARO;
                    break;
            }

            // Whatever ErrorText the editor holds after ValidateValue is republished, whether the
            // check passed or failed.
            var result = ultraNumericEditor.ValidateValue(min, max);
            this.AddErrorInformation(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return result;
        }

        /// <summary>
        /// 波長の範囲の入力値検証
        /// </summary>
        /// <returns>エラーが存在しなかったらtrue</returns>
        private bool ValidateWavelengthRange()
        {
            bool result = true;

            try
            {
                // 波長の範囲
                int min = (int)this._ultraNumericWavelengthMin.Value;
                // The casts throw if either editor holds a non-int value; the catch turns that
                // into a failed range check and leaves the editors' error text as it was.
                int max = (int)this._ultraNumericWavelengthMax.Value;
                string msg = "";
                // One message from the shared range check is applied to both editors, since a
                // min/max conflict involves both fields.
                result = MethodUIProcedure.ValidateValueRangeMinMaxReverse(min, max, out msg);
                this.AddErrorInformation(this._ultraNumericWavelengthMin, msg);
                this.AddErrorInformation(this._ultraNumericWavelengthMax, msg);
            }
            catch (Exception)
            {
                result = false;
            }

            return result;
        }

        /// <summary>
        /// 入力値検証のエラーを通知する。
        /// </summary>
        /// <param name="sender">呼び出し元</param>
        /// <param name="errorText">エラーテキスト</param>
        private void AddErrorInformation(CalvetixNumericEditor sender, string errorText)
        {
            sender.ErrorText = errorText;

            //エラー通知
            AddErrorInformationEventArgs args = new AddErrorInformationEventArgs(this);
            args.Message = errorText;
            // The ID adds the editor's tab index to this control's, e.g. an editor at 3 inside a
            // control at 10 reports as 13; an empty errorText is sent the same way as a real one.
            args.SenderID = sender.TabIndex + this.TabIndex;
            this.FireAddErrorEvent(sender, args);
        }
        #endregion

        #region 入力チェックイベント

        /// <summary>
        /// 3D acquisitionチェックボックスの状態を可変にする。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheck3DAcqisition_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            // In read-only mode the requested new state is replaced with the current one, so
            // clicks cannot toggle the box even though it is not marked ReadOnly.
            if (this._isReadOnly)
            {
                e.NewCheckState = this._ultraCheck3DAcqisition.CheckState;
            }
        }

        /// <summary>
        /// チェックボックスチェックイベント
        /// チェック状態に応じて入力欄の有効・無効を切り替え、データレートを更新する。
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _ultraCheck3DAcqisition_CheckedChanged(object sender, EventArgs e)
        {
            this._ultraNumericWavelengthMin.Enabled = this._ultraCheck3DAcqisition.Checked;
            this._ultraNumericWavelengthMax.Enabled = this._ultraCheck3DAcqisition.Checked;
            this._ultraComboStep.Enabled = this._ultraCheck3DAcqisition.Checked;

            // When valid, all four settings go to the procedure and the label is refreshed; when
            // not, only the on/off flag is stored, so the toggle is still recorded while the
            // invalid wavelengths stay out of the procedure.
            if (this.ValidateData())
            {
                this.UpdateDataRate(sender);
            }
            else
            {
                this._procedureRef.DataAcuisition3D = this._ultraCheck3DAcqisition.Checked;
            }

            // The method is marked dirty whether or not validation passed.
            this.FireDirtyEvent();
        }

        /// <summary>
        /// フォーカス喪失時に入力値の検証を行う。
        /// </summary>
        /// <param name="sender">ObjectSender</param>
        /// <param name="e">EventArgs</param>
        private void ultraNumeric_Leave(object sender, EventArgs e)
        {
            // Wavelength edits reach the procedure here, on focus loss after a passing validation;
            // the editors' ValueChanged events only mark the method dirty.
            if (this.ValidateData())
            {
                this.UpdateDataRate(sender);
            }
        }

        /// <summary>
        /// データレートを更新する。
        /// </summary>
        /// <param name="sender"></param>
        private void UpdateDataRate(object sender)
        {
            if (this._isUpdating)
            {
                return;
            }

            // プロシージャがnull
            if (this._procedureRef == null)
            {
                this._ultraLabelDataRate.Text = string.Format(Properties.Resources.MethodUI_DataRate, 0);

                return;
            }

            // 波長の範囲をプロシージャに設定する
            if (this._ultraNumericWavelengthMin.Value is int)
            {
                var min = (int)this._ultraNumericWavelengthMin.Value;
                this._procedureRef.WavelengthMin = min;
            }

            if (this._ultraNumericWavelengthMax.Value is int)
            {
                var max = (int)this._ultraNumericWavelengthMax.Value;
                this._procedureRef.WavelengthMax = max;
            }
            
            // Unlike the wavelengths, the step is cast without a type check, so the combo must
            // hold a MethodData.EnumStepType value at this point.
            var step = (MethodData.EnumStepType)this._ultraComboStep.Value;
            this._procedureRef.Step = step;
            // Every value is written before the refresh because NotifyChangedSamplingRate reads
            // the rate text from the procedure.
            this._procedureRef.DataAcuisition3D = this._ultraCheck3DAcqisition.Checked;

            // ファイル出力サンプリング周波数(sec)、1チャンネルのファイルサイズ(KB)、データレート(KB)を計算する
            this.NotifyChangedSamplingRate();
        }

        /// <summary>
        /// 値の変更イベント。
        /// </summary>
        /// <param name="sender">オブジェクト</param>
        /// <param name="e">イベント</param>
        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            // A step change updates the procedure and label at once, without running ValidateData;
            // wavelength edits wait for ultraNumeric_Leave.
            if (sender == this._ultraComboStep)
            {
                this.UpdateDataRate(this._ultraComboStep);
            }

            this.FireDirtyEvent();
        }

        /// <summary>
        /// データレートの表示を変更する。
        /// </summary>
        internal void NotifyChangedSamplingRate()
        {
            // プロシージャがnull
            if (this._procedureRef == null)
            {
                this._ultraLabelDataRate.Text = string.Format(Properties.Resources.MethodUI_DataRate, 0);
            }
            else
            {
                // The label shows the rate for whatever values the procedure currently holds, not
                // for editor contents that have not yet been written into it.
                this._ultraLabelDataRate.Text = this._procedureRef.DataRateText;
            }
        }
        #endregion

    }
}
