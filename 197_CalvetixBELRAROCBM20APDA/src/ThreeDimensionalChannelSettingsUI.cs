/*
 * Edits a procedure's three-dimensional acquisition settings (on/off check box, minimum and
 * maximum wavelength, step) and shows the resulting data rate. UpdateUI loads a MethodUIProcedure,
 * keeps it in _procedureRef and fills the controls; the event handlers then write single edited
 * values back into that same object and refresh the data-rate label. ValidateData checks both
 * wavelengths and their order, and reports each error through AddErrorInformation. GetData copies
 * all inputs into a procedure, but only when validation passes.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CommonUI;
using Calvetix.BELRARO.CBM20A.PDA.Properties;

namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// 三次元取り込み設定UI
    /// </summary>
    public partial class ThreeDimensionalChannelSettingsUI : MethodUIChildControlBaseUI
    {
        #region フィールド
        /// <summary>
        /// プロシージャーの参照
        /// 表示のために保持する
        /// </summary>
        private MethodUIProcedure _procedureRef;
        #endregion

        #region コンストラクタ生成等
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ThreeDimensionalChannelSettingsUI()
        {
            // The designer already sets the check box to checked, and CreateStepCombo must run
            // after InitializeComponent so the combo exists.
            InitializeComponent();

            this._ultraCheck3DAcqisition.Checked = true;

            this.CreateStepCombo();

            // With no procedure loaded yet, the label shows the rate formatted with 0.
            this._ultraLabelDataRate.Text = string.Format(Properties.Resources.MethodUI_DataRate, 0);
        }
        #endregion

        #region ユーザ定義メソッド
        #region UI更新

        /// <summary>
        /// MethodUIProcedureより、UIを更新する。
        /// </summary>
        /// <param name="procedure">プロシージャ</param>
        public void UpdateUI(MethodUIProcedure procedure)
        {
            // Stored before the controls are set, so change handlers raised by the assignments
            // below write into this procedure rather than a previous or null one.
            this._procedureRef = procedure;

            // チェックを入れる
            this._ultraCheck3DAcqisition.Checked = procedure.DataAcuisition3D;

            // 波長最小
            this._ultraNumericWavelengthMin.Value = (int)procedure.WavelengthMin;

            // 波長最大
            this._ultraNumericWavelengthMax.Value = (int)procedure.WavelengthMax;

            
            // The combo items hold MethodData.EnumStepType values, so the procedure's step selects
            // its matching item.
            this._ultraComboStep.Value = procedure.Step;

            // データレートを表示する
            this.NotifyChangedSamplingRate();
        }

        /// <summary>
        /// ステップのコンボボックスを作る
        /// </summary>
        private void CreateStepCombo()
        {
            // Each item's value is the enum member itself, with GetStepText as its display text;
            // the casts in GetData and UpdateDataRate rely on this.
            this._ultraComboStep.Items.Clear();

            foreach (MethodData.EnumStepType s in Enum.GetValues(typeof(MethodData.EnumStepType)))
            {
                this._ultraComboStep.Items.Add(s, MethodUIProcedure.GetStepText(s));
            }

            // Selects the first value that Enum.GetValues returns, so the combo always has a
            // selection before any procedure is loaded.
            this._ultraComboStep.SelectedIndex = 0;
        }
        #endregion

		/// <summary>
		/// Read-OnlyモードをTRUEまたはFALSEに設定する
		/// </summary>
		/// <param name="isReadOnly">読み取り専用にする場合、True。</param>
		public override void SetReadOnlyMode(bool isReadOnly)
		{
            base.SetReadOnlyMode(isReadOnly);

            this._ultraNumericWavelengthMin.ReadOnly = isReadOnly;
            this._ultraNumericWavelengthMax.ReadOnly = isReadOnly;
            // The check box is not made read-only here; a toggle is undone in
            // _ultraCheck3DAcqisition_ValidateCheckState while _isReadOnly is set.
            this._ultraComboStep.ReadOnly = isReadOnly;            
		}

		#region プロシージャ取得

        /// <summary>
        /// 入力された内容を、保持しているプロシージャに設定する。
        /// </summary>
        /// <param name="procedure">プロシージャ。</param>
        internal void GetData(ref MethodUIProcedure procedure)
        {
            if (!this.ValidateData())
            {
                
                // On a validation failure the procedure is left entirely unchanged, never partly
                // written.
                return;
            }

            // データ取込
            procedure.DataAcuisition3D = this._ultraCheck3DAcqisition.Checked;

            // 波長最小
            if (this._ultraNumericWavelengthMin.Value is int)
            {
                // An editor whose Value is not a boxed int, for example when empty, leaves the
                // procedure's previous minimum in place.
                procedure.WavelengthMin = (int)this._ultraNumericWavelengthMin.Value;
            }

            // 波長最大
            if (this._ultraNumericWavelengthMax.Value is int)
            {
                procedure.WavelengthMax = (int)this._ultraNumericWavelengthMax.Value;
            }
            
            procedure.Step = (MethodData.EnumStepType)this._ultraComboStep.Value;
        }
        #endregion

		#region 入力内容チェック
		/// <summary>
		/// エラー入力チェックを行う
		/// </summary>
		/// <returns>含まれていない場合、True。</returns>
		internal bool ValidateData()
		{
            // When acquisition is off, the wavelengths are not checked, and their old error texts
            // are cleared by reporting an empty message.
            if (!this._ultraCheck3DAcqisition.Checked)
            {
                // 三次元取り込みがCheckedではない場合、入力チェックしない
                this.AddErrorInformation(this._ultraNumericWavelengthMin, "");
                this.AddErrorInformation(this._ultraNumericWavelengthMax, "");

                return true;
            }

            bool result = true;
            // Both editors are checked even when the first fails, so each one gets its own error
            // text.
            if (!this.ValidateWavelength(this._ultraNumericWavelengthMin))
            {
                result = false;
            }

            if (!this.ValidateWavelength(this._ultraNumericWavelengthMax))
            {
                result = false;
            }

            if (!result)
            {
                // The range check casts both values to int, so it runs only after both values have
                // passed the single-value check.
                return false;
            }
            
            // 範囲確認
            if (!this.ValidateWavelengthRange())
            {
                result = false;
            }


			return result;
		}

        /// <summary>
        /// 波長のチェック
        /// </summary>
        /// <param name="ultraNumericEditor">数値エディタ</param>
        /// <returns>OKならばtrue。</returns>
        private bool ValidateWavelength(CalvetixNumericEditor ultraNumericEditor)
        {
            bool result = true;
            int min = 190; // 固定
            // These bounds are narrower than the editor's own MaxValue of 900, so a value such as
            // 800 can be typed but is reported here.
            int max = 700; // 固定

            result = ultraNumericEditor.ValidateValue(min, max);
            // The error text is reported on success as well, so an empty text clears an earlier
            // error for this editor.
            this.AddErrorInformation(ultraNumericEditor, ultraNumericEditor.ErrorText);

            return result;
        }

        /// <summary>
        /// 波長範囲のチェック
        /// </summary>
        /// <returns>OKならばtrue。</returns>
        private bool ValidateWavelengthRange()
        {
            bool result = true;

            try
            {
                int min = (int)this._ultraNumericWavelengthMin.Value;
                int max = (int)this._ultraNumericWavelengthMax.Value;
                string errorText = "";

                // Both editors get the same range message, so a reversed pair marks both fields.
                result = MethodUIProcedure.ValidateValueRangeMinMaxReverse(min, max, out errorText);        
                this.AddErrorInformation(this._ultraNumericWavelengthMin, errorText);
                this.AddErrorInformation(this._ultraNumericWavelengthMax, errorText);

            }
            catch (Exception)
            {
                // A Value that cannot be unboxed to int fails the check here, and the error texts
                // are left as they were.
                result = false;
            }

            return result;
        }

		/// <summary>
		/// エラーメッセージを追加する
		/// </summary>
		/// <param name="sender">エラーのあるコントロール</param>
		/// <param name="errorText">エラーメッセージ</param>
		private void AddErrorInformation(CalvetixNumericEditor sender, string errorText)
		{
            sender.ErrorText = errorText;

			// エラーメッセージをコントロールのエラーとして保存
            AddErrorInformationEventArgs aeiea = new AddErrorInformationEventArgs(this);			
            aeiea.Message = errorText;
            // The ID adds the editor's tab index to this control's own; for example 2 inside a
            // control with TabIndex 10 gives 12.
            aeiea.SenderID = sender.TabIndex + this.TabIndex;

            this.FireAddErrorEvent(sender, aeiea);
		}
		#endregion

        #region イベント メソッド
        /// <summary>
        /// チェックボックス　チェックされるときに起きる
        /// </summary>
        /// <param name="sender">センダー。</param>
        /// <param name="e">イベントデータ。</param>
        private void _ultraCheck3DAcqisition_ValidateCheckState(object sender, Infragistics.Win.ValidateCheckStateEventArgs e)
        {
            if (this._isReadOnly)
            {
                // Setting the new state to the current one cancels the toggle, so a read-only
                // check box keeps its state.
                e.NewCheckState = this._ultraCheck3DAcqisition.CheckState;
            }
        }

        /// <summary>
        /// チェックボックス　変更されたときに起きる
        /// </summary>
        /// <param name="sender">センダー。</param>
        /// <param name="e">イベントデータ。</param>
        private void _ultraCheck3DAcqisition_CheckedChanged(object sender, EventArgs e)
        {
            // Turning acquisition off disables the wavelength and step inputs, and ValidateData
            // then passes and clears their errors.
            this._ultraNumericWavelengthMin.Enabled = this._ultraCheck3DAcqisition.Checked;
            this._ultraNumericWavelengthMax.Enabled = this._ultraCheck3DAcqisition.Checked;
            this._ultraComboStep.Enabled = this._ultraCheck3DAcqisition.Checked;
                
            bool result = this.ValidateData();
            if (result)
            {
                // The sender is the check box, so only DataAcuisition3D is written before the rate
                // is refreshed.
                this.UpdateDataRate(sender);
            }
            else
            {
                // Even with invalid wavelengths the on/off flag is still stored, but the data-rate
                // label is not refreshed.
                this._procedureRef.DataAcuisition3D = this._ultraCheck3DAcqisition.Checked;
            }

            // 変更フラグを立てる
            this.FireDirtyEvent();
        }

        /// <summary>
        /// 数値エディット　Leaveで起こる
        /// </summary>
        /// <param name="sender">センダー。</param>
        /// <param name="e">イベントデータ。</param>
        private void ultraNumeric_Leave(object sender, EventArgs e)
        {
            bool result = this.ValidateData();
            
    
            if (result)
            {
                // The numeric editors write into the procedure only here, on leaving the field
                // with valid input; their ValueChanged only raises the dirty flag.
                this.UpdateDataRate(sender);
            }
        }

        /// <summary>
        /// データレートの表示を変更する
        /// </summary>
        /// <param name="sender">センダー。</param>
        private void UpdateDataRate(object sender)
        {
            if (this._procedureRef == null)
            {
                this._ultraLabelDataRate.Text = string.Format(Properties.Resources.MethodUI_DataRate, 0);
                return;
            }

            // Only the field of the control that raised the change is written back; the other
            // values stay as the procedure holds them.
            if (sender == this._ultraNumericWavelengthMin)
            {
                int min = (int)this._ultraNumericWavelengthMin.Value;
                this._procedureRef.WavelengthMin = min;
            }

            if (sender == this._ultraNumericWavelengthMax)
            {
                int max = (int)this._ultraNumericWavelengthMax.Value;
                this._procedureRef.WavelengthMax = max;
            }

            if (sender == this._ultraComboStep)
            {
                MethodData.EnumStepType step = (MethodData.EnumStepType)this._ultraComboStep.Value;
                this._procedureRef.Step = step;
            }

            if (sender == this._ultraCheck3DAcqisition)
            {
                this._procedureRef.DataAcuisition3D = this._ultraCheck3DAcqisition.Checked;
            }

            // The label then shows the procedure's DataRateText, which reflects the value just
            // stored.
            this.NotifyChangedSamplingRate();
        }

        /// <summary>
        /// 数値エディット 値が変わる
        /// </summary>
        /// <param name="sender">センダー。</param>
        /// <param name="e">イベントデータ。</param>
        private void _ultraNumeric_ValueChanged(object sender, EventArgs e)
        {
            // Step changes are written to the procedure at once, without validation, because the
            // combo only offers enum values.
            if (sender == this._ultraComboStep)
            {
                this.UpdateDataRate(this._ultraComboStep);
            }

            // 変更フラグを立てる
            this.FireDirtyEvent();
        }
		#endregion

        /// <summary>
        /// データレートの更新
        /// </summary>
        internal void NotifyChangedSamplingRate()
        {
            if (this._procedureRef == null)
            {
                this._ultraLabelDataRate.Text = string.Format(Properties.Resources.MethodUI_DataRate, 0);
                return;
            }

            // Without a procedure the label shows a rate of 0; otherwise the text comes from the
            // procedure itself.
            this._ultraLabelDataRate.Text = this._procedureRef.DataRateText;
        }
        #endregion
    }
}
