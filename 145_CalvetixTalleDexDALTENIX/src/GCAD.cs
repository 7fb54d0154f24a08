/*
 * Runs a background polling loop that reads chromatogram data for each enabled channel and
 * status-log data, either over the communication link or from a demo source. It appends what it
 * reads into per-channel and status-log holders and raises events carrying them. The constructor
 * creates one holder per channel value and reads the status-log parameter count. Start stores the
 * settings and runs DataAcqProcedure on a new thread, and Stop sets a flag and joins that thread.
 * Each cycle sleeps the interval minus the previous cycle's work time, then handles
 * soft-switch-off and pseudo-run transitions, reads, and raises DataAcquired and in-analysis edge
 * events. PreDataAcq and PostDataAcq bracket the loop: they switch the device-side buffers on and
 * off and purge them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.DataAcq;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Configuration data for data acquisition.
    /// </summary>
    public class DataAcqSettings {
        /// <summary>
        /// Each flag selects one input for the loop. The four channel flags map one-to-one to Ch1
        /// through Ch4 in DataAcqProcedure, PreDataAcq, PostDataAcq and SetBunchingRates.
        /// </summary>
        public bool AcquireCh1;
        public bool AcquireCh2;
        public bool AcquireCh3;
        public bool AcquireCh4;
        public bool AcquireStatusLog;

        /// <summary>
        /// Field-by-field copy; SetBunchingRates uses it to restart with a snapshot of the running
        /// settings. A null argument throws NullReferenceException.
        /// </summary>
        public DataAcqSettings(DataAcqSettings other) {
            AcquireCh1 = other.AcquireCh1;
            AcquireCh2 = other.AcquireCh2;
            AcquireCh3 = other.AcquireCh3;
            AcquireCh4 = other.AcquireCh4;
            AcquireStatusLog = other.AcquireStatusLog;
        }

        /// <summary>
        /// The default acquires only channel 1 and the status log.
        /// </summary>
        public DataAcqSettings() {
            AcquireCh1 = true;
            AcquireCh2 = false;
            AcquireCh3 = false;
            AcquireCh4 = false;
            AcquireStatusLog = true;
        }

    }

    /// <summary>
    /// Data acquisition component
    /// </summary>
    public class GCAD
    {
        public delegate void ChromDataAcquiredEventHandler(object sender, ChromDataAcquiredEventArg e);
        public event ChromDataAcquiredEventHandler ChromDataAcquired;

        public delegate void StatusLogAcquiredEventHandler(object sender, StatusLogAcquiredEventArg e);
        public event StatusLogAcquiredEventHandler StatusLogAcquired;

        public delegate void DataAcquiredEventHandler(object sender, DataAcquiredEventArg e);
        /// <summary>
        /// Raised synchronously on the acquisition thread, once per cycle that read any data.
        /// Handler time falls between the two tick readings, so a slow handler shortens the next
        /// sleep.
        /// </summary>
        public event DataAcquiredEventHandler DataAcquired;
        
        /// <summary>
        /// Relayed from the demo source. The subscription is made only when the constructor gets
        /// demoMode true, so turning IsDemoMode on later does not add it.
        /// </summary>
        public event EventHandler DemoDataAcquireFinished;
        /// <summary>
        /// Raised on the acquisition thread when CurrentlyInAnalysis differs from the previous
        /// cycle's value; see FireInAnalysisEvent.
        /// </summary>
        public event EventHandler StartedInAnalysis;
        public event EventHandler FinishedInAnalysis;

        /// <summary>
        /// Raised once, after the loop has exited because a read failed or threw, and before
        /// PostDataAcq.
        /// </summary>
        public event EventHandler DataAcqErrorOccurred;

        private ICRComm _crComm;
        private string _systemID = string.Empty;
        private DataAcqSettings _dataAcqSettings;
        /// <summary>
        /// Target cycle period. Each sleep is this value minus the previous cycle's work time.
        /// </summary>
        private int _dataAcqInterval = 1000; // msec.
        /// <summary>
        ///  積算値パラメータ数
        /// </summary>
        private int _statusLogParameterNum = 60;

        /// <summary>
        /// Filled in the constructor with one holder for every channel enum value, so indexing by
        /// any defined channel succeeds.
        /// </summary>
        private Dictionary<EChromDataChannel, ChromDataHolder> _dictChromDataHolder = new Dictionary<EChromDataChannel, ChromDataHolder>();
        private StatusLogDataHolder _statusLogDataHolder = new StatusLogDataHolder();

        // analysis/aquisition thread
        private Thread _dataAcqThread;
        /// <summary>
        /// Checked at the top of each loop pass. A stop request therefore takes effect after the
        /// current sleep and read cycle.
        /// </summary>
        private bool _requestStopDataAcqThread = false;
        private DataAcq.GCADDemoMode _demoMode;

        /// <summary>
        /// CurrentlyInAnalysis from the previous cycle. It starts false and Stop does not reset it,
        /// so an analysis already running when the loop first runs fires StartedInAnalysis.
        /// </summary>
        private bool _previousInAnalysis = false;

        /// <summary>
        /// The requested pseudo-run state. StartPseudoRun and StopPseudoRun write it, and Start,
        /// Stop and Initialize clear it. The loop clears it once a pseudo run has finished. The
        /// loop compares it with its local copy to detect start and stop edges.
        /// </summary>
        private bool _isPseudoRun = false;

        /// <summary>
        /// Forwards to the demo source's flag. Every demo-or-device branch in this class reads it
        /// at the time of the call.
        /// </summary>
        public bool IsDemoMode {
            get { return _demoMode.DemoMode; }
            set { _demoMode.DemoMode = value; }
        }

        /// <summary>
        /// SoftSwitch切断を検出したら、次のDataAcq後にPurge(STLB, DTBn)を行う。
        /// </summary>
        private bool _notifiedSoftSwitchOff = false;

        /// <summary>
        /// クロマ・積算値取り込み中ならtrue
        /// </summary>
        private bool _nowDataAcqProcessing = false;
        /// <summary>
        /// Written only by the acquisition thread. It becomes true at the end of each normal cycle
        /// and false during soft-switch-off handling and after the loop ends.
        /// </summary>
        public bool NowDataAcqProcessing {
            get { return _nowDataAcqProcessing; }
        }

        /// <summary>
        /// True, if any chromatogram data holder or the status log data holder
        /// is currently in analysis.
        /// </summary>
        public bool CurrentlyInAnalysis {
            // Any holder counts, including channels that are not being acquired.
            get {
                foreach (KeyValuePair<EChromDataChannel, ChromDataHolder> entry in _dictChromDataHolder) {
                    if (entry.Value.CurrentlyInAnalysis) {
                        return true;
                    }
                }
                
                if (_statusLogDataHolder.CurrentlyInAnalysis) {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Initialize throws InvalidOperationException when crComm is null, even in demo mode, so a
        /// link object is always required.
        /// </summary>
        public GCAD(string systemID, ICRComm crComm, bool demoMode) {
            _systemID = systemID;
            _crComm = crComm;

            // 各chに対応するdataHolderを作成
            Array chArray = Enum.GetValues(typeof(EChromDataChannel));
            foreach (EChromDataChannel ch in chArray) {
                _dictChromDataHolder.Add(ch, new ChromDataHolder());
            }

            _demoMode = new GCADDemoMode();
            _demoMode.DemoMode = demoMode;
            if (demoMode) {
                _demoMode.DemoDataAcquireFinished += new EventHandler(DemoMode_DemoDataAcquireFinished);
            }

            Initialize();
        }

        void DemoMode_DemoDataAcquireFinished(object sender, EventArgs e) {
            if (DemoDataAcquireFinished != null) {
                DemoDataAcquireFinished(this, new EventArgs());
            }

        }

        /// <summary>
        /// Takes the status-log parameter count from the demo source or from the STLN monitor
        /// value. A failed read, or a count of 0 or less, keeps the current value (60 initially),
        /// which then sizes the status-log holder.
        /// </summary>
        private void Initialize() {
            if (_crComm == null)
                throw new InvalidOperationException();

            _isPseudoRun = false;

            int statusLogNum = 0;
            CRError err = CRError.OK;
            // 積算値パラメータ数取得
            if (IsDemoMode) {
                statusLogNum = _demoMode.StatusLogNum;
            }
            else {
                err = _crComm.Monit("STLN", out statusLogNum);
            }

            if (err == CRError.OK && statusLogNum > 0) {
                _statusLogParameterNum = statusLogNum;
            }
            // 積算値データホルダ初期化
            _statusLogDataHolder.SetStatusLogNum(_statusLogParameterNum);
        }

        /// <summary>
        /// Start data acquisition thread
        /// </summary>
        /// <param name="dataAcqSettings"></param>
        public void Start(DataAcqSettings dataAcqSettings) {
            // A running loop is stopped and joined first, so a second Start restarts rather than
            // adding a thread.
            _isPseudoRun = false;

            if (dataAcqSettings == null) {
                throw new ArgumentNullException();
            }

            if (_dataAcqThread != null && _dataAcqThread.IsAlive) {
                Stop();
            }

            // The loop copies the channel flags when its thread starts. PostDataAcq and
            // SetBunchingRates read this object again later, so changing it after Start can make
            // them disagree with what the loop enabled.
            _dataAcqSettings = dataAcqSettings;

            // Starts a thread when none exists or the referenced one has already finished.
            if (_dataAcqThread == null || !_dataAcqThread.IsAlive) {
                this._dataAcqThread = new Thread(DataAcqProcedure);
                _dataAcqThread.Start();
            }
        }

        /// <summary>
        /// Stop data acquisition thread
        /// </summary>
        public void Stop() {
            // The flag is set before Join so the loop can see it. Join blocks the caller until the
            // loop has run the error event and PostDataAcq and returned.
            _requestStopDataAcqThread = true;
            if (_dataAcqThread != null) {
                _dataAcqThread.Join();
                _dataAcqThread = null;
                _requestStopDataAcqThread = false;
            }

            _isPseudoRun = false;
        }

        /// <summary>
        /// The frequency of data acquisition is _dataAcqInterval.
        /// The time spent acquiring data is subtracted from the next wait.
        /// </summary>
        private void DataAcqProcedure() {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            _nowDataAcqProcessing = false;

            // Runs on the acquisition thread before the channel list is built, so the device
            // buffers are purged and enabled before the first read.
            PreDataAcq();

            // 取得するchの選択 
            List<EChromDataChannel> acqChList = new List<EChromDataChannel>();
            // Channel order here fixes the read order in each cycle. The list is built once per
            // thread start, so a settings change needs a restart to take effect.
            if (_dataAcqSettings.AcquireCh1) { acqChList.Add(EChromDataChannel.Ch1); }
            if (_dataAcqSettings.AcquireCh2) { acqChList.Add(EChromDataChannel.Ch2); }
            if (_dataAcqSettings.AcquireCh3) { acqChList.Add(EChromDataChannel.Ch3); }
            if (_dataAcqSettings.AcquireCh4) { acqChList.Add(EChromDataChannel.Ch4); }
            bool acqStatusLog = _dataAcqSettings.AcquireStatusLog;

            NCBMLogger.Logger.LogMessage(ELogLevel.Info,
"GCAD.DataAcqProcedure() After PreDataAcq");

            // データホルダの時間をリセット
            ResetRT();

            CRError err = CRError.OK;

            // One buffer is reused for every channel and for the status log. Each read returns at
            // most 80000 bytes, and the holders receive only the first actual bytes.
            int maxReadByteNum = 80000; //16000 * 5
            byte[] buf = new byte[maxReadByteNum];
            // Starting at 0 makes the first sleep a full interval.
            int passedTimeMs = 0; // データ取得にかかった時間

            if ( IsDemoMode ) {
                _demoMode.DataAcqInterval = _dataAcqInterval;

                _demoMode.SetDataAcqChannels(acqChList, acqStatusLog);
                _demoMode.StartAD();
            }

            bool dataAcqError = false;
            bool isPseudoRunning = false;
            while (!_requestStopDataAcqThread) {
                // For example, a 1000 ms interval and a previous cycle of 300 ms give a 700 ms
                // sleep. A cycle of 1000 ms or more gives 1 ms, which keeps the loop from sleeping
                // zero, a negative value that throws, or -1, which sleeps forever.
                int sleepTime = _dataAcqInterval - passedTimeMs;
                if (sleepTime < 1) {
                    sleepTime = 1;
                }

                Thread.Sleep(sleepTime);

                // While the flag is set, no data is read. Each pass polls SFSW, and only when it
                // reports EndStartUp does it clear the flag, restart elapsed time and purge the
                // buffers. In demo mode the flag is just cleared.
                if (_notifiedSoftSwitchOff) {
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info,
    "GCAD:NotifiedSoftSwitchOff");

                    if (IsDemoMode) {
                        _notifiedSoftSwitchOff = false;
                    }
                    else {
                        int inData = 0;
                        _crComm.Monit("SFSW", out inData);
                        // Enum.ToObject also accepts values that SoftSW does not define, and any
                        // value other than EndStartUp takes the waiting branch.
                        SoftSW soft = (SoftSW)Enum.ToObject(typeof(SoftSW), inData);
                        if (soft == SoftSW.EndStartUp) {
                            _notifiedSoftSwitchOff = false;
                            ResetRT();

                            Purge();

                            NCBMLogger.Logger.LogMessage(ELogLevel.Info,
    "GCAD:EndStartUp");
                        }
                        else {
                            NCBMLogger.Logger.LogMessage(ELogLevel.Info,
    "GCAD:SoftSwitch Off or Transition");
                        }
                    }

                    // 再開するときにSleep(sleepTime)が走るので、15msたす
                    passedTimeMs = 15;
                    _nowDataAcqProcessing = false;
                }
                else {
                    // The work time measured from here includes reads, appends, event handlers and
                    // logging.
                    int tickCountBeforeConn = Environment.TickCount;

                    DataAcquiredEventArg eventArg = new DataAcquiredEventArg();

                    // A rising request restarts elapsed time and switches every holder into
                    // pseudo-run mode, acquired or not. A falling request switches them back. Only
                    // the holders' modes change here; the request itself is cleared further down
                    // once the run ends.
                    if (!isPseudoRunning && _isPseudoRun) {
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info,
    "GCAD.DataAcqProcedure:StartPseudoRun");

                        ResetRT();
                        foreach (KeyValuePair<EChromDataChannel, ChromDataHolder> keyValuePair in _dictChromDataHolder) {
                            keyValuePair.Value.SetPseudoRunMode(true);
                        }
                        _statusLogDataHolder.SetPseudoRunMode(true);
                    }
                    else if (isPseudoRunning && !_isPseudoRun) {
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info,
    "GCAD.DataAcqProcedure:StopPsuedoRun");

                        foreach (KeyValuePair<EChromDataChannel, ChromDataHolder> keyValuePair in _dictChromDataHolder) {
                            keyValuePair.Value.SetPseudoRunMode(false);
                        }
                        _statusLogDataHolder.SetPseudoRunMode(false);
                    }
                    isPseudoRunning = _isPseudoRun;

                    try {
                        UInt32 actual = 0;

                        // 指定チャンネルのクロマデータ取得
                        foreach (EChromDataChannel ch in acqChList) {
                            // Every channel has a holder from the constructor, so this lookup does
                            // not miss.
                            ChromDataHolder dataHolder = _dictChromDataHolder[ch];
                            actual = 0;
                            if (IsDemoMode) {
                                _demoMode.GetChromData(ch, ref buf, (UInt32)maxReadByteNum, out actual);
                                err = CRError.OK;
                            }
                            else {
                                // The read target is GBUF. followed by the channel enum's
                                // underlying integer.
                                string target = string.Format("GBUF.{0}", (int)ch);
                                err = _crComm.Read(target, ref buf, (UInt32)maxReadByteNum, out actual);
                            }

                            // A successful read of zero bytes is not an error. The holder is
                            // untouched and the channel is not registered, so an event may carry
                            // only some channels.
                            if (err == CRError.OK && actual > 0) {
                                dataHolder.Append(buf, (int)actual);

                                // データ取込み完了後、eventArgにデータホルダを登録
                                eventArg.RegisterChromData(ch, dataHolder);
                            }
                            else if( err != CRError.OK ) {
                                dataAcqError = true;
                                NCBMLogger.Logger.LogMessage(ELogLevel.Error,
                                        string.Format("DataAcqProcedure() - GBUF.{0} [{1}]", ch, err));
                                // This break leaves only the channel loop. The check below then
                                // leaves the while loop, so the status log is skipped and no
                                // DataAcquired is raised, even for channels already appended this
                                // cycle.
                                break;
                            }
                        }

                        if (dataAcqError) {
                            break;
                        }

                        if (acqStatusLog) {
                            actual = 0;
                            if (IsDemoMode) {
                                _demoMode.GetMonitData(ref buf, (UInt32)maxReadByteNum, out actual);
                                err = CRError.OK;
                            }
                            else {
                                err = _crComm.Read("GBUFS", ref buf, (UInt32)maxReadByteNum, out actual);
                            }

                            // Same rule as the channels: zero bytes is skipped and any error ends
                            // acquisition.
                            if (err == CRError.OK && actual > 0 ) {
                                _statusLogDataHolder.Append(buf, (int)actual);

                                eventArg.RegisterStatusLogData(_statusLogDataHolder);
                            }
                            else if ( err != CRError.OK ) {
                                dataAcqError = true;
                                NCBMLogger.Logger.LogMessage(ELogLevel.Error,
                                        string.Format("DataAcqProcedure() - GBUFS [{0}]", err));
                                // This break is not inside a nested loop, so it leaves the while
                                // loop directly.
                                break;
                            }
                        }
                    }
                    catch ( Exception ex ) {
                        // An exception from any read or append ends the loop the same way as a
                        // read error.
                        dataAcqError = true;
                        NCBMLogger.Logger.LogException(
                            ELogLevel.Error, "DataAcqProcedure", ex);
                        break;
                    }

                    // Raised only when at least one channel or the status log was registered in
                    // this cycle.
                    if (eventArg.HasData()) {
                        // データ取り込み完了を通知
                        FireDataAcquired(eventArg);
                    }

                    // Read after this cycle's data has been appended to the holders.
                    bool inAnalysis = CurrentlyInAnalysis;

                    // 解析状態通知
                    if (_previousInAnalysis != inAnalysis) {
                        string message = "DataAcqProcedure() : CurrentlyInAnalysis Changed " + (inAnalysis ? "[OFF -> ON]" : "[ON -> OFF]");
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info, message);
                        FireInAnalysisEvent(inAnalysis);
                    }

                    _previousInAnalysis = inAnalysis;

                    int tickCountAfterConn = Environment.TickCount;
                    // Negative differences are clamped to 0, so the next sleep is never longer
                    // than one interval.
                    passedTimeMs = tickCountAfterConn - tickCountBeforeConn;
                    if (passedTimeMs < 0) {
                        passedTimeMs = 0;
                    }
                    // A slow cycle only logs a warning. At 800 ms, for example, the next sleep
                    // becomes 200 ms.
                    if (passedTimeMs > 750) {
                        NCBMLogger.Logger.LogMessage(ELogLevel.Warn,
                            string.Format("GCAD.DataAcqProcedure() >750ms <processingTime:{0}ms>", passedTimeMs));
                    }

                    // The loop ends a pseudo run by itself once analysis is over while a holder is
                    // still in pseudo-run mode. On the next cycle the falling edge switches the
                    // holders back.
                    if (_isPseudoRun && !inAnalysis && IsDataHolderInPseudoRun()) {
                        _isPseudoRun = false;

                        NCBMLogger.Logger.LogMessage(ELogLevel.Info,
    "GCAD.DataAcqProcedure:_isPseudRun = false;");
                    }

                    _nowDataAcqProcessing = true;
                }
            } // while(!_requestStopDataAcqThread)

            // Reached on a stop request and on every error break.
            _nowDataAcqProcessing = false;

            // The error event is raised on the acquisition thread before the buffers are switched
            // off and purged.
            if( dataAcqError ) {
                FireDataAcqErrorOccurred();
            }

            // Switches off the buffers chosen by _dataAcqSettings as it stands now, not by the
            // flags this loop copied at start.
            PostDataAcq();
            
            if (IsDemoMode) {
                _demoMode.StopAD();
            }
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Purge clears four channel buffers, whichever channels are acquired.
        /// </summary>
        private static int MAX_CHANNEL_NUM = 4;

        private void FireDataAcquired(DataAcquiredEventArg eventArg) {
            if (DataAcquired != null) {
                DataAcquired(this, eventArg);
            }
        }

        /// <summary>
        /// Each call runs the handler on a new thread. Channel and holder are packed into an object
        /// array that ChromDataAcquiredEventProc unpacks in the same order.
        /// </summary>
        private void FireChromDataAcquired(EChromDataChannel channel, ChromDataHolder targetChromDataHolder) {
            if (ChromDataAcquired != null) {
                Thread th = new Thread(ChromDataAcquiredEventProc);
                object param = new object[] { channel, targetChromDataHolder };
                th.Start(param);
            }
        }

        private void ChromDataAcquiredEventProc(object param) {
            object[] objects = (object[])param;
            EChromDataChannel channel = (EChromDataChannel)objects[0];
            ChromDataHolder targetChromDataHolder = (ChromDataHolder)objects[1];

            ChromDataAcquired(this, new ChromDataAcquiredEventArg(channel, targetChromDataHolder));
        }

        /// <summary>
        /// Each call runs the handler on a new thread, which reads the shared status-log holder.
        /// </summary>
        private void FireStatusLogAcquired() {
            if (StatusLogAcquired != null) {
                Thread th = new Thread(StatusLogAcquiredEventProc);
                th.Start();
            }
        }

        private void StatusLogAcquiredEventProc() {
            StatusLogAcquired(this, new StatusLogAcquiredEventArg(_statusLogDataHolder));
        }

        /// <summary>
        /// 起動時は前のデータが残っていることがあるので、初回のPreDataAcq(STLB, DTBn)で消去する。
        /// GBSnをオンして、GBSSもオンして、かつGBSSの変化を待たずに直ちにデータ取得する。
        /// </summary>
        private void PreDataAcq() {
            if (IsDemoMode) {
                return;
            }

            Purge();

            // データ準備完了でon
            bool onOff = true;

            int baseRate = 40;

            // Per channel, the buffer is enabled with GBSn set to 1.0, then SBCn is read and
            // stored as that holder's base rate. The Get result is not checked.
            if (_dataAcqSettings.AcquireCh1) {
                SendGBSn(1, onOff);
                GetSBCn(1, out baseRate);
                // サンプリング論理ベースレートを記憶
                _dictChromDataHolder[EChromDataChannel.Ch1].SetInstBaseRate(baseRate);
            }

            if (_dataAcqSettings.AcquireCh2) {
                SendGBSn(2, onOff);
                GetSBCn(2, out baseRate);
                // サンプリング論理ベースレートを記憶
                _dictChromDataHolder[EChromDataChannel.Ch2].SetInstBaseRate(baseRate);
            }

            if (_dataAcqSettings.AcquireCh3) {
                SendGBSn(3, onOff);
                GetSBCn(3, out baseRate);
                // サンプリング論理ベースレートを記憶
                _dictChromDataHolder[EChromDataChannel.Ch3].SetInstBaseRate(baseRate);
            }

            if (_dataAcqSettings.AcquireCh4) {
                SendGBSn(4, onOff);
                GetSBCn(4, out baseRate);
                // サンプリング論理ベースレートを記憶
                _dictChromDataHolder[EChromDataChannel.Ch4].SetInstBaseRate(baseRate);
            }

            // The status log follows the same pattern: GBSS is enabled, then SBCS is read into the
            // status-log holder's sampling rate.
            if (_dataAcqSettings.AcquireStatusLog) {
                SendGBSS(onOff);
                int basRateStatusLog = 1000;
                _crComm.Get("SBCS", out basRateStatusLog);
                _statusLogDataHolder.SetInstSamplingRate(basRateStatusLog);
            }
        }

        /// <summary>
        /// Channel numbers 1 to 4 select SBC1 to SBC4.
        /// </summary>
        private CRError GetSBCn(int no, out int baseRate) {
            string param = string.Format("SBC{0}", no);
            return _crComm.Get(param, out baseRate);
        }

        /// <summary>
        /// Writes 1.0 for on and 0.0 for off to GBS1 through GBS4.
        /// </summary>
        private CRError SendGBSn(int no, bool onoff) {
            float value = onoff ? 1.0f : 0.0f;
            string param = string.Format("GBS{0}", no);
            return _crComm.Set(param, value);
        }

        private CRError SendGBSS(bool onoff) {
            float value = onoff ? 1.0f : 0.0f;
            return _crComm.Set("GBSS", value);
        }

        /// <summary>
        /// Purge処理 = DTBn(n=Ch1～Ch4), STLB
        /// DTBn : クロマトグラムデータ破棄(n=Ch1～Ch4)
        /// STLB : 積算値バッファ消去
        /// </summary>
        private void Purge() {
            if (IsDemoMode) {
                return;
            }
            // i runs from 0 to 3, giving DTB1 through DTB4, then STLB runs once. No Exec result is
            // checked.
            for (int i = 0; i < MAX_CHANNEL_NUM; ++i) {
                string exec = string.Format("DTB{0}", i + 1);
                _crComm.Exec(exec);
            }
            _crComm.Exec("STLB");
        }

        /// <summary>
        /// Reverses PreDataAcq: the same buffers are set to 0.0, then everything is purged.
        /// </summary>
        private void PostDataAcq() {
            if (IsDemoMode) {
                return;
            }
            // データ不要でoff
            bool onOff = false;

            if ( _dataAcqSettings.AcquireCh1 ) {
                SendGBSn(1, onOff);
            }
            if ( _dataAcqSettings.AcquireCh2 ) {
                SendGBSn(2, onOff);
            }
            if ( _dataAcqSettings.AcquireCh3 ) {
                SendGBSn(3, onOff);
            }
            if ( _dataAcqSettings.AcquireCh4 ) {
                SendGBSn(4, onOff);
            }
            if ( _dataAcqSettings.AcquireStatusLog ) {
                SendGBSS(onOff);
            }

            Purge();
        }

        // ADのステータスがStartingやRunningの場合にバンチングレートの変更は行うべきではない。
        // そのため、autoRestart付きのオーバーロードメソッドを追加した。
        public void SetBunchingRates(Dictionary<EChromDataChannel, int> dictBunchingRates) {
            // Applies each given rate at once, with no restart, even while the loop is reading.
            // Channels not listed keep their rate.
            foreach (KeyValuePair<EChromDataChannel, int> entry in dictBunchingRates) {
                _dictChromDataHolder[entry.Key].BunchingCount = entry.Value;
            }
        }
        /// <summary>
        /// Changes on channels that are not acquired are applied without stopping. For example,
        /// with only Ch1 acquired at rate 1, passing {Ch2: 4} applies directly, while passing {Ch1:
        /// 4} needs a restart.
        /// </summary>
        public void SetBunchingRates(Dictionary<EChromDataChannel, int> dictBunchingRates, bool autoRestart) {
            // Before any Start, rates are applied directly, with or without autoRestart.
            if (_dataAcqSettings == null) {
                SetBunchingRates(dictBunchingRates);
                return;
            }

            bool needRestart = false;

            Dictionary<EChromDataChannel, bool> dictNeedUpdate = new Dictionary<EChromDataChannel, bool>();
            dictNeedUpdate.Add(EChromDataChannel.Ch1, _dataAcqSettings.AcquireCh1);
            dictNeedUpdate.Add(EChromDataChannel.Ch2, _dataAcqSettings.AcquireCh2);
            dictNeedUpdate.Add(EChromDataChannel.Ch3, _dataAcqSettings.AcquireCh3);
            dictNeedUpdate.Add(EChromDataChannel.Ch4, _dataAcqSettings.AcquireCh4);

            foreach (KeyValuePair<EChromDataChannel, int> entry in dictBunchingRates) {
                if (_dictChromDataHolder[entry.Key].BunchingCount != entry.Value) {
                    if (dictNeedUpdate[entry.Key]) {
                        needRestart = true;
                        // Scanning stops at the first changed channel that is acquired.
                        break;
                    }
                }
            }

            // Without autoRestart the rates are still applied below while the loop keeps running.
            if (needRestart) {
                if (autoRestart) {
                    Stop();
                }
            }

            SetBunchingRates(dictBunchingRates);

            if (needRestart) {
                if (autoRestart) {
                    // Restarts with a copy of the earlier settings. Stop and Start both clear
                    // _isPseudoRun, so a pseudo run in progress ends with the restart.
                    Start(new DataAcqSettings(_dataAcqSettings));
                }
            }
        }

        /// <summary>
        /// ResetMethodDataAcqSetting
        /// メソッド終了時すべてのch情報をデフォルトのMethodDataAcqSettingsに戻す。
        /// </summary>
        public void ResetMethodDataAcqSetting() {
            // The same default instance is passed to every holder.
            MethodDataAcqSettings defaultSetting = new MethodDataAcqSettings();

            foreach (KeyValuePair<EChromDataChannel, ChromDataHolder> dataHolder in _dictChromDataHolder) {
                dataHolder.Value.SetMethodDataAcqSettings(defaultSetting);
            }
        }

        /// <summary>
        /// SetMethodDataAcqSettings
        /// メソッド開始時メソッド情報で上書きする。
        /// </summary>
        public void SetMethodDataAcqSettings(EChromDataChannel ch, MethodDataAcqSettings methodDataAcqSettings) {
            _dictChromDataHolder[ch].SetMethodDataAcqSettings(methodDataAcqSettings);
        }

        /// <summary>
        /// 積算値のデータ取込み時間を変更する。
        /// </summary>
        public void SetStatusLogDataAcqTime(float timeMin) {
            // In demo mode the demo source gets the same time through SetANTM.
            _statusLogDataHolder.SetDataAcqTime(timeMin);

            if (_demoMode.DemoMode) {
                _demoMode.SetANTM(timeMin);
            }
        }
        /// <summary>
        /// 全chと積算値のデータ取込み時間を変更する。
        /// </summary>
        public void ChangeDataAcqTimeAll(float dataAcqTime) {
            // Every channel holder gets the same time, whether or not it is acquired.
            foreach (KeyValuePair<EChromDataChannel, ChromDataHolder> dataHolder in _dictChromDataHolder) {
                dataHolder.Value.ChangeDataAcqTime(dataAcqTime);
            }

            _statusLogDataHolder.SetDataAcqTime(dataAcqTime);

            if (_demoMode.DemoMode) {
                _demoMode.SetANTM(dataAcqTime);
            }
        }
        /// <param name="dataAcqTimeMax">積算値のデータ取込み時間</param>
        /// <param name="dictChannelNoToDataAcqTime">各Chのデータ取込み時間</param>
        public void ChangeDataAcqTime(float dataAcqTimeMax, Dictionary<EChromDataChannel, float> dictChannelNoToDataAcqTime) {
            // Only channels in the map are changed; the others keep their time. The status log
            // gets dataAcqTimeMax, independent of the channel values.
            foreach (KeyValuePair<EChromDataChannel, float> pair in dictChannelNoToDataAcqTime) {
                EChromDataChannel channel = pair.Key;
                if (_dictChromDataHolder.ContainsKey(channel)) {
                    _dictChromDataHolder[channel].ChangeDataAcqTime(pair.Value);
                }
            }

            _statusLogDataHolder.SetDataAcqTime(dataAcqTimeMax);

            if (_demoMode.DemoMode) {
                _demoMode.SetANTM(dataAcqTimeMax);
            }
        }
        /// <summary>
        /// Set base rate of each chromatogram channel and Status Log channel
        /// </summary>
        /// <param name="dictChromBaseRatesMS">Chrom Base Rate(ms)</param>
        /// <param name="samplingLogRateMS">Status Log Sampling Rate(ms)</param>
        public void SetBaseRates(Dictionary<EChromDataChannel, int> dictChromBaseRatesMS, int samplingLogRateMS) {
            // Outside demo mode this does nothing. Device base rates come from SBCn and SBCS in
            // PreDataAcq instead.
            if (_demoMode.DemoMode) {
                foreach (KeyValuePair<EChromDataChannel, int> pair in dictChromBaseRatesMS) {
                    // set base rate to byte array for demo mode
                    _demoMode.SetBaseRate(pair.Key, pair.Value);
                }

                _demoMode.SetSamplingLogBaseRate(samplingLogRateMS);
            }
        }

        public void DemoStartRun() {
            _demoMode.StartRun();
        }

        public void DemoStopRun() {
            _demoMode.AbortRun();
        }

        /// <summary>
        /// Raises the event synchronously on the calling thread; the loop calls it on the
        /// acquisition thread.
        /// </summary>
        public void FireInAnalysisEvent(bool inAnalysis) {
            if (inAnalysis) {
                if (StartedInAnalysis != null) {
                    StartedInAnalysis(this, new EventArgs());
                }
            }
            else {
                if (FinishedInAnalysis != null) {
                    FinishedInAnalysis(this, new EventArgs());
                }
            }
        }

        private void FireDataAcqErrorOccurred() {
            if (DataAcqErrorOccurred != null) {
                DataAcqErrorOccurred(this, new EventArgs());
            }
        }

        /// <summary>
        /// 内部の経過時間情報をリセットして、最初からカウントする。
        /// </summary>
        private void ResetRT() {
            // Every holder is reset, acquired or not, together with the status-log holder.
            foreach (KeyValuePair<EChromDataChannel, ChromDataHolder> dataHolder in _dictChromDataHolder) {
                dataHolder.Value.ResetRT();
            }

            _statusLogDataHolder.ResetRT();
        }

        /// <summary>
        /// Only records the request. The loop acts on it at its next cycle outside soft-switch-off
        /// handling, resetting elapsed time then.
        /// </summary>
        public void StartPseudoRun() {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            _isPseudoRun = true;

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        public void StopPseudoRun() {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            _isPseudoRun = false;

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        public bool IsPseudoRun() {
            return _isPseudoRun;
        }

        /// <summary>
        /// True while any holder, acquired or not, is still in pseudo-run mode.
        /// </summary>
        private bool IsDataHolderInPseudoRun() {
            foreach (KeyValuePair<EChromDataChannel, ChromDataHolder> dataHolder in _dictChromDataHolder) {
                if (dataHolder.Value.IsPseudoRunMode()) {
                    return true;
                }
            }

            if (_statusLogDataHolder.IsPseudoRunMode()) {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Only sets a flag. From the next cycle the loop stops reading until SFSW reports
        /// EndStartUp.
        /// </summary>
        public void OnSoftSwitchOff() {
            _notifiedSoftSwitchOff = true;
        }
    }
}
