/*
 * Carries the outcome of a control-interface initialization or termination. The parameterless
 * constructor means success; the other records an error code, a display message and an invariant
 * message, and marks failure. Callers check IsOK, or call OutTo to forward the error to a log
 * sink, which writes nothing on success. The message getters turn null into an empty string.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.GC2030DirectControl
{
    /// <summary>
    /// 初期化または終了時のエラーを格納するオブジェクト
    /// </summary>
    public class InitializationResult
    {
        private ELogErrorCodes _code;
        private string _errorMsg;
        private string _errorMsgInvariant;
        /// <summary>
        /// Stays true until the error constructor sets it false; IsOK and OutTo consult only this
        /// flag.
        /// </summary>
        private bool _result = true;

        /// <summary>
        /// エラーなしでの作成
        /// </summary>
        public InitializationResult()
        {
            // The success case still needs a code, so eUnknown fills it. It is never logged,
            // because OutTo returns early while _result is true.
            _code = ELogErrorCodes.eUnknown;
            _errorMsg = string.Empty;
            _errorMsgInvariant = string.Empty;
            _result = true;
        }

        /// <summary>
        /// エラーありでの作成
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="errorMsg">表示エラーメッセージ</param>
        /// <param name="errorMsgInvariant">非表示エラーメッセージ</param>
        public InitializationResult(ELogErrorCodes code, string errorMsg, string errorMsgInvariant)
        {
            _code = code;
            _errorMsg = errorMsg;
            _errorMsgInvariant = errorMsgInvariant;

            _result = false;
        }

        /// <summary>
        /// ログインターフェースにエラー内容を出力する
        /// </summary>
        /// <param name="dest">出力先のログインターフェース</param>
        public void OutTo(IControlIFLogMessage dest)
        {
            if (_result)
                return;

            // dest is dereferenced without a null check, so a failure result needs a non-null
            // sink.
            dest.LogMessage(_code, _errorMsg, _errorMsgInvariant);
        }



        /// <summary>
        /// エラーがないこと
        /// </summary>
        public bool IsOK
        {
            get { return _result; }
        }

        /// <summary>
        /// エラーコード
        /// </summary>
        public ELogErrorCodes Code
        {
            get
            {
                return _code;
            }
        }

        /// <summary>
        /// 表示エラーメッセージ
        /// </summary>
        public string ErrorMsg
        {
            get
            {
                if (!string.IsNullOrEmpty(_errorMsg))
                {
                    return _errorMsg;
                }
                return string.Empty;
            }
         }

        /// <summary>
        /// 非表示エラーメッセージ
        /// </summary>
        public string ErrorMsgInvariant
        {
            get
            {
                if (!string.IsNullOrEmpty(_errorMsgInvariant))
                {
                    return _errorMsgInvariant;
                }
                return string.Empty;
            }

        }
    }
}
