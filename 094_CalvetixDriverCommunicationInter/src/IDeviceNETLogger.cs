namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// IDeviceNETライブラリ内でログを記録することを意図するインターフェイス
	/// </summary>
	public interface IDeviceNETLogger
	{
		/// <summary>
		/// 文字列に付加するマーカーを指定書式に沿って設定します
		/// </summary>
		/// <param name="s">文字列</param>
		void SetMarkerString(string s);

		/// <summary>
		/// 例外の内容をログに記録する
		/// </summary>
		/// <param name="logLevel">ログレベル</param>
		/// <param name="message">対応する文字列</param>
		/// <param name="exception">例外</param>
		void LogException(ELoggerLogLevel logLevel, string message, System.Exception exception);

		/// <summary>
		/// 処理中の関数名をログに入り口を記録する
		/// 関数開始で呼び出す
		/// </summary>
		/// <param name="logLevel">ログレベル</param>
		void LogFunctionEnter(ELoggerLogLevel logLevel);

		/// <summary>
		///  処理中の関数名をログに出口を記録する
		///  関数終了時で呼び出す
		/// </summary>
		/// <param name="logLevel">ログレベル</param>
		void LogFunctionExit(ELoggerLogLevel logLevel);

		/// <summary>
		/// 適当なメッセージを記録する
		/// </summary>
		/// <param name="logLevel">ログレベル</param>
		/// <param name="message">文字列</param>
		void LogMessage(ELoggerLogLevel logLevel, string message);

		/// <summary>
		/// 変数と値をログへ記録する
		/// </summary>
		/// <param name="logLevel">ログレベル</param>
		/// <param name="valueName">変数名</param>
		/// <param name="valueInString">文字列化した値</param>
		void LogValue(ELoggerLogLevel logLevel, string valueName, string valueInString);
	}
}
