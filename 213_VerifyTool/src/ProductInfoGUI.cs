/*
 * One product's name, serial number and version, with a read mode and an edit mode for the serial
 * number. SetProductInfoApplication must be called before use: it fills the boxes, saves the
 * current serial number and selects read mode. Input saves the current text and switches to edit
 * mode. OK validates the number and writes it through the shared launcher, and only on success
 * stays with the new value. Cancel restores the saved value. The main form also calls ValidateUI
 * before a verification run.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using VerifyTool.ApplicationLayer;
using VerifyTool.DomainLayer;
using VerifyTool.InfrastructureLayer;

namespace VerifyTool
{
    /// <summary>
    /// 検証アイテムのユーザーインターフェース
    /// </summary>
    public partial class ProductInfoGUI : UserControl
    {
        /// <summary>
        /// 対応する製品情報アプリケーション
        /// </summary>
        private ProductInfoApplication _productinfoApplication;

        /// <summary>
        /// ユーザーがシリアルナンバーの入力を始める前に退避するシリアルナンバーの旧値
        /// </summary>
        private string _oldSerialNo;

        /// <summary>
        /// シリアルNo書き込みランチャー
        /// </summary>
        private ElevatedLauncher _writer;

        #region View処理のメソッド

        /// <summary>
        /// シリアルナンバーを編集可能にし、OKボタンと取消ボタンを表示する入力モード。
        /// </summary>
        private void SetInputMode()
        {
            // The Input button is swapped for OK and Cancel, which sit in the same place because
            // OK's Top is aligned with Input's.
            _btInputNo.Visible = false;
            _btCancel.Visible = true;
            _btOK.Visible = true;
            _txSerialNo.ReadOnly = false;
        }

        /// <summary>
        /// 入力ボタンを表示して
        /// シリアルナンバーの編集を抑制するリードモード。
        /// </summary>
        private void SetReadmode()
        {
            _btInputNo.Visible = true;
            _btCancel.Visible = false;
            _btOK.Visible = false;
            _txSerialNo.ReadOnly = true;
        }
        #endregion

        /// <summary>
        /// 製品情報フォーム。
        /// </summary>
        public ProductInfoGUI()
        {
            InitializeComponent();
            // Clears any error markers on the serial box and OK button as soon as the controls
            // exist.
            ClearError();
        }

        /// <summary>
        /// 製品情報フォーム。
        /// </summary>
        public ProductInfoGUI(ElevatedLauncher writer)
            :
            this()
        {
            _writer = writer;

            UACShieldIconSetter iconSetter = new UACShieldIconSetter();
            // The shield icon on OK signals that confirming starts the elevated writer.
            iconSetter.Set(_btOK, true);
        }

        /// <summary>
        /// 検証情報アプリケーションを設定する。
        /// </summary>
        public void SetProductInfoApplication(ProductInfoApplication application)
        {
            _productinfoApplication = application;

            //製品情報の取得
            ProductInfo productInfo = application.GetProductInfo();

            //製品名、製品番号、バージョン情報表示
            _txProductName.Text = productInfo.ProductName;
            // The loaded serial number becomes the value that Cancel restores until a later Input
            // or a successful OK replaces it.
            _txSerialNo.Text = productInfo.ProductNumber;
            _txVersion.Text = productInfo.ProductVersion;
            
            //ボタンの位置設定
            _btOK.Top = _btInputNo.Top;

            // Saved here so a Cancel right after loading has a value to restore.
            _oldSerialNo = _txSerialNo.Text;

            SetReadmode();
        }

        /// <summary>
        /// 製品情報アプリケーションにてシリアルナンバーの検証。
        /// </summary>
        /// <returns>シリアNナンバーの形式が正ならばtrue</returns>
        public bool ValidateUI()
        {
            ClearError();
            // The check goes through the product's application rather than the UI, and it uses
            // whatever text is in the box at that moment.
            bool isValid = _productinfoApplication.ValidateSerialNo(_txSerialNo.Text);

            if (!isValid)
                _errorSerialNo.SetError(_txSerialNo, MessageResources.GUI_Msg_SerialNoError);

            return isValid;
        }

        /// <summary>
        /// エラースロットのすべてのエラー表示を空にする。
        /// </summary>
        private void ClearError()
        {
            _errorSerialNo.SetError(_btOK, null);
            _errorSerialNo.SetError(_txSerialNo, null);
        }

        #region 内部イベント処理用メソッド

        /// <summary>
        /// OKボタンを押した時の処理。
        /// </summary>
        private void _btDone_Click(object sender, EventArgs e)
        {
            ClearError();
            // Nothing is written when the format is invalid, and the control stays in edit mode
            // with the error on the serial box.
            if (!_productinfoApplication.ValidateSerialNo(_txSerialNo.Text))
            {
                _errorSerialNo.SetError(_txSerialNo, MessageResources.GUI_Msg_SerialNoError);
                return;
            }

            try
            {
                // The saved value and read mode are only updated when the write does not throw. On
                // an ErrorException the edit stays open and the message is attached to the OK
                // button.
                _productinfoApplication.UpdateSerialNo(_txSerialNo.Text, _writer);
                _oldSerialNo = _txSerialNo.Text;
                SetReadmode();
            }
            catch (ErrorException err)
            {
                _errorSerialNo.SetError(_btOK, err.GetMessage());
            }
        }

        /// <summary>
        /// 入力ボタンを押した時の処理。
        /// </summary>
        private void _btInputNo_Click(object sender, EventArgs e)
        {
            ClearError();
            // Saves the value shown before editing begins, so Cancel can go back to it.
            _oldSerialNo = _txSerialNo.Text;
            SetInputMode();
        }

        /// <summary>
        /// 取消ボタンを押した時の処理。
        /// </summary>
        private void _btCancel_Click(object sender, EventArgs e)
        {
            ClearError();
            // Throws away the edit by putting back the value saved by Input, by a successful OK or
            // at load.
            _txSerialNo.Text = _oldSerialNo;
            SetReadmode();
        }
        #endregion
    }
}
