/*
 * A single shared logger that forwards messages to an inner logger. The inner logger is loaded by
 * reflection from the assembly and class named in IDeviceNETOptionalSettings. If that assembly is
 * missing, loading fails, or the class does not implement IDeviceNETLoggerInner, the inner logger
 * stays null and every method returns at once. Every message is prefixed with the marker. The
 * function enter and exit methods find the calling method by walking the stack past frames whose
 * class is named Logger or LoggerIDeviceNET. LogValue formats a name and value and passes the
 * result through LogMessage.
 */
using System.Diagnostics;
using System.IO;
using System.Reflection;

namespace Calvetix.Driver.CommunicationInterfaces
{
	/// <summary>
	/// IDeviceNETライブラリ内で、ログを記録するためのクラス
	/// </summary>
	public class LoggerIDeviceNET : IDeviceNETLogger
	{
		/// <summary>
		/// Simple class names skipped while walking the stack; only Name is compared, so a class in
		/// any namespace with one of these names is skipped too.
		/// </summary>
		private const string DLOG_CLASS = "Logger";
		private const string DLOGCORE_CLASS = "LoggerIDeviceNET";
		static LoggerIDeviceNET()
		{
			// The protected constructor runs here once; the result is reached only through Logger.
			_instance = new LoggerIDeviceNET();
		}

		private static LoggerIDeviceNET _instance;

		/// <summary>
		/// LoggerIDeviceNETのインスタンス
		/// </summary>
		public static LoggerIDeviceNET Logger
		{
			get
			{
				return _instance;
			}
		}

		/// <summary>
		/// Null means logging is off; it is set only in the constructor.
		/// </summary>
		private IDeviceNETLoggerInner _innerLogger;

		/// <summary>
		/// 文字列に付加するマーカー
		/// </summary>
		private string _marker = IDeviceNETOptionalSettings.OptionalSettings.LoggerMarker;

		/// <summary>
		/// コンストラクタ
		/// </summary>
		protected LoggerIDeviceNET()
		{
			try
			{
				//IDeviceNET library dir
				string uriPath = Assembly.GetExecutingAssembly().Location;
				string directory = Path.GetDirectoryName(uriPath);
				//引数時はフルパス形式で指定して下さい(.NETの仕様に合わせています)

				string loggerAssemblyPath = Path.Combine(directory, IDeviceNETOptionalSettings.OptionalSettings.LoggerAssemblyName);
				string loggerClassName = IDeviceNETOptionalSettings.OptionalSettings.LoggerClassName;

				// A missing logger assembly disables logging without raising an error.
				if (!File.Exists(loggerAssemblyPath))
				{
					_innerLogger = null;
					return;
				}

				Assembly loggerAssembly = Assembly.LoadFrom(loggerAssemblyPath);

				if (loggerAssembly != null)
				{
					// An instance is created from the full type name. If the type is absent or
					// does not implement IDeviceNETLoggerInner, _innerLogger stays null.
					object loggerInstance = loggerAssembly.CreateInstance(loggerClassName);
					_innerLogger = loggerInstance as IDeviceNETLoggerInner;
				}
			}
			catch (System.Exception)
			{
				// Any load failure disables logging, so an error during type initialization does
				// not reach callers.
				_innerLogger = null;
			}
		}

		/// <summary>
		/// 文字列に付加するマーカーを指定書式に沿って設定します
		/// </summary>
		/// <param name="s">文字列</param>
		public void SetMarkerString(string s)
		{
			// For example, "ABC" becomes "[ABC]", while "[ABC]" is kept as it is.
			if ((s.StartsWith("[") && s.EndsWith("]")))
			{
				this._marker = s;
			}
			else
			{
				this._marker = string.Format("[{0}]", s);
			}
		}

		public void LogException(ELoggerLogLevel logLevel, string message, System.Exception exception)
		{
			if ((_innerLogger == null))
			{
				return;
			}
			// The marker is joined with no separator, for example "[LoggerIDeviceNET]text".
			string message_ = string.Format("{0}{1}", _marker, message);
			_innerLogger.LogException(logLevel, message_, exception);
		}

		/// <summary>
		/// 関数の入り口として文字列を記録する
		/// </summary>
		/// <param name="logLevel">最低の記録レベル</param>
		public void LogFunctionEnter(ELoggerLogLevel logLevel)
		{
			if ((_innerLogger == null))
			{
				return;
			}

			StackTrace stackTrace = null;
			StackFrame stackFrame = null;
			MethodBase method = null;

			// Frame 0 is this method, so the walk starts inside the logger.
			stackTrace = new StackTrace(false);

			for (int i = 0; (i <= (stackTrace.FrameCount - 1)); i++)
			{
				stackFrame = stackTrace.GetFrame(i);
				if ((stackFrame == null))
				{
					//'ありえないケースかも
					_innerLogger.LogMessage(ELoggerLogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionEnter StackTrace[{0}] frame is null.", i));
					return;
				}
				method = stackFrame.GetMethod();
				if ((method == null))
				{
					//'ありえないケースかも
					LogMessage(ELoggerLogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionEnter StackTrace[{0}] method is null.", i));
					return;
				}
				string name = method.DeclaringType.Name ?? "";
				// Logger frames are skipped; the first other frame is the caller. For example, if
				// Foo.Bar calls this method, frame 0 is skipped and frame 1 yields "-->Foo.Bar".
				if (name.Equals(DLOGCORE_CLASS) || name.Equals(DLOG_CLASS))
				{
					method = null;
				}
				else
				{
					break;
				}
			}
			// Null here means every frame on the stack belonged to a logger class.
			if ((method == null))
			{
				//'ありえないケースかも
				LogMessage(ELoggerLogLevel.Debug, "-->NCBMLogger.LogFunctionEnter unknown method.");
				return;
			}
			// The final text passes through LogMessage, so the marker is added, for example
			// "[LoggerIDeviceNET]-->Foo.Bar".
			LogMessage(logLevel, string.Format("-->{0}.{1}", method.DeclaringType.Name, method.Name));
		}

		/// <summary>
		/// 関数の出口として文字列を記録する
		/// </summary>
		/// <param name="logLevel">最低の記録レベル</param>
		public void LogFunctionExit(ELoggerLogLevel logLevel)
		{
			if ((_innerLogger == null))
			{
				return;
			}

			StackTrace stackTrace = null;
			StackFrame stackFrame = null;
			MethodBase method = null;

			stackTrace = new StackTrace(false);
			for (int i = 0; (i <= (stackTrace.FrameCount - 1)); i++)
			{
				stackFrame = stackTrace.GetFrame(i);
				if ((stackFrame == null))
				{
					//'ありえないケースかも
					LogMessage(ELoggerLogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionExit StackTrace[{0}] frame is null.", i));
					return;
				}
				method = stackFrame.GetMethod();
				if ((method == null))
				{
					//'ありえないケースかも
					LogMessage(ELoggerLogLevel.Debug, string.Format("-->NCBMLogger.LogFunctionExit StackTrace[{0}] method is null.", i));
					return;
				}
				string name = method.DeclaringType.Name ?? "";
				if (name.Equals(DLOGCORE_CLASS) || name.Equals(DLOG_CLASS))
				{
					method = null;
				}
				else
				{
					break;
				}
			}
			if ((method == null))
			{
				//'ありえないケースかも
				LogMessage(ELoggerLogLevel.Debug, "-->NCBMLogger.LogFunctionExit unknown method.");
				return;
			}
			// Same stack walk as LogFunctionEnter, but the entry is marked "<--" so enter and exit
			// lines can be paired.
			LogMessage(logLevel, string.Format("<--{0}.{1}", method.DeclaringType.Name, method.Name));
		}

		/// <summary>
		/// ログ文字列を記録する
		/// </summary>
		/// <param name="logLevel">最低の記録レベル</param>
		/// <param name="message">ログ文字列</param>
		public void LogMessage(ELoggerLogLevel logLevel, string message)
		{
			if ((_innerLogger == null))
			{
				return;
			}
			string message_ = string.Format("{0}{1}", _marker, message);
			// The level is passed to the inner logger unchanged.
			_innerLogger.LogMessage(logLevel, message_);
		}

		/// <summary>
		/// 変数の値を記録する
		/// </summary>
		/// <param name="logLevel">最低の記録レベル</param>
		/// <param name="valueName">変数名</param>
		/// <param name="valueInString">値</param>
		public void LogValue(ELoggerLogLevel logLevel, string valueName, string valueInString)
		{
			if ((_innerLogger == null))
			{
				return;
			}
			// For example, name "count" and value "3" give "count : 3".
			string message = string.Format("{0} : {1}", valueName, valueInString);
			LogMessage(logLevel, message);
		}

	}
}
