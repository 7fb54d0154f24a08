/*
 * Builds one multi-line Debug log entry for an IUCSequence. It starts with a header holding the
 * sequence ID, then adds one line per entry with its line number, method, pretreatment and
 * repetition values and the injection text built by UCInjectionInfoMsg. A null sequence, or one
 * with no entries, gets a short Info note instead of the listing. The whole text is written in one
 * call, and any exception while building it is logged at Warn.
 */
namespace Calvetix.GCDriver.GCLogging
{
    // .NETの名前空間
    using System;
    using System.Text;
    using System.Linq;
    // Calvetix.UniversalControl名前空間
    using NLog;
    using Calvetix.GCInfrastructureServices;
    using Calvetix.UniversalControl.SequenceInterfaces;
    /// <summary>
    /// DownloadSequence メッセージ
    /// このクラスで UniversalControl の DownloadSequence() メソッドの引数 IUCSequence
    /// の内容をログの形式の文字列に変換し、 GCMessageLogger を経由してログに書き
    /// </summary>
    public class UCDownloadSequenceArg
    {
        /// <summary>
        /// ログを吐き出すメッセージ
        /// </summary>
        private readonly Calvetix.GCInfrastructureServices.ELogLevel WRITE_LEVEL = Calvetix.GCInfrastructureServices.ELogLevel.Debug;

        /// <summary>
        /// ログ見出し
        /// </summary>
        private readonly string LOGTITLE = "DownloadSequencce";

        /// <summary>
        /// GCMessageLogger オブジェクト
        /// </summary>
        private GCMessageLogger _logger;

        /// <summary>
        /// IUCSequence オブジェクト
        /// </summary>
        private IUCSequence _sequence;

        /// <summary>
        /// Nlog設定情報ファイル名
        /// </summary>
        private string _logSettingsFile = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="sequence"></param>
        /// <param name="logSettingsFile"></param>
        public UCDownloadSequenceArg(IUCSequence sequence, string logSettingsFile)
        {
            // The settings file name is kept so that each UCInjectionInfoMsg created in WriteLog
            // uses the same file.
            _sequence = sequence;
            _logSettingsFile = logSettingsFile;
            _logger = GCMessageLogger.CreateControlLogger(logSettingsFile);
        }

        /// <summary>
        /// ログを書く
        /// </summary>
        public void WriteLog()
        {
            string strText;
            StringBuilder msg;
            int i;
            IUCSequenceEntry entryData;
            UCInjectionInfoMsg injectionInfoMsg;
            string strTextOnlyInjectionInfo;
            // This Debug check gates everything, including the Info notes for a null or empty
            // sequence, so those notes appear only when Debug is enabled.
            if (!_logger.CanLog(WRITE_LEVEL))
            {
                return;
            }

            try
            {
                // シーケンスが Null のとき
                if (_sequence == null)
                {
                    _logger.LogMessage(Calvetix.GCInfrastructureServices.ELogLevel.Info, "[" + this.LOGTITLE + "] Sequence:Null");
                    return;
                }
                // シーケンスのくり返し情報が Null か要素数が0のとき
                if (_sequence.SequenceEntries == null || _sequence.SequenceEntries.Count() == 0)
                {
                    _logger.LogMessage(Calvetix.GCInfrastructureServices.ELogLevel.Info, "[" + this.LOGTITLE + "] Sequence:NoSequenceEntry");
                    return;
                }
                // 以下に文字列を構築
                // 見出し
                msg = new StringBuilder("[" + this.LOGTITLE + "] ");
                // ID を構築
                string strID = string.IsNullOrEmpty(_sequence.SequenceID) ? string.Empty : _sequence.SequenceID;
                // With ID "S1" the text starts "[DownloadSequencce] Sequence:S1, " and the
                // AppendLine call puts the first entry on the next line; a null or empty ID leaves
                // nothing after the colon.
                msg.Append("Sequence:" + strID);
                // シーケンス個数分繰り返し
                msg.AppendLine(", ");
                // Count() is evaluated again on each pass, and each entry ends with a line break,
                // so every entry sits on its own line.
                for (i = 0; i < _sequence.SequenceEntries.Count(); i++)
                {
                    // シーケンスのひとつ(1行分、すなわちインジェクションごと)を得る
                    entryData = _sequence.SequenceEntries[i];
                    // シーケンス文字列を構築
                    msg.Append("LineNo:" + entryData.LineNumber.ToString());
                    msg.Append(", ");
                    msg.Append("MethodID:" + entryData.MethodId.ToString());
                    msg.Append(", ");
                    msg.Append("PretreatID:" + entryData.PretreatId.ToString());
                    msg.Append(", ");
                    msg.Append("Repetations:" + entryData.Repetitions.ToString());
                    msg.Append(", ");
                    // インジェクション情報：UCInjectionInfoMsg クラスのインスタンスを作りメソッド呼び出し
                    injectionInfoMsg = new UCInjectionInfoMsg(entryData.InjectionInfo, this._logSettingsFile);
                    // GetMessage(true) gives the "Injection#i:type," form. It reads
                    // InjectionInfo.Injectors with no null check, so a null there throws and the
                    // whole sequence message is replaced by the Warn exception entry.
                    strTextOnlyInjectionInfo = injectionInfoMsg.GetMessage(true);
                    // シーケンス文字列に追記
                    msg.AppendLine(strTextOnlyInjectionInfo);
                }
                strText = msg.ToString();
                // A typical entry line reads LineNo:1, MethodID:3, PretreatID:0, Repetations:2,
                // followed by the injection text.
                _logger.LogMessage(WRITE_LEVEL, strText);
            }
            catch (System.Exception e)
            {
                // ログ記録エラーの場合
                _logger.LogException(Calvetix.GCInfrastructureServices.ELogLevel.Warn, "Message creation error:", e);
            }
        }
    }
}
