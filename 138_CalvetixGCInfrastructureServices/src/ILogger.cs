namespace Calvetix.GCInfrastructureServices
{
    using System;

    /// <summary>
    /// ロガーIF
    /// ライブラリ毎でログ出力クラスの作成をするため、下記IFを継承して作る
    /// 出力先はシステムのアプリケーションログとする
    /// </summary>
    public interface ILogger
    {
        // オーバーライドしたいメソッドをここに定義していく --->

        #region Methods (ILogger IF)

        /// <summary>
        /// リリースログ記録処理
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="message">メッセージ</param>
        void LogMessage(ELogLevel logLevel, string message);

        /// <summary>
        /// リリースログ記録処理
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="message">メッセージ</param>
        /// <param name="exception">発生した例外</param>
        void LogException(ELogLevel logLevel, string message, Exception exception);

        /// <summary>
        /// 値情報の登録
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="valueName">値名称</param>
        /// <param name="valueInString">値(文字列表現)</param>
        void LogValue(ELogLevel logLevel, string valueName, string valueInString);

        /// <summary>
        /// 関数入口ログ
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        void LogFunctionEnter(ELogLevel logLevel);

        /// <summary>
        /// 関数出口ログ
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        void LogFunctionExit(ELogLevel logLevel);
        #endregion

        // オーバーライドしたいメソッドをここに定義していく <--- 
    }
}
