namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// NCBMLogger 内部実処理ロガーが実装すべきインターフェイス
	/// </summary>
	public interface IDeviceNETLoggerInner
	{
		/// <summary>
		/// 例外の内容をログに記録する
		/// </summary>
		/// <param name="logLevel">ログレベル</param>
		/// <param name="message">対応する文字列</param>
		/// <param name="exception">例外</param>
		void LogException(ELoggerLogLevel logLevel, string message, System.Exception exception);

		/// <summary>
		/// 適当なメッセージを記録する
		/// </summary>
		/// <param name="logLevel">ログレベル</param>
		/// <param name="message">文字列</param>
		void LogMessage(ELoggerLogLevel logLevel, string message);
	}
}
