/*
 * Shows one error's type, hexadecimal code, module and message text in a panel, and lets the user
 * clear or close it. Assigning ErrorList is what refreshes the labels and HasError. That
 * assignment also reads ClearErrorAction to set the Clear button, so the action must be assigned
 * before the error data for the button state to be right. The Clear button runs that action and
 * resets HasError. The Close button only raises CloseButtonClicked and leaves hiding the panel to
 * whoever handles the event.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;

namespace Calvetix.BELRARO.CBM20A.UnifiedStatus
{
    /// <summary>
    /// エラー詳細表示コントロールクラス
    /// </summary>
    public partial class ErrorDetailUI : UserControl
    {
        #region [Event(Public)]

        /// <summary>
        /// 閉じるボタン押下通知
        /// </summary>
        public event EventHandler CloseButtonClicked;

        #endregion

        #region [Property(Public)]

        /// <summary>
        /// エラーが起きているかどうか
        /// true:エラー有り
        /// false:エラー無し
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// Written only through the ErrorList setter, which keeps the labels in step with it.
        /// </summary>
        private ErrorDetailData _errorList;

        /// <summary>
        /// エラー詳細データ
        /// </summary>
        public ErrorDetailData ErrorList
        {
            get
            {
                return this._errorList;
            }
            set
            {
                this._errorList = value;
                // The display is rebuilt on every assignment, even when the same object is
                // assigned again.
                this.UpdateErrorInformation();
            }
        }

        /// <summary>
        /// エラークリアアクション
        /// </summary>
        public IUCGenericItemAction ClearErrorAction { get; set; }

        #endregion

        #region [Method(Public)]

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ErrorDetailUI()
        {
            InitializeComponent();
            HasError = false;
        }

        #endregion

        #region [Method(Private)]

        /// <summary>
        /// エラー情報を更新
        /// </summary>
        /// <returns>更新成功/失敗</returns>
        private bool UpdateErrorInformation()
        {
            // エラーが無いとき
            if (_errorList == null || _errorList.ErrorCode == 0)
            {
                // With null data or code 0 the labels keep their previous text; only HasError
                // changes.
                HasError = false;
                return false;
            }

            // The button state is set here first, and CreateErrorTypeText below may then switch it
            // off again for warnings. This order lets the warning rule win. The Enabled value is a
            // snapshot taken at assignment time.
            if (ClearErrorAction != null)
            {
                this._ultraButtonClear.Enabled = this.ClearErrorAction.Enabled;
            }
            else
            {
                this._ultraButtonClear.Enabled = false;
            }

            // エラー情報呼出
            ErrorDetailData data = _errorList;

            // エラー種別
            this._ultraLabelType.Text = this.CreateErrorTypeText(data.ErrorCode);

            // エラーコード
            this._ultraLabelCode.Text = string.Format("0x{0:X4}", data.ErrorCode);

            // モジュール名
            this._ultraLabelModule.Text = data.GetModuleText();

            // 詳細設定
            this.CreateDetailText(data.ErrorCode);

            // Reached only with a non-zero code, after all labels are filled. The code label shows
            // at least four hex digits, so 255 appears as 0x00FF and 0x12345 keeps all five
            // digits.
            HasError = true;

            return true;
        }

        /// <summary>
        /// エラータイプ文字列を生成する
        /// </summary>
        /// <param name="errorCode">エラーコード</param>
        /// <returns>エラータイプ文字列</returns>
        private string CreateErrorTypeText(int errorCode)
        {
            int typeCode = CbmError.GetErrorType(errorCode);

            // Type codes that are not ErrorType members fall back to Unknown.
            ErrorDetailData.ErrorType errorType = ErrorDetailData.ErrorType.Unknown;
            // Checks the integer against the ErrorType members, so any type code outside them is
            // shown as Unknown.
            if (Enum.IsDefined(typeof(ErrorDetailData.ErrorType), typeCode))
            {
                errorType = (ErrorDetailData.ErrorType)typeCode;
            }

            // エラータイプがカウント情報の場合はクリアボタン表示を無効化する
            if (errorType == ErrorDetailData.ErrorType.Warning)
            {
                // This overrides an enabled ClearErrorAction, because it runs after
                // UpdateErrorInformation has set the button from the action.
                this._ultraButtonClear.Enabled = false;
            }

            return ErrorDetailData.CreateErrorTypeText(errorType);
        }

        /// <summary>
        /// エラー詳細文字列を生成する
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void CreateDetailText(int code)
        {
            string message = "";
            CbmError.GetErrorMessage(code, out message);
            this._ultraLabelDetail.Text = message;
        }

        /// <summary>
        /// 解除ボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void _ultraButtonClear_Click(object sender, EventArgs e)
        {
            // The action is checked again at click time, since its Enabled state may have changed
            // after the panel was filled. If it is missing or disabled, the button is switched off
            // instead.
            if (this.ClearErrorAction == null || !this.ClearErrorAction.Enabled)
            {
                this._ultraButtonClear.Enabled = false;
                return;
            }

            this.ClearErrorAction.Execute();
            // Runs only if Execute returns normally. The labels and ErrorList stay as they were
            // until new data is assigned.
            HasError = false;
        }

        /// <summary>
        /// 閉じるボタン押下
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">EventArgs</param>
        private void _ultraButtonClose_Click(object sender, EventArgs e)
        {
            this.CloseForm();
        }

        /// <summary>
        /// エラー詳細画面を閉じる
        /// </summary>
        private void CloseForm()
        {
            if (CloseButtonClicked != null)
            {
                // With no subscriber nothing happens, because the control does not hide itself.
                CloseButtonClicked(this, new EventArgs());
            }
        }

        #endregion
    }
}
