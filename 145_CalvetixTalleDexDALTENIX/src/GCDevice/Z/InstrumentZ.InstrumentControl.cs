/*
 * Gathers the instrument-facing operations of the partial InstrumentZ class. These cover
 * downloading and reading back method parameters, setting the acquisition time, power and key
 * lock, system checks, injection-port and coolant counters, analysis-log reads, per-sample
 * injection setup with Schedule2 transfer, time programs, general parameters and relay events.
 * Parameter changes are staged in _gcParam and pushed over _crcomm by Download or
 * DownloadParamOnly. Single commands go through _gcCommand, and monitored values are read from
 * _gcMonit. Line layout is fetched from _config each time it is needed, and _gcAD may be null. In
 * demo mode several methods skip the device and return defaults or overwrite monitored values
 * instead.
 */
#region Using Directives

using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.GCDevice;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.Schedule;
using Calvetix.TalleDex.DALTENIX.Schedule.Creators;
using Calvetix.TalleDex.DALTENIX.StartUp;
using Calvetix.TalleDex.DALTENIX.SystemCheck;
using Calvetix.TalleDex.DALTENIX.TimeProgram;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;

#endregion // Using Directives

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// GCのコマンドが集約されているクラス
    /// </summary>
    internal partial class InstrumentZ : IDirectCommand
                               , IGCConnection
                               , IGCZSystemCheckWithEstimatedTime
                               , IGCZSystemCheck
                               , IGCZInstrumentAOCOverlap
                               , IGCZAFCLeakCheck
                               , IGCZ_InjMaintenance
                               , IGCZ_PseudoRun
                               , IEndOfDataOperation
    {
        #region IGCInstrument メンバー

        // [M1-E-001]
        /// <summary>
        /// GC のメソッドをダウンロードする
        /// </summary>
        public void Download()
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            // Holds an exception from either transfer step so that the acquisition and bunching
            // setup below still runs; it is rethrown only at the end. If both Download and Update
            // fail, the Update exception replaces the earlier one and is the one thrown.
            Exception firstEx = null;

            try
            {
                _gcParam.Download(_crcomm);
            }
            catch (Exception ex)
            {
                firstEx = ex;
            }

            try
            {
                // Runs even when Download failed, so the parameter state is still refreshed from
                // the device after the transfer attempt.
                _gcParam.Update(_crcomm);
            }
            catch (Exception ex)
            {
                firstEx = ex;
            }

            // 画面表示＆ステータスログデータ収集を行うときに使用する要素の設定
            if (_gcAD != null)
            {
                // Clears the previous per-channel acquisition settings before the loop re-adds
                // them for detectors on existing lines.
                _gcAD.ResetMethodDataAcqSetting();
            }

            // enableAcq becomes true once any detector on an existing line is visited, and maxAntm
            // keeps the longest acquisition time among those detectors.
            bool enableAcq = false;
            float maxAntm = 0.0f;

            GCZLineInfo gczLineInfo = null;
            _config.GetLineInfo(out gczLineInfo);

            // Every LineNo and DetNo value is tried in turn; lines whose LineExist is false and
            // detectors not fitted on the line are skipped.
            Array lineNoArray = Enum.GetValues(typeof(LineNo));
            Array detNoArray = Enum.GetValues(typeof(DetNo));

            foreach (LineNo lineNo in lineNoArray)
            {
                GCZLineItem lineInfo = gczLineInfo.GetLineItem(lineNo);

                if (lineInfo.LineExist == false)
                {
                    continue;
                }

                foreach (DetNo detNo in detNoArray)
                {
                    if (detNo == DetNo.None
                        || lineInfo.ExistDet(detNo) == false)
                    {
                        // この検出器は設置されていない
                        continue;
                    }

                    // The indexer lookup means any detector that a line reports as present must
                    // also be an entry in _dictInstalledGCDetector.
                    GCDetector gcDetector = _dictInstalledGCDetector[detNo];

                    // メソッドファイルの取り込みデータ収集設定
                    MethodDataAcqSettings acqSettings
                        = new MethodDataAcqSettings(gcDetector.IsDataAcquire(),
                                                    gcDetector.GetDataAcqTime(),
                                                    gcDetector.GetDelayTime());
                    EChromDataChannel ch = DetNoToChromDataChannel(detNo);

                    // 画面表示＆ステータスログ収集を行う要素を設定する
                    if (_gcAD != null)
                    {
                        _gcAD.SetMethodDataAcqSettings(ch, acqSettings);
                    }

                    enableAcq = true;

                    // Example: if the detectors on the existing lines have acquisition times 30
                    // and 45, maxAntm ends at 45, and that is the value later sent as "ANTM".
                    float antm = gcDetector.GetDataAcqTime();

                    if (maxAntm < antm)
                    {
                        maxAntm = antm;
                    }
                }

            }
            // <== for (LineNo lineNo in lineNoArray)

            float statusLogTime = 10000f;

            // ANTMにデータ収集時間を送信する
            if (enableAcq)
            {
                // [M2-E-101] データ収集時間が0.01で設定されていると時間切れ解析終了されるため修正
                // データ収集ONの場合は、ステータスログの収集間隔もデータ収集時間に合わせる
                _gcCommand.SetValue("ANTM", maxAntm);
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, string.Format("Send ANTM in InstrumentZ.Download [value:{0}]", maxAntm));
                // With no active detector the status log interval stays at 10000; otherwise it
                // follows maxAntm, for example 45.
                statusLogTime = maxAntm;
            }
            if (_gcAD != null)
            {
                _gcAD.SetStatusLogDataAcqTime(statusLogTime);
            }
            // [/M2-E-101]

            // バンチング 情報を設定する
            Dictionary<EChromDataChannel, int> dictBunchingCount
                = new Dictionary<EChromDataChannel, int>();

            // Unlike the acquisition loop, this loop covers every installed detector whether or
            // not its line exists, and null entries are skipped. Dictionary.Add throws if two
            // detector numbers map to the same channel.
            foreach (KeyValuePair<DetNo, GCDetector> kv in _dictInstalledGCDetector)
            {
                if (kv.Value != null)
                {
                    EChromDataChannel ch = DetNoToChromDataChannel(kv.Key);
                    int bunchingCount = kv.Value.GetBunchingCount();

                    dictBunchingCount.Add(ch, bunchingCount);
                }
            }

            // バンチング処理用にバンチング回数を通知する
            if (_gcAD != null)
            {
                _gcAD.SetBunchingRates(dictBunchingCount, false);
            }

            if (firstEx != null)
            {
                // The caller still sees the transfer failure, but by this point the acquisition,
                // status-log and bunching settings in _gcAD have already been updated.
                throw firstEx;
            }


            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }        

        /// <summary>
        /// Methodのみダウンロードします。監視データは、ダウンロードしません。
        /// </summary>
        private void DownloadParamOnly()
        {
            // Runs the same two transfer steps as Download, without the acquisition, status-log
            // and bunching setup. Here an exception from Download stops Update from running at
            // all.
            _gcParam.Download(_crcomm);
            _gcParam.Update(_crcomm);
        }
        // [/M1-E-001]

        // [M1-E-002]
        /// <summary>
        /// GCコマンドを実行する。
        /// </summary>
        /// <param name="command"> GCコマンド名称 </param>
        public void ExecuteCommand(string command)
        {
            // The command name is passed through to _gcCommand unchanged.
            _gcCommand.CmdExec(command);
        }

        // [/M1-E-002]
        #endregion

        #region IOnlineGCInstrument メンバー

        // [M1-E-004]
        /// <summary>
        /// 電源をオンオフする
        /// </summary>
        public void SystemOnOff(bool onOff)
        {
            // Turning power off aborts any start-up sequence in progress before the off command is
            // sent. Turning power on does not touch _startUpManager.
            if (onOff == false)
            {
                if (_startUpManager != null)
                {
                    _startUpManager.Abort();
                }
            }
            
            _gcCommand.SystemOnOff(onOff);
        }

        
        /// <summary>
        /// キー操作をロックする
        /// </summary>
        /// <param name="onOff"> ロック完了の有無 </param>
        public void KeyLock(bool onOff)
        {
            // true maps to KlokMode.ON and false maps to KlokMode.OFF.
            _gcCommand.KeyLock(onOff ? KlokMode.ON : KlokMode.OFF);
        }

        /// <summary>
        /// 分析時間を変更する
        /// </summary>
        public void ChangeAnalysisTime()
        {
            GCZLineInfo gczLineInfo = null;
            _config.GetLineInfo(out gczLineInfo);

            List<float> antmList = new List<float>();

            // The result never falls below this floor. If every detector reports 0.005, for
            // example, 0.01 is still sent.
            float antm = 0.01f;

            Dictionary<EChromDataChannel, float> dictAntm = new Dictionary<EChromDataChannel, float>();

            foreach (KeyValuePair<DetNo, GCDetector> kv in _dictInstalledGCDetector)
            {
                bool exist = false;
                float antmTmp = 0.01f;

                // Line1が存在するか
                if (gczLineInfo.Line1Item.LineExist)
                {
                    // 検出器がLine1にインストールされているか
                    exist = gczLineInfo.Line1Item.ExistDet(kv.Key);
                    if (exist)
                    {
                        antmList.Add(kv.Value.GetDataAcqTime());
                        antmTmp = kv.Value.GetDataAcqTime();
                        dictAntm.Add(DetNoToChromDataChannel(kv.Key), antmTmp);
                        if (antm < antmTmp)
                        {
                            antm = antmTmp;
                        }
                        // A detector found on Line1 is not checked again on Line2, so its time is
                        // counted only once.
                        continue;
                    }
                }

                // Line2が存在するか
                if (gczLineInfo.Line2Item.LineExist)
                {
                    // 検出器がLine2にインストールされているか
                    exist = gczLineInfo.Line2Item.ExistDet(kv.Key);
                    if (exist)
                    {
                        antmList.Add(kv.Value.GetDataAcqTime());
                        antmTmp = kv.Value.GetDataAcqTime();
                        dictAntm.Add(DetNoToChromDataChannel(kv.Key), antmTmp);
                        if (antm < antmTmp)
                        {
                            antm = antmTmp;
                        }
                    }
                }
            }

            // Nothing is sent when no installed detector sits on an existing line.
            if (antmList.Count == 0)
            {
                return;
            }

            _gcCommand.SetValue("ANTM", antm);

            string message = string.Format("ANTM : {0}", antm);
            NCBMLogger.Logger.LogMessage(ELogLevel.Info, message);

            if (_gcAD != null)
            {
                // _gcAD receives both the overall maximum and each channel's own acquisition time.
                _gcAD.ChangeDataAcqTime(antm, dictAntm);
            }
        }
        // [/M1-E-004]

        #endregion

        // [M1-E-010]
        #region // SystemCheck

        /// <summary>
        /// システムチェック開始
        /// </summary>
        /// <param name="systemCheckSettings">システムチェック設定情報</param>
        public void StartSystemCheck(SystemCheckSettings systemCheckSettings)
        {
            // Each system-check entry point throws InvalidOperationException when no manager has
            // been set, instead of failing with a null reference.
            if (_systemCheckManager == null)
            {
                throw new InvalidOperationException("_systemCheckManager is null");
            }
            _systemCheckManager.Start(systemCheckSettings);
        }

        /// <summary>
        /// システムチェック停止
        /// </summary>
        public void StopSystemCheck()
        {
            if (_systemCheckManager == null)
            {
                throw new InvalidOperationException("_systemCheckManager is null");
            }
            _systemCheckManager.Stop();
        }

        /// <summary>
        /// システムチェック結果取得
        /// </summary>
        /// <param name="systemCheckResult">システムチェック結果</param>
        public void GetSystemCheckResult(out SystemCheckResult systemCheckResult)
        {
            if (_systemCheckManager == null)
            {
                throw new InvalidOperationException("_systemCheckManager is null");
            }
            _systemCheckManager.GetSystemCheckResult(out systemCheckResult);
        }

        /// <summary>
        /// システムチェックステータスモニタ
        /// </summary>
        /// <param name="status">ステータス</param>
        /// <param name="processingItem">処理中項目</param>
        /// <param name="progressPercent">進捗</param>
        public void GetSystemCheckStatus(out SystemCheckStatus status, out SystemCheckProcessing processingItem, out int progressPercent)
        {
            if (_systemCheckManager == null)
            {
                throw new InvalidOperationException("_systemCheckManager is null");
            }
            // The cycle counts returned by the manager are discarded; this method exposes only the
            // status, the processing item and the progress.
            int currentCycle = 0;
            int leakCheckCyclesMax = 0;
            _systemCheckManager.GetSystemCheckStatus(out status, out processingItem, out progressPercent, out currentCycle, out leakCheckCyclesMax);
        }

        #endregion // SystemCheck
        // [/M1-E-010]

        // [M1-E-011]
        #region // IGCInjMentenanceHandler
        /// <summary>
        /// GCインジェクションポートセプタム/インサート使用回数を取得する
        /// </summary>
        /// <param name="injNo">GCインジェクションポート番号</param>
        /// <param name="counterID">カウンタID</param>
        /// <returns>カウント</returns>
        public int GetInjUsedCount(InjNo injNo, InjCounterID counterID)
        {
            // In demo mode the count is reported as 0 without looking up the port configuration or
            // querying the device.
            if (IsDemoMode())
            {
                return 0;
            }
            string command = GetInjUsedCountCommand(injNo, counterID);
            int count = this._gcMonit.GetValue<int>(command);
            return count;
        }

        /// <summary>
        /// GCのヒーターポート接続を取得する。
        /// </summary>
        /// <param name="heaterPort">ヒーターポート接続情報</param>
        /// <returns>ヒーターポート接続時間</returns>
        public int GetCRGCoolantUsedTime(HeaterPort heaterPort)
        {
            string commandID = string.Empty;
            // Only Oven and INJ2 have a coolant-time command. Any other port leaves the command
            // empty, and the method throws ArgumentException.
            if (heaterPort == HeaterPort.Oven)
            {
                commandID = "CLCC";
            }
            else if (heaterPort == HeaterPort.INJ2)
            {
                commandID = "CLAC";
            }

            if (string.IsNullOrEmpty(commandID))
            {
                throw new ArgumentException("heaterPort must be OVEN or INJ2");
            }

            // ミリ秒ー＞秒
            int heaterUsedTimeMilliSec = this._gcMonit.GetValue<int>(commandID);
            // Integer division truncates: 1999 ms gives 1 s, and 999 ms gives 0.
            int heaterUsedTimeSec = heaterUsedTimeMilliSec / 1000;
            return heaterUsedTimeSec;
        }

        /// <summary>
        /// GCインジェクションインジェクションポートセプタム/インサート使用回数をリセットする
        /// </summary>
        /// <param name="injNo">リセットするGCインジェクションポート番号</param>
        /// <param name="counterID">リセットするカウンタID</param>
        public void ResetInjUsedCount(InjNo injNo, InjCounterID counterID)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            NCBMLogger.Logger.LogValue(ELogLevel.Info, "injNo", injNo.ToString());
            NCBMLogger.Logger.LogValue(ELogLevel.Info, "counterID", counterID.ToString());

            // The CLAS value encodes both the carrier port and whether the septum counter or the
            // insert counter is cleared.
            CLASValue clasValue = GetCLASValue(injNo, counterID);
            this._gcCommand.SetValue("CLAS", (int)clasValue);

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// ヒーターポートに接続されているGC-Cryo-Coolantの使用時間をリセットする
        /// </summary>
        /// <param name="heaterPort">やしコマンドを実行するヒーターポート</param>
        public void ResetCRGCoolantTime(HeaterPort heaterPort)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            NCBMLogger.Logger.LogValue(ELogLevel.Info, "heaterPort", heaterPort.ToString());
            // Uses the same Oven/INJ2 command IDs as GetCRGCoolantUsedTime, but here the ID is
            // executed as a command with no value.
            string commandID = string.Empty;
            if (heaterPort == HeaterPort.Oven)
            {
                commandID = "CLCC";
            }
            else if (heaterPort == HeaterPort.INJ2)
            {
                commandID = "CLAC";
            }

            if (string.IsNullOrEmpty(commandID))
            {
                throw new ArgumentException("heaterPort must be OVEN or INJ2");
            }

            // セットコマンドを実行(仕様上、やし値などは必要ない)
            this._gcCommand.CmdExec(commandID);

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// GCインジェクションポート番号と、カウンタIDからCLASコマンドに設定する値を取得する
        /// 【ポイント】Default Instrumentのコマンドのリセット種類が、インジェクションポート番号とカウンタIDが合わなかったため
        /// 新しく作った。
        /// </summary>
        /// <param name="injNo">リセットをするインジェクションポート番号</param>
        /// <param name="counterID">列名文字ID</param>
        /// <returns>CLASにセットするやし値</returns>
        private CLASValue GetCLASValue(InjNo injNo, InjCounterID counterID)
        {
            //例：CirrusのGC
            //コマンド　セプタム　インサート
            //CLAS      CAR1    CAR1（1行目）
            //CLAS      CAR1    CAR2（2行目）
            //CLAS      CAR2    CAR1（3行目）
            //CLAS      CAR2    CAR2（4行目）

            GCZInjectionPortConfig port = null;
            // This method and GetInjUsedCountCommand resolve the port and carrier in the same way.
            // A mapping change must be made in both so that read and reset act on the same
            // counter.
            this._config.GetInjectionPort(injNo, out port);

            if (port == null)
            {
                throw new InvalidOperationException();
            }

            CARPort carPort = CARPort.None;
            bool isSeptum = true;

            // _L counters use the port's FlowPort, and _R counters use the right or reference-gas
            // carrier port. Any other counter ID leaves CARPort.None, and the call throws.
            switch (counterID)
            {
                case InjCounterID.Septum_L:
                    carPort = port.FlowPort;
                    isSeptum = true;
                    break;
                case InjCounterID.Insert_L:
                    carPort = port.FlowPort;
                    isSeptum = false;
                    break;
                case InjCounterID.Septum_R:
                    carPort = port.GetRightOrRefGasCarPort();
                    isSeptum = true;
                    break;
                case InjCounterID.Insert_R:
                    carPort = port.GetRightOrRefGasCarPort();
                    isSeptum = false;
                    break;
            }

            if (carPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            // This initial value is always replaced by one of the two branches below.
            CLASValue resetValue = CLASValue.CAR1Septum;

            if (isSeptum)
            {
                // Example: a septum counter on a port whose FlowPort is CAR2 resolves to whatever
                // GetFwCmd returns for the CAR2 septum.
                resetValue = GetFwCmd.GetCarSeptumUsedCountCLASValue(carPort);
            }
            else
            {
                resetValue = GetFwCmd.GetCarInsertUsedCountCLASValue(carPort);
            }

            return resetValue;
        }

        /// <summary>
        /// GCインジェクションポート番号と、カウンタIDからコマンドを取得する
        /// </summary>
        /// <param name="injNo">GC インジェクションポート番号</param>
        /// <param name="counterID">カウンタID</param>
        /// <returns>コマンド</returns>
        private string GetInjUsedCountCommand(InjNo injNo, InjCounterID counterID)
        {
            GCZInjectionPortConfig port = null;
            this._config.GetInjectionPort(injNo, out port);

            if (port == null)
            {
                throw new InvalidOperationException();
            }

            CARPort carPort = CARPort.None;
            bool isSeptum = true;

            switch (counterID)
            {
                case InjCounterID.Septum_L:
                    carPort = port.FlowPort;
                    isSeptum = true;
                    break;
                case InjCounterID.Insert_L:
                    carPort = port.FlowPort;
                    isSeptum = false;
                    break;
                case InjCounterID.Septum_R:
                    carPort = port.GetRightOrRefGasCarPort();
                    isSeptum = true;
                    break;
                case InjCounterID.Insert_R:
                    carPort = port.GetRightOrRefGasCarPort();
                    isSeptum = false;
                    break;
            }

            if (carPort == CARPort.None)
            {
                throw new InvalidOperationException();
            }

            string command = string.Empty;

            if (isSeptum)
            {
                // The returned name is the monitor command that GetInjUsedCount reads through
                // _gcMonit.GetValue.
                command = GetFwCmd.GetCarSeptumUsedCountMonitCommand(carPort); 
            }
            else
            {
                command = GetFwCmd.GetCarInsertUsedCountMonitCommand(carPort); 
            }

            return command;
        }

        #endregion // IGCInjMentenanceHandler
        // [/M1-E-011]

        // [M1-E-012]
        #region // IAnalysisLogController

        /// <summary>
        /// ステータスログを取得する
        /// </summary>
        /// <param name="analLog">分析ログ</param>
        public void GetStatusInformation(out AnalysisLogReadData analLog)
        {
            // In demo mode the method returns an empty record flagged Failed instead of reading
            // from the device.
            analLog = null;
            if (IsDemoMode())
            {
                analLog = new AnalysisLogReadData();
                analLog.Result = AnlLogErrFlg.Failed;
                return;
            }

            // The read goes into a fixed 1024-byte buffer, and readLength reports how many of
            // those bytes are valid.
            byte[] readData = new byte[1024];
            uint readLength = 0;

            CRError err = this._crcomm.Read("GANR", ref readData, (uint)readData.Length, out readLength);

            if (err != CRError.OK)
            {
                throw new InvalidOperationException();
            }

            if (readLength == 0)
            {
                throw new InvalidOperationException("No AnalysisLog");
            }

            // 読み込んだバイト配列長に合わせてバイト配列を作る
            byte[] buf = new byte[readLength];
            // Only the valid bytes are copied, so SetBytes sees the exact record length; a
            // 300-byte read gives a 300-byte array.
            Buffer.BlockCopy(readData, 0, buf, 0, (int)readLength);

            AnalysisLogReadData analLogReadData = new AnalysisLogReadData();

            // A parse failure is thrown as well. analLog stays null on every throwing path.
            if (!analLogReadData.SetBytes(buf))
            {
                throw new InvalidOperationException("Read AnalysisLog");
            }

            analLog = analLogReadData;
        }

        #endregion // IAnalysisLogController
        // [/M1-E-012]

        // [M1-E-020]
        /// <summary>
        /// サンプル情報を設定する
        /// </summary>
        /// <param name="lineUse">使用するラインの情報</param>
        /// <param name="sampleInfo">サンプル情報</param>
        /// <param name="nextSampleInfo">次サンプル情報</param>
        public void SetSample(bool[] lineUse, SampleInfo[] sampleInfo, SampleInfo[] nextSampleInfo)
        {
            // lineUse and sampleInfo are dereferenced here for logging, before the length check
            // below.
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            string logMessage = string.Empty;

            StringBuilder sb = new StringBuilder();
            sb.Append("SetSample() argument: ");
            for (int i = 0; i < lineUse.Length; i++)
            {
                sb.AppendFormat("lineUse[{0}]:{1},", i, lineUse[i].ToString());
            }
            for (int i = 0; i < sampleInfo.Length; i++)
            {
                if (sampleInfo[i] == null)
                {
                    sb.AppendFormat("SampleInfo[{0}] == null,", i);
                    continue;
                }
                sb.AppendFormat("SampleInfo[{0}] Vial:{1}, Volume:{2},", i, sampleInfo[i].VialNo, sampleInfo[i].Volume);
            }
            if (nextSampleInfo == null)
            {
                sb.Append("NextSampleInfo == null");
            }
            else
            {
                for (int i = 0; i < nextSampleInfo.Length; i++)
                {
                    if (nextSampleInfo[i] == null)
                    {
                        sb.AppendFormat("NextSampleInfo[{0}] == null,", i);
                        continue;
                    }
                    sb.AppendFormat("NextSampleInfo[{0}] Vial:{1}, Volume:{2},", i, nextSampleInfo[i].VialNo, nextSampleInfo[i].Volume);
                }
            }
            logMessage = sb.ToString();
            NCBMLogger.Logger.LogMessage(ELogLevel.Info, logMessage);

            GCZLineInfo gczLineInfo = null;
            _config.GetLineInfo(out gczLineInfo);

            bool existLine2 = gczLineInfo.ExistLine(LineNo.Line2);

            // The method is fixed to two lines. lineUse must have exactly two entries even on a
            // single-line instrument, and sampleInfo is indexed by the same positions.
            if (lineUse.Length != 2)
            {
                throw new ArgumentException("Specify Line2 information");
            }

            // Index 0 is Line1 and index 1 is Line2, matching the positions in lineUse and
            // sampleInfo.
            AOCNo[] aocNoArray = new AOCNo[] { gczLineInfo.Line1Item.GetAOCNo(), gczLineInfo.Line2Item.GetAOCNo() };

            bool existSampleInfoInSchedule2 = false;
            int isno = 0;
            this._gcCommand.GetMonitValue<int>("BART", out isno);
            // A nonzero BART marks the current sample as already handled. Below, its Schedule2
            // data is then not sent on a dual-line instrument and not added as a row on a
            // single-line one.
            if (isno != 0) // いまからRUNする
            {
                existSampleInfoInSchedule2 = true;
            }

            logMessage = string.Format("BART:{0}", isno);
            NCBMLogger.Logger.LogMessage(ELogLevel.Info, logMessage);

            // BARL is read only so that it can be logged. The finally block logs it even if the
            // read throws, in which case the logged value is 0.
            int barl = 0;
            try
            {
                this._gcCommand.GetMonitValue<int>("BARL", out barl);
            }
            finally
            {
                // Runしているかどうかとは無関係に記録する
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, string.Format("BARL:{0}", barl));
            }

            // On a dual-line instrument, AOC settings are applied for each used line that has an
            // AOC and a non-blank sample, and then a single parameter download covers all of them.
            if (existLine2) // Dual Line Instrument
            {
                for (int i = 0; i < 2; i++) // 機種依存：Ｚシリーズは今のところ２Ｌまでしかサポートしていない
                {
                    if (lineUse[i] == false)
                    {
                        // 使わないラインは対象としない
                        continue;
                    }
                    if (aocNoArray[i] == AOCNo.None)
                    {
                        continue;
                    }
                    if (sampleInfo[i].IsBlank) // コマンド送信は未対応
                    {
                        continue;
                    }

                    // The volume passes through decimal before it is cast to float for the AOC.
                    decimal decSplVol = Convert.ToDecimal(sampleInfo[i].Volume);

                    GCAOC aoc = _dictGCAOC[aocNoArray[i]];
                    aoc.SetInjectionVolume((float)decSplVol);

                    //なぜか第二オペランド:回数が入ってなかったので修正
                    aoc.SetMultiInjectionCount((short)sampleInfo[i].MultiInjTimes);
                }

                // This download runs even when every line was skipped.
                DownloadParamOnly();
            }
            else // Single line Instrument
            {
                AOCNo aocNo = gczLineInfo.Line1Item.GetAOCNo();
                if (aocNo != AOCNo.None)
                {
                    // A blank sample gets no AOC settings. In demo mode, ISNO is reset to 0.
                    if (sampleInfo[0].IsBlank) // コマンド送信は未対応
                    {
                        if (IsDemoMode())
                        {
                            _gcMonit.OverwriteValue<short>("ISNO", 0);
                        }
                    }
                    else
                    {
                        decimal decSplVol = Convert.ToDecimal(sampleInfo[0].Volume);

                        GCAOC aoc = _dictGCAOC[aocNo];
                        aoc.SetInjectionVolume((float)decSplVol);

                        //なぜか第二オペランド:回数が入ってなかったので修正
                        aoc.SetMultiInjectionCount((short)sampleInfo[0].MultiInjTimes);
                        // The parameter download happens first. In demo mode, ISNO is then set to
                        // the vial number.
                        DownloadParamOnly();

                        //最近、ミニメソッドのデータではなくこのデータで初キック時のメソッドをダウンロードしているため
                        //デモモード時はISNOを更新してここで1バイアル目の分析開始を行ってもらう
                        if (IsDemoMode())
                        {
                            _gcMonit.OverwriteValue<short>("ISNO", sampleInfo[0].VialNo);
                        }

                    }
                }
            }

            Schedule2FileData thisSchedule2Data = null;
            bool sendScheduleFile2Data = false;

            if (existLine2) // Dual Line Instrument
            {
                // スケジュールファイル作成
                List<AOCNo> lstAocNo = new List<AOCNo>(aocNoArray);
                // The factory builds Schedule2 data for the current and next samples from the
                // per-line AOC numbers and use flags.
                List<bool> lstLineUse = new List<bool>(lineUse);
                DualLineSchedule2FileDataFactory dualSchedule2Factory
                    = new DualLineSchedule2FileDataFactory(lstAocNo, lstLineUse);

                List<SampleInfo> lstSampleInfo = null;
                List<SampleInfo> lstNextSampleInfo = null;

                lstSampleInfo = new List<SampleInfo>(sampleInfo);
                lstNextSampleInfo = new List<SampleInfo>();
                // A null nextSampleInfo becomes an empty list.
                if (nextSampleInfo != null)
                {
                    lstNextSampleInfo.AddRange(nextSampleInfo);
                }

                Schedule2FileData nextSchedule2Data = null;
                dualSchedule2Factory.Create(lstSampleInfo, lstNextSampleInfo, out thisSchedule2Data, out nextSchedule2Data);

                // スケジュールファイルコマンド送信
                if (existSampleInfoInSchedule2 == false)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Send Schedule2File for SampleInfo");
                    sendScheduleFile2Data = SendScheduleFile2Data(thisSchedule2Data);
                }
                else
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Not processed Schedule2 for SampleInfo. (existSampleInfoInSchedule2==true)");
                }

                // The next-sample data is sent whenever the factory produced it, regardless of
                // BART.
                if (nextSchedule2Data != null)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Send Schedule2File for NextSampleInfo");
                    sendScheduleFile2Data = SendScheduleFile2Data(nextSchedule2Data);
                }
                else
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Not Send Schedule2File for NextSampleInfo (nextSchedule2Data == null)");
                }
            }
            else // Single line Instrument
            {
                // On a single-line instrument, one Schedule2 set is built with up to two rows: the
                // current sample (only when BART was 0) and the next sample.
                thisSchedule2Data = new Schedule2FileData();

                Schedule2FileData.RowData rowData = null;

                if (existSampleInfoInSchedule2 == false) // Runしていない状態である
                {
                    rowData = null;
                    CreateSchedule2RowData(sampleInfo[0], out rowData);
                    thisSchedule2Data.AddRow(rowData);
                }

                
                bool containsNextSampleToSchedule2 = false;

                // The next sample is included only when it is present, not blank, and has the same
                // injection volume as the current one. A volume of 1.0 followed by 1.0 is
                // included; 1.0 followed by 2.0 is not.
                if (nextSampleInfo != null
                    && nextSampleInfo[0] != null
                    && nextSampleInfo[0].IsBlank == false)
                {
                    if (sampleInfo[0].Volume == nextSampleInfo[0].Volume) // 注入量が同じ場合のみ、スケジュール2データに入れる。
                    {
                        containsNextSampleToSchedule2 = true;
                    }
                    else
                    {
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Not Create Schedule2Data for NextInjectionInfo (Injection volume is different.");
                    }
                }

                if (containsNextSampleToSchedule2)
                {
                    // 準備開始時点に使用するのデータ
                    rowData = null;
                    CreateSchedule2RowData(nextSampleInfo[0], out rowData);


                    if (rowData != null)
                    {
                        // Clearing the top bit keeps the tag within 0 to 0x7FFFFFFF even after
                        // TickCount has turned negative. A TickCount of -5 is 0xFFFFFFFB as a uint
                        // and becomes 0x7FFFFFFB.
                        uint tag = (uint)Environment.TickCount;
                        tag = tag & 0x7fffffff;
                        rowData.Tag = tag;
                    }
 
                    thisSchedule2Data.AddRow(rowData);
                }

                // The data is passed on even when it has no rows; SendScheduleFile2Data returns
                // false without writing when HasWriteData reports nothing.
                sendScheduleFile2Data = SendScheduleFile2Data(thisSchedule2Data);
            }

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Schedule2FIleの送信を処理のを行う。
        /// </summary>
        /// <param name="schedule2Data">schedule2ファイルのデータ領域</param>
        /// <returns>true:送信した内容が存在する。 false:送信した内容なし</returns>
        private bool SendScheduleFile2Data(Schedule2FileData schedule2Data)
        {
            // Null or empty data is logged and skipped, and the method returns false.
            if (schedule2Data == null)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Schedule2Data Null.");
                return false;
            }
            if (schedule2Data.HasWriteData() == false)
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, "Schedule2Data Not Send.");
                return false;
            }

            byte[] writeData = schedule2Data.GetBytes();

            // In demo mode the content is only logged, and the method still returns true as if the
            // data had been written.
            if (IsDemoMode())
            {
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, schedule2Data.GetLogMessage());
            }
            else
            {
                uint writeLength = 0;

                // [M2-INS-015] 通信I/Fよりファイルに受渡す
                CRError ret = _crcomm.Write("SSCH2", writeData, (uint)writeData.Length, out writeLength);
                // A failed write is logged together with the content and then thrown, which ends
                // SetSample.
                if (ret != CRError.OK)
                {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, schedule2Data.GetLogMessage());
                    Exception ex = new InvalidOperationException("Failed to Send SSCHE2");
                    NCBMLogger.Logger.LogException(ELogLevel.Error, "InstrumentZ.SetSample()", ex);
                    throw ex;
                }
                // [/M2-INS-015]

                NCBMLogger.Logger.LogMessage(ELogLevel.Info, schedule2Data.GetLogMessage());
            }

            return true;
        }

        /// <summary>
        /// サンプル情報からスケジュール２データへの変換を行う
        /// </summary>
        /// <param name="sampleInfo">変換を行うサンプル情報</param>
        /// <param name="rowData">変換したスケジュール２データ</param>
        private void CreateSchedule2RowData(SampleInfo sampleInfo, out Schedule2FileData.RowData rowData)
        {
            rowData = null;
            // A null sample still produces a row, with vial 0 and tag 0, so the caller never
            // receives a null row.
            if (sampleInfo == null)
            {
                rowData = new Schedule2FileData.RowData(0, 0);
                return;
            }

            // Blankの場合は-1バイアルを送信する
            short vialNo = sampleInfo.IsBlank ? (short)(-1) : sampleInfo.VialNo;

            // Example: a blank sample with tag 12 produces a row with vial -1 and tag 12.
            rowData = new Schedule2FileData.RowData(vialNo, sampleInfo.Tag);
        }
        // [/M1-E-020]

        // [M1-E-030]
        #region // IGCSinglePresetRunInterface

        /// <summary>
        /// GC側のプリセット値と温度が一致しているかを確認する
        /// </summary>
        public void Upload()
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            // Only Update is run; nothing is downloaded to the device.
            this._gcParam.Update(this._crcomm);
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }
        #endregion // IGCSinglePresetRunInterface
        // [/M1-E-030]

        // [M1-E-031]
        #region // IGCTimeProgramCommunicator

        /// <summary>
        /// GC機器プロパティに個別設定されていて、ProfileRunControllerで制御しない全般設定データを設定する
        /// タイムプログラム
        /// </summary>
        /// <param name="gcProg">全般設定データ</param>
        public void SetGCTimeProgram(WSTimeProgramData gcProg)
        {
            // The converter is rebuilt from _config on every call. The true flag selects the
            // time-program slot, while SetGCPrerunProgram uses false for the prerun slot. The data
            // is only staged and reaches the device on the next download.
            TimeProgramConverter con = new TimeProgramConverter(this._config);
            List<TimeProgramFileData.TimeProgramLineData> tmp = null;
            con.ToTimeProgramFileData(gcProg, out tmp);
            this._gcParam.SetTimeProgramDataForDownload(true, tmp);
        }

        /// <summary>
        /// GC機器プロパティにGCメソッドから個別設定されていて、ProfileRunControllerで制御しない全般設定データを取得する
        /// </summary>
        /// <param name="gcProg">全般設定データ</param>
        public void GetGCTimeProgram(out WSTimeProgramData gcProg)
        {
            gcProg = null;
            TimeProgramConverter con = new TimeProgramConverter(this._config);
            // Reads back the same slot (true) that SetGCTimeProgram writes.
            con.ToWSTimeProgramData(this._gcParam.GetTimeProgramData(true), out gcProg);
        }

        /// <summary>
        /// GC機器プロパティに個別設定されていて、ProfileRunControllerで制御しない全般設定データを設定する
        /// 予約運転プログラム
        /// </summary>
        /// <param name="gcProg">全般設定データ</param>
        public void SetGCPrerunProgram(WSTimeProgramData gcProg)
        {
            TimeProgramConverter con = new TimeProgramConverter(this._config);
            List<TimeProgramFileData.TimeProgramLineData> tmp = null;
            con.ToTimeProgramFileData(gcProg, out tmp);
            // The false flag selects the prerun slot, which GetGCPrerunProgram reads back.
            this._gcParam.SetTimeProgramDataForDownload(false, tmp);
        }

        /// <summary>
        /// GC機器プロパティにGCメソッドから個別設定されていて、ProfileRunControllerで制御しない全般設定データを取得する
        /// </summary>
        /// <param name="gcProg">全般設定データ</param>
        public void GetGCPrerunProgram(out WSTimeProgramData gcProg)
        {
            gcProg = null;
            TimeProgramConverter con = new TimeProgramConverter(this._config);
            con.ToWSTimeProgramData(this._gcParam.GetTimeProgramData(false), out gcProg);
        }
        #endregion // IGCTimeProgramCommunicator
        // [/M1-E-031]

        // [M1-E-032]
        #region // IProfileRunController

        /// <summary>
        /// GC機器プロパティに個別設定されていて、ProfileRunControllerで制御しない全般設定データを設定する
        /// </summary>
        /// <param name="code">設定する全般設定</param>
        /// <param name="value">設定値</param>
        public void SetGeneralParameter(ParamCodeGCGeneral code, float value)
        {
            // Codes that have no command are silently ignored. The value is staged in _gcParam and
            // reaches the device on the next Download.
            string command = GetGeneralParameterCommand(code);
            if (string.IsNullOrEmpty(command))
            {
                return;
            }

            this._gcParam.SetValueForDownload<float>(command, value);
        }

        /// <summary>
        /// GC機器プロパティにGCメソッドから個別設定されていて、ProfileRunControllerで制御しない全般設定データを取得する
        /// </summary>
        /// <param name="code">取得する全般設定</param>
        /// <returns>取得した設定値</returns>
        public float GetGeneralParameter(ParamCodeGCGeneral code)
        {
            float ret = 0;
            string command = GetGeneralParameterCommand(code);
            if (string.IsNullOrEmpty(command))
            {
                // An unmapped code returns 0, which cannot be told apart from a stored 0.
                return ret;
            }

            ret = this._gcParam.GetValue<float>(command);
            return ret;
        }

        /// <summary>
        /// 全般設定の種類に合わせたコマンドの取得
        /// </summary>
        /// <param name="code">全般設定</param>
        /// <returns>コマンド</returns>
        private string GetGeneralParameterCommand(ParamCodeGCGeneral code)
        {
            string command = string.Empty;

            // Each mapped code yields exactly one command name, and any unlisted code returns an
            // empty string.
            switch (code)
            {
                case ParamCodeGCGeneral.ReadyHeaterPort:
                    command = "RDY1";
                    break;

                case ParamCodeGCGeneral.ReadyDetFTDBID:
                    command = "RDY2";
                    break;

                case ParamCodeGCGeneral.ReadyCarrierFlowControl:
                    command = "RDY3";
                    break;

                case ParamCodeGCGeneral.ReadyDetAPC:
                    command = "RDY4";
                    break;

                case ParamCodeGCGeneral.ReadyAuxAPC1_16:
                    command = "RDY5";
                    break;

                case ParamCodeGCGeneral.ReadyAuxAPC17_18:
                    command = "RDY6";
                    break;

                case ParamCodeGCGeneral.ReadyBaselineDrift:
                    command = "RDY7";
                    break;

                case ParamCodeGCGeneral.AutoZeroAfterReady:
                    command = "AUTZ";
                    break;

                case ParamCodeGCGeneral.AutoIgnite:
                    command = "ATIG";
                    break;

                case ParamCodeGCGeneral.ReadyAMC:
                    command = "RDY8";
                    break;

                case ParamCodeGCGeneral.PrepStartMode:
                    command = "BTPR";
                    break;
                default:
                    break;
            }

            return command;
        }
        #endregion // IProfileRunController
        // [/M1-E-032]

        // [M1-E-040]
        #region // IGCRelayEvent

        /// <summary>
        /// リレーのオン/オフを切り替える
        /// </summary>
        /// <param name="relayNo">リレー番号</param>
        /// <param name="newValue">リレーに設定する値</param>
        public void RelayOnOff(RelayEventNo relayNo, RelayStatus newValue)
        {
            // The relay number is sent as the EVNT value, negated for CloseOrPtA: closing relay 3
            // sends -3, and any other status sends 3.
            short ev = (short)relayNo;
            if (newValue == RelayStatus.CloseOrPtA)
            {
                ev *= -1;
            }

            // GCにコマンドを送信する
            this.ExecuteEvent(ev);

            // In demo mode there is no device feedback, so the monitored relay bits are updated
            // directly. CloseOrPtA sets the mask bits, and any other status clears them.
            if (IsDemoMode())
            {
                string command = string.Empty;
                ushort mask = 0;
                GCMonit.GetMonitRelayCommandAndMask(relayNo, out command, out mask);
                ushort relayFlag = this._gcMonit.GetValue<ushort>(command);
                if (newValue == RelayStatus.CloseOrPtA)
                {
                    relayFlag |= mask;
                }
                else
                {
                    // Example: a flag of 0x0005 with a mask of 0x0004 becomes 0x0001.
                    relayFlag &= (ushort)~mask;
                }

                this._gcMonit.OverwriteValue<ushort>(command, relayFlag);
            }
        }

        /// <summary>
        /// EVNTコマンドを発行して、動作を実行させる。
        /// </summary>
        /// <param name="eventNo">発行したいコマンド</param>
        public void ExecuteEvent(short eventNo)
        {
            this._gcCommand.SetValue("EVNT", eventNo);
        }
        #endregion // IGCRelayEvent
        // [/M1-E-040]

        // [M1-E-041]
        #region // AdhocRun

        /// <summary>
        /// AdhocRun ON or OFF
        /// </summary>
        /// <param name="enable">true:AdhocRun on</param>
        public void EnableAdhocRun(bool enable)
        {
            // This only stores the flag; no command is sent to the device.
            this._enableAdhocRun = enable;
        }

        /// <summary>
        /// AdhocRun 有効無効
        /// </summary>
        /// <returns>true:AdhocRunが使用できる</returns>
        public bool IsEnableAdhocRun()
        {
            // Ad hoc runs count as usable only when _gcAD exists and the flag has been enabled.
            if (this._gcAD == null)
            {
                return false;
            }
            return this._enableAdhocRun;
        }
        #endregion // AdhocRun
        // [/M1-E-041]

        #region IGCZInstrumentAOCOverlap メンバー

        /// <summary>
        /// Ready時のReady判定信号の極性を設定する。
        /// </summary>
        /// <param name="signalPolarity"></param>
        public void SetAOCReadySignalPolarity(ReadySignalPolarity signalPolarity)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            // The polarity is sent as its numeric enum value under "RSIG".
            this._gcCommand.SetValue("RSIG", (short)signalPolarity);
            NCBMLogger.Logger.LogValue(ELogLevel.Info, "signalPolarity", signalPolarity.ToString());
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }


        #endregion
    }
}
