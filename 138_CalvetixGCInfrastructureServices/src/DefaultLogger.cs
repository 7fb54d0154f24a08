namespace Calvetix.GCInfrastructureServices
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Text;
    using System.Diagnostics;

    /// <summary>
    /// ロガーのデフォルトクラス定義
    /// ログ出力はsystem.diagnostics.traceSourceを使用する
    /// </summary>
    public class DefaultLogger : ILogger
    {
        ////////////////////////////////////////////////////////////////////////////////
        //
        //　スタティック変数
        //
        ////////////////////////////////////////////////////////////////////////////////
        #region private変数

        // ロガー
        private static TraceSource _trace;
        #endregion private変数

        ////////////////////////////////////////////////////////////////////////////////
        //
        //　Public関数
        //
        ////////////////////////////////////////////////////////////////////////////////
        #region Public関数

        #region コンストラクタ

        /// <summary>
        ///  コンストラクタ
        /// </summary>
        public DefaultLogger()
        {
            // 作成済みの場合は処理しない
            if (_trace != null)
            {
                // _trace is static, so only the first instance sets up the source, level and file
                // listener; later instances share that setup.
                return;
            }

            // ロガー生成
            _trace = new TraceSource("DefaultLogger");

            // ログレベルを設定する
            _trace.Switch.Level = SourceLevels.Error;

            // プログラムデータフォルダの取得
            string dataFolder = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            // The last character of dataFolder is read next, so it must be a non-null string here.
            if(dataFolder == null)
            {
                dataFolder = string.Empty;
            }

            // ファイル名の作成
            // \がついているかチェックし付け加える
            string partFile = dataFolder.Substring(dataFolder.Length - 1, 1) == "\\"
                ? "Calvetix\\DefaultLog.txt" 
                : "\\Calvetix\\DefaultLog.txt";

            // ファイル名作成
            string fileName = dataFolder + partFile;

            // logの出力先にテキストファイルを設定する
            TextWriterTraceListener listener = new TextWriterTraceListener(fileName, "LogFile");
            // The file is the common application data folder plus Calvetix\DefaultLog.txt; a folder
            // already ending in a backslash does not get a second one.
            _trace.Listeners.Add(listener);

            // デフォルトのトレースリスナーを削除する
            _trace.Listeners.Remove("Default");
        }
        #endregion

        #region Methods (ILogger IF)

        /// <summary>
        /// リリースログ記録処理
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="message">メッセージ</param>
        public void LogMessage(ELogLevel logLevel, string message)
        {
            // メッセージをビルド
            StringBuilder sb = new StringBuilder(message);
            // The frame read is three above GetCallMethodInfo. For a direct call it names the
            // caller of whoever called LogMessage. For LogValue, LogFunctionEnter or
            // LogFunctionExit it names their direct caller.
            sb.Append(GetCallMethodInfo(2));
            // With the switch at SourceLevels.Error, only Error and Fatal reach the file; Warn,
            // Info and lower levels are filtered out by the source.
            TraceEventType eventType = GetTraceEventType(logLevel);

            // ログ出力
            _trace.TraceEvent(eventType, 1, DateTime.Now.ToString() + " " + sb.ToString());

            // フラッシュする
            _trace.Flush();
        }

        /// <summary>
        /// リリースログ記録処理
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="message">メッセージ</param>
        /// <param name="exception">発生した例外</param>
        public void LogException(ELogLevel logLevel, string message, Exception exception)
        {
            // メッセージをビルド
            StringBuilder sb = new StringBuilder(message);
            sb.Append(GetCallMethodInfo(2));
            // The written line holds the message, the caller frame and exception.StackTrace.
            // exception must be non-null, and one that was never thrown has no stack trace.
            TraceEventType eventType = GetTraceEventType(logLevel);

            // ログ出力
            _trace.TraceEvent(eventType, 1, DateTime.Now.ToString() + " " + sb.ToString() + " " + exception.StackTrace);

            // フラッシュする
            _trace.Flush();
        }

        /// <summary>
        /// 値情報の登録
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <param name="valueName">値名称</param>
        /// <param name="valueInString">値(文字列表現)</param>
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString)
        {
            // メッセージをビルド
            StringBuilder sb = new StringBuilder();
            // The value is written as its own block: name "Status" gives <Value_Status>, the
            // value, then </Value_Status>, each on its own line after the timestamp.
            sb.AppendLine();
            sb.Append("<Value_");
            sb.Append(valueName);
            sb.AppendLine(">");
            sb.AppendLine(valueInString);
            sb.Append("</Value_");
            sb.Append(valueName);
            sb.AppendLine(">");
            LogMessage(logLevel, sb.ToString());
        }

        /// <summary>
        /// 関数入口ログ
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        public void LogFunctionEnter(ELogLevel logLevel)
        {
            // Entry and exit markers carry only the arrow and the frame text, which here is the
            // method that called LogFunctionEnter or LogFunctionExit.
            LogMessage(logLevel, "===>");
        }


        /// <summary>
        /// 関数出口ログ
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        public void LogFunctionExit(ELogLevel logLevel)
        {
            LogMessage(logLevel, "<===");
        }
        #endregion

        #endregion Public関数

        ////////////////////////////////////////////////////////////////////////////////
        //
        //　private関数
        //
        ////////////////////////////////////////////////////////////////////////////////
        #region private関数

        /// <summary>
        /// 呼出しもとのモジュールの情報をフレーム情報から取得して返す
        /// </summary>
        /// <returns>モジュール情報</returns>
        /// <param name="callHierarchy">
        /// 呼出し位置階層
        /// 0が自分自身
        /// 1が自分を呼んだもの
        /// 2が自分を呼んだものを呼んだもの
        /// </param>
        private string GetCallMethodInfo(int callHierarchy)
        {
            // 1. [ StackTrace ] オブジェクトの生成
            // Trace単体だと呼出し関数名は現在の関数になるため、
            // 呼出し側関数名を取得するため、callHierarchy分先の
            // [ StackFrame ] を取得し、呼出し関数のトレースを取得する

            // callHierarchy分先の [ StackFrame ] を取得 >>>
            StackFrame stackFrame = new StackFrame(1 + callHierarchy, true);
            // callHierarchy分先の [ StackFrame ] を取得 <<<

            // 取得 [ StackFrame ] を使用して [ StackTrace ] オブジェクトを生成 >>>
            StackTrace stackTrace = new StackTrace(stackFrame);
            // 取得 [ StackFrame ] を使用して [ StackTrace ] オブジェクトを生成 <<<

            string ret = stackTrace.ToString();
            // '\n'をStackTrace.ToString()から取ると改行コードが下記２つの結合となるため
            // '\n'のみ取ると日本語と英語版で改行コードが異なり文字化けが発生する
            ret = ret.Replace(Environment.NewLine, "");

            return ret;
        }

        /// <summary>
        /// ログ出力基準の取得
        /// </summary>
        /// <param name="logLevel">ログレベル</param>
        /// <returns>アプリケーションログへの出力がするタイプ</returns>
        private TraceEventType GetTraceEventType(ELogLevel logLevel)
        {
            // エラー発生
            if (logLevel == ELogLevel.Error)
            {
                return TraceEventType.Error;
            }
            // Fatal発生
            else if (logLevel == ELogLevel.Fatal)
            {
                return TraceEventType.Critical;
            }
            // 警告発生
            else if (logLevel == ELogLevel.Warn)
            {
                return TraceEventType.Warning;
            }
            // 情報
            else
            {
                // None, Trace, Debug and Info all map to Information.
                return TraceEventType.Information;
            }
        }
        #endregion private関数
    }
}
