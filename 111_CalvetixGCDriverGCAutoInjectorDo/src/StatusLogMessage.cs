using Calvetix.UniversalControl.Types;

namespace Calvetix.GCDriver.GCAutoInjectorDomain
{
    /// <summary>
    /// ステータス系ログメッセージ用クラス
    /// </summary>
    public class StatusLogMessage
    {
        /// <summary>
        /// ログレベル
        /// </summary>
        private ELogErrorCodes _level;

        /// <summary>
        /// メッセージ
        /// </summary>
        private string _message = string.Empty;

        /// <summary>
        /// Englishメッセージ
        /// </summary>
        private string _enMessage = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="level">エラーレベル</param>
        /// <param name="message">メッセージ（ローカル言語）</param>
        /// <param name="enMessage">英語メッセージ</param>
        public StatusLogMessage(ELogErrorCodes level, string message, string enMessage)
        {
            // Holds the level with a local-language text and an English text so either language
            // can be written to the log.
            this._level = level;            
            this._message = message;
            this._enMessage = enMessage;
        }

        /// <summary>
        /// メッセージを取得する
        /// </summary>
        /// <returns>メッセージ</returns>
        public string GetMessage()
        {
            return this._message;
        }

        /// <summary>
        /// Englishメッセージを取得する
        /// </summary>
        /// <returns>Englishメッセージ</returns>
        public string GetENMessage()
        {
            return this._enMessage;
        }

        /// <summary>
        /// ログレベルを取得する
        /// </summary>
        /// <returns>ログレベル</returns>
        public ELogErrorCodes GetLevel()
        {
            return this._level;
        }
    }
}
