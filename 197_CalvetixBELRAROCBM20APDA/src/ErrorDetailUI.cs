/*
 * A panel that shows the type, hexadecimal code and message text for one error. Assigning
 * ErrorList refreshes the labels and sets HasError. The Clear button runs ClearErrorAction, and
 * Close raises CloseButtonClicked. ClearErrorAction should be set before ErrorList, because the
 * Clear button's enabled state is computed only during that refresh.
 */
using System;
using System.Windows.Forms;

using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;


namespace Calvetix.BELRARO.CBM20A.PDA
{
    /// <summary>
    /// Pda詳細エラーを表示するためのユーザーインターフェースです。
    /// </summary>
    public partial class ErrorDetailUI : UserControl
    {
        #region field

        private Calvetix.BELRARO.CBM20A.CommonData.ErrorDetailData _errorList;

        #endregion

        #region event

        /// <summary>
        /// この詳細エラー表示ユーザーインターフェースのCloseボタンが押された時に発生します。
        /// </summary>
        public event EventHandler CloseButtonClicked;

        #endregion

        #region プロパティ

        /// <summary>
        /// エラーが発生したかどうかを取得します。
        /// </summary>
        public bool HasError { get; set; }

        /// <summary>
        /// 表示する詳細エラーデータを取得します。
        /// </summary>
        public ErrorDetailData ErrorList
        {
            get { return _errorList; }
            set
            {
                // The refresh runs on every assignment, even when the same object is assigned
                // again.
                _errorList = value;

                this.UpdateErrorInformation();
            }
        }

        /// <summary>
        /// エラー解除アクションを取得または設定します。
        /// </summary>
        public Calvetix.UniversalControl.GenericInterfaces.IUCGenericItemAction ClearErrorAction { get; set; }

        #endregion

        #region コンストラクタ

        /// <summary>
        /// 初期化処理を行います。
        /// </summary>
        public ErrorDetailUI()
        {
            InitializeComponent();

            this.HasError = false;
        }

        #endregion

        #region メソッド

        /// <summary>
        /// 表示されている詳細エラー情報を更新します。
        /// </summary>
        /// <remarks>
        /// 変更フラグやエラーコードが例外的な値であった場合は更新を行わずに
        /// falseを返却します。
        /// </remarks>
        /// <returns>表示更新を行った場合はtrue、更新せずに処理を終了した場合はfalseです。</returns>
        private bool UpdateErrorInformation()
        {
            // A null list or error code 0 means no error; the labels keep whatever text they
            // showed before.
            if ((_errorList == null) ||
                (_errorList.ErrorCode == 0))
            {
                // 更新無し
                this.HasError = false;

                return false;
            }

            // Without an action there is nothing to run, so Clear is disabled.
            if (ClearErrorAction != null)
            {
                _ultraButtonClear.Enabled = ClearErrorAction.Enabled;
            }
            else
            {
                _ultraButtonClear.Enabled = false;
            }

            // Enablement is set before the type text is built, so a Warning type can still
            // override it to disabled. The code label uses "0x{0:X4}", so 26 shows as "0x001A".
            ErrorDetailData data = _errorList;

            // エラーの種類表示更新
            _ultraLabelType.Text = CreateErrorTypeText(data.ErrorCode);

            // エラーコード表示更新
            _ultraLabelCode.Text = string.Format("0x{0:X4}", data.ErrorCode);

            // 詳細表示更新
            CreateDetailText(data.ErrorCode);

            this.HasError = true;

            return true;
        }

        /// <summary>
        /// エラーの種類からテキストを生成します。
        /// </summary>
        /// <param name="errorCode">エラーコード。</param>
        /// <returns>エラーの種類テキスト。</returns>
        private string CreateErrorTypeText(int errorCode)
        {
            ErrorDetailData.ErrorType type = ErrorDetailData.ErrorType.Unknown;

            // A type value outside ErrorDetailData.ErrorType stays Unknown instead of being cast
            // to an undefined member.
            int typeValue = CbmError.GetErrorType(errorCode);

            if (Enum.IsDefined(typeof(ErrorDetailData.ErrorType), typeValue))
            {
                type = (ErrorDetailData.ErrorType)typeValue;
            }

            // This runs after the enablement set in UpdateErrorInformation, so Warning always
            // leaves Clear disabled.
            if (type == ErrorDetailData.ErrorType.Warning)
            {
                //Noticeは解除できないのでボタンをdisable。
                //(エラーリスト内の同一エラーコードにWarning、Actionがあった場合でも、表示されるのはNotice
                //ゆえに下記のような処理をしてくれている様子)
                
                _ultraButtonClear.Enabled = false;
            }

            return ErrorDetailData.CreateErrorTypeText(type);
        }

        /// <summary>
        /// エラーコードから詳しい内容のテキストを取得します。
        /// </summary>
        /// <param name="errorCode">エラーコード。</param>
        private void CreateDetailText(int errorCode)
        {
            string errorMsg = "";

            // The message is produced through the out parameter; no return value is used.
            CbmError.GetErrorMessage(errorCode, out errorMsg);

            _ultraLabelDetail.Text = errorMsg;
        }

        #endregion

        #region イベント

        /// <summary>
        /// エラー解除ボタンが押された時の処理です。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントデータ。</param>
        private void _ultraButtonClear_Click(object sender, EventArgs e)
        {
            // The action's Enabled state is checked again at click time, because it can change
            // after the panel was drawn; if it is unavailable, the button is disabled.
            if ((ClearErrorAction == null) ||
                !ClearErrorAction.Enabled)
            {
                _ultraButtonClear.Enabled = false;
                return;
            }

            ClearErrorAction.Execute();

            // Only the flag is reset; the labels still show the cleared error until ErrorList is
            // set again.
            this.HasError = false;
        }

        /// <summary>
        /// Closeボタンが押された時の処理です。
        /// </summary>
        /// <param name="sender">イベント発生元。</param>
        /// <param name="e">イベントデータ。</param>
        private void _ultraButtonClose_Click(object sender, EventArgs e)
        {
            CloseForm();
        }

        /// <summary>
        /// 終了処理を行います。
        /// </summary>
        private void CloseForm()
        {
            // With no subscriber the event is null, so Close does nothing.
            if (CloseButtonClicked != null)
            {
                CloseButtonClicked(this, new EventArgs());
            }
        }

        #endregion
    }
}
