/*
 * Turns error notifications from an ErrorIndicatorData object into bindable text and command state
 * for an error window. The constructor registers PropertyChangedHandler on that object. The
 * handler stores the clear action and the two commands as they change, and on an ErrorList change
 * it runs UpdateErrorInformation. That method fills the type, hex code, module and detail texts
 * and sets the clear button state. The button is first enabled from ClearErrorAction and then
 * forced off for Fatal types, so ClearErrorAction must already be set when the error list arrives
 * for the button state to reflect it.
 */
using System;
using System.Windows.Input;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CBM20A.CommonUI.Resources;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.UniversalControl.GenericInterfaces;

namespace Calvetix.LCDriver.CBM20A.CommonUI.UIData
{
    /// <summary>
    /// エラー情報の表示に必要なデータを管理するクラスです
    /// </summary>
    public class ErrorIndicatorUIData : ViewModelBase
    {
        /// <summary>
        /// Source object from the static GetInstance; every update in this class is driven by its
        /// change notifications. Nothing is read from it at construction, so values it already
        /// holds appear here only after it raises a matching notification.
        /// </summary>
        ErrorIndicatorData _data = ErrorIndicatorData.GetInstance();

        #region private Properties

        /// <summary>
        /// エラー情報のクリア処理に対するアクション
        /// </summary>
        private IUCGenericItemAction ClearErrorAction
        {
            // Plain auto-property with no change notification. It is read only by
            // UpdateErrorInformation, so a new action changes the button state at the next error
            // update, not at once.
            get;
            set;
        }

        #endregion

        #region public Properties

        /// <summary>エラーのタイプ</summary>
        private string _errorType;
        /// <summary>
        /// エラーのタイプ
        /// </summary>
        public string ErrorType
        {
            get
            {
                return _errorType;
            }

            set
            {
                // The equality check skips the notification when the value is unchanged, so
                // bindings refresh only on real changes; every setter in this class follows the
                // same pattern.
                if (_errorType == value)
                {
                    return;
                }

                _errorType = value;
                NotifyPropertyChanged("ErrorType");
            }
        }

        /// <summary>エラーのコード</summary>
        private string _errorCode;
        /// <summary>
        /// エラーのコード
        /// </summary>
        public string ErrorCode
        {
            get
            {
                return _errorCode;
            }

            set
            {
                if (_errorCode == value)
                {
                    return;
                }

                _errorCode = value;
                NotifyPropertyChanged("ErrorCode");
            }
        }
        /// <summary>エラーのモジュール名</summary>
        private string _errorModule;
        /// <summary>
        /// エラーのモジュール名
        /// </summary>
        public string ErrorModule
        {
            get
            {
                return _errorModule;
            }

            set
            {
                if (_errorModule == value)
                {
                    return;
                }

                _errorModule = value;
                NotifyPropertyChanged("ErrorModule");
            }
        }

        /// <summary>エラーの詳細</summary>
        private string _errorDetail;
        /// <summary>
        /// エラーの詳細
        /// </summary>
        public string ErrorDetail
        {
            get
            {
                return _errorDetail;
            }

            set
            {
                if (_errorDetail == value)
                {
                    return;
                }

                _errorDetail = value;
                NotifyPropertyChanged("ErrorDetail");
            }
        }

        /// <summary>クリアボタンの活性フラグ</summary>
        private bool _isEnabledClearButton = false;
        /// <summary>クリアボタンの活性フラグを取得または設定します</summary>
        public bool IsEnabledClearButton
        {
            get
            {
                return _isEnabledClearButton;
            }

            set
            {
                if (_isEnabledClearButton == value)
                {
                    return;
                }

                _isEnabledClearButton = value;
                NotifyPropertyChanged("IsEnabledClearButton");
            }
        }

        /// <summary>
        /// Stays null until the source raises a ClearErrorCommand notification, because the
        /// constructor does not copy it.
        /// </summary>
        public ICommand ClearErrorCommand
        {
            get;
            private set;
        }

        public ICommand CloseErrorInformationCommand
        {
            get;
            private set;
        }
        #endregion

        #region コンストラクタ
        /// <summary>
        /// エラー情報の表示に必要なデータを管理するクラスの新しいインスタンスを初期化します
        /// </summary>
        public ErrorIndicatorUIData()
        {
            // Each notification raised by _data is delivered to PropertyChangedHandler through
            // this listener.
            PropertyChangedEventListenerManager.AddListener(new PropertyChangedEventListener(_data, PropertyChangedHandler));
        }

        #endregion

        #region プロパティ変更イベントハンドラ

        private void PropertyChangedHandler(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Notifications from a sender that is not an ErrorIndicatorData are dropped, and
            // property names other than the four cases below fall through the switch with no
            // effect.
            ErrorIndicatorData sendData = sender as ErrorIndicatorData;
            if (sendData == null)
            {
                return;
            }

            //プロパティ名で分岐し、ロジック側から取得した値をViewModelに適用する
            switch (e.PropertyName)
            {
                case ("ErrorList"):

                    this.UpdateErrorInformation(sendData.ErrorList);

                    break;

                case "ClearErrorAction":

                    // Only stored here; the clear button state is recomputed from it on the next
                    // ErrorList change.
                    this.ClearErrorAction = sendData.ClearErrorAction;

                    break;

                case "ClearErrorCommand":

                    // ClearErrorCommand and CloseErrorInformationCommand raise a change
                    // notification when replaced, so bindings pick up the new command.
                    this.ClearErrorCommand = sendData.ClearErrorCommand;
                    NotifyPropertyChanged("ClearErrorCommand");

                    break;

                case "CloseErrorInformationCommand":

                    this.CloseErrorInformationCommand = sendData.CloseErrorInformationCommand;
                    NotifyPropertyChanged("CloseErrorInformationCommand");

                    break;
            }
        }

        #endregion

        #region エラー情報のアップデート

        /// <summary>
        /// エラー情報のアップデート
        /// </summary>
        /// <param name="errorData">エラー情報</param>
        private void UpdateErrorInformation(ErrorDetailData errorData)
        {
            // A null entry or error code 0 returns early, leaving every displayed value, including
            // the clear button state, as it was.
            if (errorData == null || errorData.ErrorCode == 0)
            {
                return;
            }

            //クリアボタンの状態を処理に合わせて更新
            this.IsEnabledClearButton = this.ClearErrorAction != null && this.ClearErrorAction.Enabled;
            // CreateErrorTypeText can set IsEnabledClearButton to false for Fatal types, so it
            // must run after the flag above is computed; with the two steps swapped, a Fatal error
            // would leave the button enabled.
            this.ErrorType = CreateErrorTypeText(errorData.ErrorCode);
            // X4 pads to at least four uppercase hex digits but does not truncate: code 26 gives
            // "0x001A" and 74565 gives "0x12345".
            this.ErrorCode = string.Format("0x{0:X4}", errorData.ErrorCode);
            this.ErrorModule = errorData.GetModuleText();
            CreateDetailText(errorData.ErrorCode);
        }

        /// <summary>
        /// エラー通知情報を表示するためのエラータイプ情報の文字列を作成します
        /// </summary>
        /// <param name="errorCode">LC側から取得したエラーコード</param>
        /// <returns>エラータイプ情報の文字列</returns>
        private string CreateErrorTypeText(int errorCode)
        {
            // A type number that EnumErrorType does not define becomes Unknown instead of being
            // cast to an undefined enum value.
            int cbmType = CbmError.GetErrorType(errorCode);

            ErrorDetailData.EnumErrorType errorType;
            if (Enum.IsDefined(typeof(ErrorDetailData.EnumErrorType), cbmType))
            {
                errorType = (ErrorDetailData.EnumErrorType)cbmType;
            }
            else
            {
                //該当Enum未定義エラー
                errorType = ErrorDetailData.EnumErrorType.Unknown;
            }

            //エラータイプがOperational errorだった場合、クリアボタンを非活性に設定して
            //クリアボタンが無効であることをエラーウィンドウ内で表示する
            if (errorType == ErrorDetailData.EnumErrorType.Fatal)
            {
                this.IsEnabledClearButton = false;
            }

            return ErrorDetailData.CreateErrorTypeText(errorType);
        }

        /// <summary>
        /// エラー通知情報を表示するための詳細情報の文字列を作成します
        /// </summary>
        /// <param name="code">LC側から取得したエラーコード</param>
        private void CreateDetailText(int code)
        {
            string errorMessage;
            // The return value of GetErrorMessage is not checked; ErrorDetail takes whatever the
            // out parameter holds.
            CbmError.GetErrorMessage(code, out errorMessage);

            this.ErrorDetail = errorMessage;
        }

        #endregion

    }
}
