/*
 * Keeps a local copy of the gas chromatograph's monitor tables (MONIT, STATS, AOCMNT) and turns it
 * into a status value plus error, barcode, safety-check and communication-error events. Initialize
 * must run first: it builds the AOC line map that the status and barcode checks read, seeds the
 * tables in demo mode, and ends with a first Update. Each Update reads the soft switch and reloads
 * the tables and error log through ICRComm when the switch allows. It then derives GCStatus from
 * the cached values, turns queued error-log entries into events, and runs the barcode and safety
 * checks in that order. GetValue and OverwriteValue route a command name to its table by file name
 * and lock that table object, the same lock the file reads take.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.FileTransferData;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Command_ParameterID;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.NCBMNET;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common
{
    /// <summary>
    /// 監視クラス
    /// </summary>
    internal class GCMonit
    {
        #region メンバ変数
        /// <summary>
        /// When true, Update replaces all device reads with UpdateDemo, Initialize skips the LOGR
        /// command, GetValue answers DIRECT commands with default, CheckBarcode returns at once and
        /// SCSC is not sent.
        /// </summary>
        private bool _demoFlg = false;
        /// <summary>
        /// Latched to true once a safety-check request is handled while the SCSC clear-command
        /// setting is off; after that, CheckSafetyCheck returns at once for the rest of this
        /// instance's life.
        /// </summary>
        private bool _safetyCheckProcessed = false;
        /// <summary>
        /// Demo-only switch read by UpdateDemo. True makes an idle demo instrument report Ready and
        /// sets FRDY, AFRD, OFRD, OPR1 and OPR2 to 0xFFFF; false gives NotReady and 0.
        /// </summary>
        private bool _systemOn_Demo = false;
        private GCZConfig _config = null;
        private AOCConfigInformation _aocInformation = null;
        private IOptionalSettings _optionalSettings = null;

        /// <summary>
        /// Outside demo mode, Update overwrites this from the SFSW read on every call; in demo mode
        /// only SoftSwitch_Demo changes it.
        /// </summary>
        private SoftSW _softSW = SoftSW.EndStartUp;     // ソフトのスタートスイッチの状態("SFSW")
        /// <summary>
        /// Cached MONIT table. ReadMonitFileGC, GetValue and OverwriteValue lock this object while
        /// touching it; Initialize replaces the instance, so the lock object changes at that point.
        /// </summary>
        private FileWithHeaderReadData _monitData = new FileWithHeaderReadData();
        private FileWithHeaderReadData _statsData = new FileWithHeaderReadData();
        private FileWithHeaderReadData _aocMNTData = new FileWithHeaderReadData();
        /// <summary>
        /// One scratch buffer shared by every device file read, with its length passed as the read
        /// limit. Each read copies only the bytes returned into a new array before parsing, so the
        /// next read can reuse the buffer.
        /// </summary>
        private byte[] _readFileBuffer = new byte[16000];
        private GCStatus _gcStatus = GCStatus.NoStatus;
        #endregion メンバ変数


        #region プロパティ
        /// <summary>
        /// Read by UpdateDemo on every demo-mode Update to choose between Ready and NotReady.
        /// </summary>
        internal bool SystemOn_Demo
        {
            get { return _systemOn_Demo; }
            set { _systemOn_Demo = value; }
        }

        /// <summary>
        /// Write-only so that demo code can drive the switch that UpdateGCStatus and IsSwSwitchOn
        /// read, because Update reads SFSW only outside demo mode.
        /// </summary>
        internal SoftSW SoftSwitch_Demo
        {
            set { _softSW = value; }
        }

        internal SoftSW SoftSwitch { get { return _softSW; } }
        #endregion プロパティ

        #region パブリック プロパティ
        // ステータス取得("GCST")
        public GCStatus GCStatus
        {
            get { return _gcStatus; }
            // GCStatusUpdated is raised on every assignment, even when the value is unchanged.
            // UpdateGCStatus may assign several times in one pass, so handlers can see
            // intermediate values before the final one.
            internal set
            {
                _gcStatus = value;
                if (GCStatusUpdated != null)
                {
                    GCStatusUpdated(this, new GCStatusUpdatedEventArgs(_gcStatus));
                }
            }
        }

        // システム状態取得
        public bool IsSystemOn
        {
            get
            {
                // Only StrtTime, SysOn and StartTimeInfinite count as on. GetValue returns
                // default(T) on lookup failure, so an unreadable SYSP arrives as the enum's
                // default value rather than as an exception.
                bool retVal = false;
                SysProgStat srcAs = SysProgStat.SysOff;

                try
                {
                    srcAs = this.GetValue<SysProgStat>("SYSP");

                }
                catch (Exception ex)
                {
                    throw ex;
                }

                //status by "NCBMCommIF_Registry.reg"
                if (SysProgStat.StrtTime == srcAs ||
                    SysProgStat.SysOn == srcAs ||
                    SysProgStat.StartTimeInfinite == srcAs)
                {
                    retVal = true;
                }
                else
                {
                    retVal = false;
                }

                return retVal;
            }
        }

        // ソフトスイッチオン状態取得
        public bool IsSwSwitchOn
        {
            get
            {
                bool retVal = false;

                // EndStartUp and StartingUp count as on; Down, ReadyStarting and Shuttingdown
                // count as off. Any other value leaves the initial false.
                switch (_softSW)
                {
                    case SoftSW.Down:
                    case SoftSW.ReadyStarting:
                    case SoftSW.Shuttingdown:
                        retVal = false;
                        break;

                    case SoftSW.EndStartUp:
                    case SoftSW.StartingUp:
                        retVal = true;
                        break;
                }

                return retVal;
            }
        }

        // 大気圧("ATMP")
        public float AtmPress
        {
            get
            {
                float aFloat = 0.0f;

                try
                {
                    // In demo mode, UpdateDemo rewrites ATMP with a fixed value on every Update,
                    // so this returns that value there.
                    aFloat = this.GetValue<float>("ATMP");
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return aFloat;
            }
        }

        // Get Event Monit 1-4
        public List<long> GetEventMonit
        {
            get
            {
                List<long> returnVal = new List<long>();
                // Outside demo mode, the list holds four entries in EMO1..EMO4 order, with index 0
                // for EMO1; in demo mode it is empty. GetMonitRelayCommandAndMask gives the bit
                // within each word for a given relay event.
                if (_demoFlg == false)
                {
                    // ※ リレー・イベントNo.は，0から始める．（NCBMCommIF_Registory.regに規定されているため．）
                    try
                    {
                        long monVal = 0;
                        // GetValueの返り値型が'Long'
                        monVal = this.GetValue<long>("EMO1");
                        returnVal.Add(monVal);

                        monVal = this.GetValue<long>("EMO2");
                        returnVal.Add(monVal);

                        monVal = this.GetValue<long>("EMO3");
                        returnVal.Add(monVal);

                        monVal = this.GetValue<long>("EMO4");
                        returnVal.Add(monVal);
                    }
                    catch (Exception ex)
                    {
                        throw ex;
                    }
                }

                return returnVal;
            }
        }
        #endregion パブリック プロパティ

        #region パブリック イベント
        // GC ステータス変更イベント
        public event GCStatusChangedEventHandler GCStatusUpdated;

        // GC エラー発生イベント
        public event GCErrorOccurredEventHandler GCErrorOccurred;

        // 通信エラー発生イベント
        public event EventHandler CommErrorOccurred;

        // セーフティチェック要求イベント
        public event SafetyCheckRequiredEventHandler SafetyCheckRequired;

        // バーコードリードイベント
        public event ReadBarcodeEventHandler ReadBarcode;
        #endregion パブリック イベント

        #region 限定パブリック デリゲート
        public delegate void GCStatusChangedEventHandler(
            object sender,
            GCStatusUpdatedEventArgs e);

        public delegate void GCErrorOccurredEventHandler(
            object sender,
            GCErrorOccurredEventArgs e);
        #endregion 限定パブリック デリゲート

        #region メソッド
        /// <summary>
        /// Queue filled by ReadGCErrorLog and drained by Update; both take its lock.
        /// </summary>
        private List<ErrorLogReadData.ErrorLogData> _errorList = new List<ErrorLogReadData.ErrorLogData>();

        private GCMonit()
        {
        }

        /// <summary>
        /// Only stores the settings. The tables are recreated and the AOC map is built in
        /// Initialize, so UpdateGCStatus and CheckBarcode cannot work before Initialize has run.
        /// </summary>
        internal GCMonit(bool demoModeFlg,
            GCZConfig gczConfig, IOptionalSettings optionalSettings)
        {
            _demoFlg = demoModeFlg;
            _config = gczConfig;
            _optionalSettings = optionalSettings;
        }

        //コピーコンストラクタ
        private GCMonit(GCMonit src)
        {}

        public void Initialize(ICRComm crComm)
        {
            // Built here and nowhere else, which is why Initialize must precede any direct call to
            // Update.
            _aocInformation = new AOCConfigInformation(_config);

            // Fresh tables on each Initialize discard values left from an earlier session.
            _monitData = new FileWithHeaderReadData();
            _aocMNTData = new FileWithHeaderReadData();
            _statsData = new FileWithHeaderReadData();

            if (_demoFlg == true)
            {
                //MONIT
                List<string> stringList = null;
                List<ushort> idList = new List<ushort>();
                List<ushort> idListDmy = new List<ushort>();
                // For each of the three files, the command names it contains are mapped to Monit
                // parameter IDs and registered with an empty second list. The demo tables then
                // hold entries that OverwriteValue and UpdateDemo can set.
                stringList = CommandFileNameProvider.FileNameToCommands("MONIT");
                idList.Clear();
                foreach (string str in stringList)
                {
                    ushort id = CommandParameterIDProvider.CommandToID(str, ECommandType.Monit);
                    idList.Add(id);
                }
                _monitData.SetIdsForDemo(idList, idListDmy);

                // 入出力状態現在値(デモ用)
                _monitData.OverwriteValue(
                    CommandParameterIDProvider.CommandToID("STTS", ECommandType.Monit),
                    (float)Stts.NotReady);
                _monitData.OverwriteValue(
                    CommandParameterIDProvider.CommandToID("SYC1", ECommandType.Monit),
                    111.0f);
                _monitData.OverwriteValue(
                    CommandParameterIDProvider.CommandToID("SYC2", ECommandType.Monit),
                    122.0f);

                //STATUS
                stringList = CommandFileNameProvider.FileNameToCommands("STATS");
                idList.Clear();
                foreach (string str in stringList)
                {
                    ushort id = CommandParameterIDProvider.CommandToID(str, ECommandType.Monit);
                    idList.Add(id);
                }
                _statsData.SetIdsForDemo(idList, idListDmy);

                //AOCMNT
                stringList = CommandFileNameProvider.FileNameToCommands("AOCMNT");
                idList.Clear();
                foreach (string str in stringList)
                {
                    ushort id = CommandParameterIDProvider.CommandToID(str, ECommandType.Monit);
                    idList.Add(id);
                }
                _aocMNTData.SetIdsForDemo(idList, idListDmy);

                // デモデータの初期値登録
                SetInitialValuesForDemo();
            }

            if (_demoFlg == false)
            {
                // Sent only to a real device, and before the first Update reads the error log.
                crComm.Set<short>("LOGR", 3); //Log Level = All(new log)
            }
            
            // The first Update runs here, so Initialize can throw the same communication
            // exceptions as Update.
            Update(crComm);
        }

        private void SetInitialValuesForDemo()
        {
            if (_demoFlg != true)
            {
                return;
            }

            _monitData.OverwriteValue(
                CommandParameterIDProvider.CommandToID("FFLM", ECommandType.Monit), //FFLM:Max IRFF
                15.0f);
            _monitData.OverwriteValue(
                CommandParameterIDProvider.CommandToID("CLCC", ECommandType.Monit), //CLCC:ｶﾗﾑ温度調節部ｸﾞﾙｰﾌﾟ構成設定カラム温度調節値(ﾓﾆﾀ) : セット温度
                2770.0f);
            float firstPressure = 600.0f;
            // Every CARPort value except None gets its primary-pressure command, supplied by
            // GetFwCmd, set to 600 in the MONIT table.
            Array ALL_CAR_PORTS = Enum.GetValues(typeof(CARPort));

            string presCommand;
            foreach (CARPort port in ALL_CAR_PORTS)
            {
                if (port == CARPort.None)
                {
                    continue;
                }
                presCommand = string.Empty;
                //コマンドが存在するかチェックする
                presCommand = GetFwCmd.GetCarMonitPrimaryPressureCommand(port);
                _monitData.OverwriteValue(
                    CommandParameterIDProvider.CommandToID(presCommand, ECommandType.Monit),
                    firstPressure);
            }
        }

        // ファイル読み込み
        internal void ReadMonitFileGC(ICRComm crComm)
        {
            uint readByte = 0;
            // A device error becomes an InvalidOperationException, which Update logs through
            // CommErrorProc and rethrows. A zero-byte read leaves the previous table contents
            // untouched.
            CRError errObj = crComm.Read("MONIT", ref _readFileBuffer, (uint)(_readFileBuffer.Length), out readByte);

            if (errObj != CRError.OK)
            {
                //デバイスデータチェックはFileWithHeaderReadDataで実施するため、ここでは実施しない
                throw new InvalidOperationException(errObj.ToString());
            }

            if (readByte == 0)
            {
                return;
            }

            byte[] readData = new byte[(int)readByte];
            Buffer.BlockCopy(_readFileBuffer, 0, readData, 0, (int)readByte);

            // Same lock object as GetValue and OverwriteValue, so a reader on another thread does
            // not see the table partway through SetBytes.
            lock (_monitData)
            {
                _monitData.SetBytes(readData); //firmware_Monit_categoryで指定された範囲の値を保持                
            }
        }

        /// <summary>
        /// Same steps as ReadMonitFileGC, applied to the STATS file and table.
        /// </summary>
        internal void ReadStatsFileGC(ICRComm crComm)
        {
            uint readByte = 0;
            CRError errObj = crComm.Read("STATS", ref _readFileBuffer, (uint)(_readFileBuffer.Length), out readByte);

            if (errObj != CRError.OK)
            {
                //デバイスデータチェックはFileWithHeaderReadDataで実施するため、ここでは実施しない
                throw new InvalidOperationException(errObj.ToString());
            }

            if (readByte == 0)
            {
                return;
            }

            byte[] readData = new byte[(int)readByte];
            Buffer.BlockCopy(_readFileBuffer, 0, readData, 0, (int)readByte);

            lock (_statsData)
            {
                _statsData.SetBytes(readData);//_FormatDataで指定された範囲の値を保持                
            }
        }

        /// <summary>
        /// Same steps as ReadMonitFileGC, applied to the AOCMNT file and table.
        /// </summary>
        internal void ReadMonitFileAOC(ICRComm crComm)
        {
            uint readByte = 0;
            CRError errObj = crComm.Read("AOCMNT", ref _readFileBuffer, (uint)(_readFileBuffer.Length), out readByte);

            if (errObj != CRError.OK)
            {
                //デバイスデータチェックはFileWithHeaderReadDataで実施するため、ここでは実施しない
                throw new InvalidOperationException(errObj.ToString());
            }

            if (readByte == 0)
            {
                return;
            }

            byte[] readData = new byte[(int)readByte];
            Buffer.BlockCopy(_readFileBuffer, 0, readData, 0, (int)readByte);

            lock (_aocMNTData)
            {
                _aocMNTData.SetBytes(readData);//_FormatDataで指定された範囲の値を保持
            }
        }

        internal void ReadOtherParam()
        {
        }

        /// <summary>
        /// Parses the GERR log into entries and queues them in _errorList, and only when the parse
        /// yields at least one entry. Update later raises GCErrorOccurred for each queued entry and
        /// then clears the queue.
        /// </summary>
        private void ReadGCErrorLog(ICRComm crComm)
        {
            uint readByte = 0;
            CRError errObj = crComm.Read("GERR", ref _readFileBuffer, (uint)(_readFileBuffer.Length), out readByte);

            if (errObj != CRError.OK)
            {
                //デバイスデータチェックはFileWithHeaderReadDataで実施するため、ここでは実施しない
                throw new InvalidOperationException(errObj.ToString());
            }

            if (readByte == 0)
            {
                return;
            }

            byte[] readData = new byte[(int)readByte];

            Buffer.BlockCopy(_readFileBuffer, 0, readData, 0, (int)readByte);

            ErrorLogReadData readErrorLogData = new ErrorLogReadData();
            readErrorLogData.SetBytes(readData);
            List<ErrorLogReadData.ErrorLogData> errorLogList = readErrorLogData.ErrorLogDataList;
            
            if (errorLogList.Count > 0)
            {
                lock (_errorList)
                {
                    _errorList.AddRange(errorLogList);
                }
            }
        }

        // 監視テーブル更新
        // ファイル更新
        public void Update(ICRComm crComm)
        {
            // In demo mode no device is touched, and a null crComm passes through every later
            // step. Otherwise a null crComm is rejected before any read.
            if (_demoFlg == true)
            {
                UpdateDemo();
            }
            else
            {
                CRError err;
                if (crComm == null)
                {
                    throw new ArgumentNullException();
                }

                int intVal = 0;
                // SFSW is read first on every call because it decides both whether the files are
                // read and how UpdateGCStatus maps the status. A failed read raises the
                // communication-error event and throws, so status, error, barcode and safety
                // processing are skipped for this call.
                err = crComm.Monit<int>("SFSW", out intVal);
                if (err == CRError.OK)
                {
                    _softSW = (SoftSW)Enum.ToObject(typeof(SoftSW), intVal);
                }
                else
                {
                    CommErrorProc("SFSW");
                    throw new InvalidOperationException(err.ToString());
                }

                //firmwareから読み出されているファイルは以下の通り
                //  MONIT,STATS,AOCMNT,DIRECT,GERR

                if (_softSW == SoftSW.EndStartUp)
                {
                    // データ更新
                    try
                    {
                        // Files are read in a fixed order. An exception from any read stops the
                        // remaining reads, is logged as ReadFiles and is rethrown, leaving the
                        // tables already read updated.
                        ReadMonitFileGC(crComm);
                        ReadStatsFileGC(crComm);
                        ReadMonitFileAOC(crComm);
                        ReadGCErrorLog(crComm);
                        MonitDIRECT(crComm);                        
                    }
                    catch (Exception ex)
                    {
                        CommErrorProc("ReadFiles");
                        throw ex;
                    }

                }
                else if (_monitData.IsValid == false)
                {
                    //BcSleep時にデータ取得
                    try
                    {
                        // When the switch is not EndStartUp, the files are read only while the
                        // MONIT table reports not valid, so the cache is not refreshed again in
                        // those states once it is valid.
                        ReadMonitFileGC(crComm);
                        ReadStatsFileGC(crComm);
                        ReadMonitFileAOC(crComm);
                        ReadGCErrorLog(crComm);
                        MonitDIRECT(crComm);                       
                    }
                    catch (Exception ex)
                    {
                        CommErrorProc("ReadFiles (Sleep)");
                        throw ex;
                    }
                }
            }

            // Runs in both modes and reads only the cached tables, not the device.
            UpdateGCStatus();

            // Handlers run on this thread while _errorList is locked. Every queued entry is
            // dispatched in order, then the queue is emptied, even when nobody subscribes.
            lock (_errorList)
            {
                foreach (ErrorLogReadData.ErrorLogData errorLog in _errorList)
                {
                    if (GCErrorOccurred != null)
                    {
                        GCErrorOccurred(this, new GCErrorOccurredEventArgs(errorLog.UtcDateTime,
                            errorLog.ErrorCode, errorLog.ErrorValue));
                    }
                }

                _errorList.Clear();
            }           

            // バーコード読み取り
            CheckBarcode(crComm);

            // Safety Check
            CheckSafetyCheck(crComm);
        }

        /// <summary>
        /// STTS is kept when it is Run, Prerun or Diagnosis, so a demo state set elsewhere
        /// survives. Every other state is replaced by Ready or NotReady according to SystemOn_Demo.
        /// </summary>
        internal void UpdateDemo()
        {
            // 全ファイルにデバイスを設定
            ushort command = 0;
            ushort atmpCommand = 0;
            Stts sttsVal;

            command = CommandParameterIDProvider.CommandToID("STTS", ECommandType.Monit);
            atmpCommand = CommandParameterIDProvider.CommandToID("ATMP", ECommandType.Monit);
            
            sttsVal = _monitData.GetValue<Stts>(command);

            switch (sttsVal)
            {
                case Stts.Run:
                case Stts.Prerun:
                case Stts.Diagnosis:
                    break;

                default:
                    if (_systemOn_Demo == true)
                    {
                        _monitData.OverwriteValue(command, (float)Stts.Ready);
                    }
                    else
                    {
                        _monitData.OverwriteValue(command, (float)Stts.NotReady);
                    }
                    break;
            }
            //ウィジェットに渡る単位がめんどくさい
            _monitData.OverwriteValue(atmpCommand, 101.325f);

            List<KeyValuePair<ushort, float>> listAllCommands = new List<KeyValuePair<ushort, float>>();
            ushort exceptInitPumpBit;
            
            // 少なくとも1つ以上のポンプが初期化中で無い限り，高速初期化完了のビットが
            // FW（NCBMSIX_ENG_FW ParameterIO.cs）から戻ってくることは無い仕様のようなので，特別な分岐をしている．
            if (_systemOn_Demo)
            {
                // GC起動中
                exceptInitPumpBit = 0xFFFF;
            }
            else
            {
                exceptInitPumpBit = 0x0000;
            }

            // Readyが立ってないと，NotReadyと見なされJob Canselを食ってしまう．
            listAllCommands.Add(
                new KeyValuePair<ushort,float>(
                    CommandParameterIDProvider.CommandToID("FRDY", ECommandType.Monit), 
                    (float)exceptInitPumpBit));
            listAllCommands.Add(
                new KeyValuePair<ushort, float>(
                    CommandParameterIDProvider.CommandToID("AFRD", ECommandType.Monit), 
                    (float)exceptInitPumpBit));
            listAllCommands.Add(
                new KeyValuePair<ushort, float>(
                    CommandParameterIDProvider.CommandToID("OFRD", ECommandType.Monit), 
                    (float)exceptInitPumpBit));
            listAllCommands.Add(
                new KeyValuePair<ushort, float>(
                    CommandParameterIDProvider.CommandToID("OPR1", ECommandType.Monit), 
                    (float)exceptInitPumpBit));
            listAllCommands.Add(
                new KeyValuePair<ushort, float>(
                    CommandParameterIDProvider.CommandToID("OPR2", ECommandType.Monit), 
                    (float)exceptInitPumpBit));            
            // All five values go into STATS in one OverwriteValues call; for example, with
            // SystemOn_Demo true each becomes 65535.0f.
            _statsData.OverwriteValues(listAllCommands);
        }

        /// <summary>
        /// Routes the command to its table by file name, then reads its parameter ID under that
        /// table's lock. An unknown command or file name, or any other exception, ends in
        /// default(T), for example 0 for ushort. Callers such as UpdateGCStatus therefore read a
        /// failed lookup as no flags set.
        /// </summary>
        public T GetValue<T>(string command)
        {
            string fileName = string.Empty;
            FileWithHeaderReadData getPtrStr = null;
            

            try
            {
                fileName = CommandFileNameProvider.CommandToFileName(command, ECommandType.Monit);
                //e.g. MONIT
                switch (fileName)
                {
                    case "MONIT":
                        getPtrStr = _monitData;
                        break;

                    case "STATS":
                        getPtrStr = _statsData;
                        break;

                    case "AOCMNT":
                        getPtrStr = _aocMNTData;
                        break;

                    // DIRECT has no table here. In demo mode it returns at once; otherwise
                    // getPtrStr stays null and the method falls through to default(T).
                    case "DIRECT":
                        if (_demoFlg == true)
                        {
                            return default(T);
                        }
                        break;

                    default:
                        throw new ArgumentException();
                }

                //MONIT or STATS or AOCMNT or DIRECT (GERR doesn't be handled)
                var id = CommandParameterIDProvider.CommandToID(command, ECommandType.Monit);
                if (getPtrStr != null)
                {
                    lock (getPtrStr)
                    {
                        var value = getPtrStr.GetValue<T>(id);
                        return value;
                    }
                }

            }
            catch (Exception)
            {
            }

            return default(T);
        }

        // GCステータス取得
        private void UpdateGCStatus()
        {
            // Power states take precedence. For any switch value other than EndStartUp, the status
            // comes from the switch alone and no monitor value is read. A switch value not listed
            // below leaves the status unchanged.
            if (_softSW != SoftSW.EndStartUp)
            {
                switch (_softSW)
                {
                    case SoftSW.Down:
                        GCStatus = GCStatus.Power_Off;
                        break;
                    case SoftSW.StartingUp:
                        GCStatus = GCStatus.Power_StartingUp;
                        break;
                    case SoftSW.ReadyStarting:
                        GCStatus = GCStatus.Power_ReadyStarting;
                        break;
                    case SoftSW.Shuttingdown:
                        GCStatus = GCStatus.Power_Shuttingdown;
                        break;
                }

                return;
            }

            //全般
            bool abnormTemp = false;
            // Checks run in priority order and return at the first hit: FTOV bits, then the four
            // AOC flag words, then ERRC, then the program and maintenance states, and finally
            // STTS.
            ushort readVal = 0;

            readVal = this.GetValue<ushort>("FTOV");

            ushort mask = 0x01ff;
            // Any set bit inside the mask counts. For example, FTOV 0x0201 & 0x01FF = 0x0001 gives
            // GCError, while 0x0200 alone masks to 0 and passes.
            if ((readVal & mask) != 0)
            {
                abnormTemp = true;
            }

            if (abnormTemp)
            {
                GCStatus = GCStatus.GCError;
                return;
            }           

            //AOC
            //Over heat
            //異常温度監視異常(AOC 24V)
            //FLAK, FLA2, FLA3, FLA4
            bool isOverTemp = false;
            // Each word is tested against its own mask, and the loop stops at the first non-zero
            // result; for example, FLA4 = 0x0004 & 0x0003 = 0 does not count.
            List<KeyValuePair<string, ushort>> dataStringMaskPairlst = new List<KeyValuePair<string, ushort>>();
            dataStringMaskPairlst.Add(new KeyValuePair<string, ushort>("FLAK", 0x00ff));
            dataStringMaskPairlst.Add(new KeyValuePair<string, ushort>("FLA2", 0x0fff));
            dataStringMaskPairlst.Add(new KeyValuePair<string, ushort>("FLA3", 0xffff));
            dataStringMaskPairlst.Add(new KeyValuePair<string, ushort>("FLA4", 0x0003));

            foreach (KeyValuePair<string, ushort> pair in dataStringMaskPairlst)
            {
                string dataString = pair.Key;
                ushort mask2 = pair.Value;
                ushort aocOvertemp = this.GetValue<ushort>(dataString);
                if ((aocOvertemp & mask2) != 0)
                {
                    isOverTemp = true;
                    break;
                }
            }

            if (isOverTemp)
            {
                GCStatus = GCStatus.GCError;
                return;
            }

            //AOC error (Memory error)
            if (_aocInformation.ExistAOC())
            {
                // Read only when the configuration has at least one AOC line, so ERRC has no
                // effect otherwise.
                int errorCount = this.GetValue<int>("ERRC");
                if (errorCount != 0)
                {
                    GCStatus = GCStatus.AOCError;
                    return;
                }
            }

            //GC
            bool returnFlag = false;

            //DSBY            
            Stts stts = this.GetValue<Stts>("STTS");
            SysProgStat sysp = this.GetValue<SysProgStat>("SYSP");
            // Diagnosis overrides SYSP entirely. For SysOff and any SYSP value not listed,
            // returnFlag stays false and the later checks decide.
            if (stts == Stts.Diagnosis)
            {
                GCStatus = GCStatus.SystemCheck;
                returnFlag = true;
            }
            else
            {
                switch (sysp)
                {
                    case SysProgStat.SysOff:
                        break;

                    case SysProgStat.StrtTime:
                        GCStatus = GCStatus.WaitSTRTtime;
                        returnFlag = true;
                        break;

                    case SysProgStat.StartTimeInfinite:
                        GCStatus = GCStatus.NotReady;
                        returnFlag = true;
                        break;

                    case SysProgStat.StpTime:
                        GCStatus = GCStatus.WaitSTOPtime;
                        returnFlag = true;
                        break;

                    case SysProgStat.OffTime:
                        GCStatus = GCStatus.WaitFlowOFFTime;
                        returnFlag = true;
                        break;

                    case SysProgStat.SlpTime:
                        GCStatus = GCStatus.SleepTime;
                        returnFlag = true;
                        break;
                        
                    case SysProgStat.FlowOn:
                        GCStatus = GCStatus.NotReady;
                        returnFlag = true;
                        break;
                }
            }

            //ColumnUnitChg
            ColumnOrSeptumChangeProcStatus colubCtrl = this.GetValue<ColumnOrSeptumChangeProcStatus>("COCH");
            // COCH and AFCS are checked even after a SYSP status was set, and a later match
            // overwrites it. AFCCheck therefore wins over INJMaintainance, which wins over the
            // SYSP status, and each assignment raises GCStatusUpdated.
            if (colubCtrl != ColumnOrSeptumChangeProcStatus.Idle)
            {
                GCStatus = GCStatus.INJMaintainance;
                returnFlag = true;
            }

            //ShtOff
            int sts = this.GetValue<int>("AFCS");
            if (sts == 1)
            {
                GCStatus = GCStatus.AFCCheck;
                returnFlag = true;
            }

            if (returnFlag)
            {
                return;
            }

            // Reached only when nothing above matched. An STTS value not listed leaves the
            // previous status in place.
            switch (stts)
            {
                case Stts.Run:
                    GCStatus = GCStatus.Run;
                    break;
                case Stts.Postrun:
                    GCStatus = GCStatus.Baking;
                    break;
                case Stts.Ready:
                    GCStatus = GCStatus.Ready;
                    break;
                case Stts.NotReady:
                    GCStatus = GCStatus.NotReady;
                    break;
                case Stts.Diagnosis:
                    GCStatus = GCStatus.SystemCheck;    //RunOrCondMonit.udtのヘッダ/*(0x08)*/
                    break;
                case Stts.Cleanup:
                    GCStatus = GCStatus.Baking;
                    break;
                case Stts.Prerun:
                    GCStatus = GCStatus.Prerun;
                    break;
                case Stts.PrepNotReady:
                    GCStatus = GCStatus.Prep_NotReady;
                    break;
                case Stts.Preparing:
                    GCStatus = GCStatus.Preparing;
                    break;
            }
        }

        // 監視テーブルのデータ書き換え
        public void OverwriteValue<T>(string command, T value)
        {
            // Write counterpart of GetValue. The value is converted with Convert.ToSingle, DIRECT
            // commands are rejected, and every failure, including an unknown command or a value
            // that cannot be converted, is swallowed without logging.
            string fileName = string.Empty;
            FileWithHeaderReadData getPtrStr = null;

            try
            {
                fileName = CommandFileNameProvider.CommandToFileName(command, ECommandType.Monit);
                switch (fileName)
                {
                    case "MONIT":
                        getPtrStr = _monitData;
                        break;

                    case "STATS":
                        getPtrStr = _statsData;
                        break;

                    case "AOCMNT":
                        getPtrStr = _aocMNTData;
                        break;

                    default:
                        throw new ArgumentException();
                }

                // MONIT or STATS or AOCMNT
                var id = CommandParameterIDProvider.CommandToID(command, ECommandType.Monit);
                float val = Convert.ToSingle(value);
                lock (getPtrStr)
                {
                    getPtrStr.OverwriteValue(id, val);
                }

            }
            catch (Exception)
            {
            }
        }

        // Relay監視
        public RelayStatus MonitRelay(RelayEventNo relayNo)
        {
            // Reads the word that holds the relay's event and tests one bit. For example, Event10
            // maps to EMO2 with mask 0x0002: EMO2 = 0x0006 gives 0x0002 and CloseOrPtA, while
            // 0x0004 gives 0 and OpenOrPtB.
            string command = string.Empty;
            ushort mask = 0x0001;
            ushort value = 0;

            GetMonitRelayCommandAndMask(relayNo, out command, out mask);
            value = this.GetValue<ushort>(command);
            value &= mask;

            if (value == (ushort)0)
            {
                return RelayStatus.OpenOrPtB;
            }
            return RelayStatus.CloseOrPtA;
        }

        //GCZに定義されたリレーイベント番号から相当するコマンドとMASK値を返す        
        public static void GetMonitRelayCommandAndMask(RelayEventNo relayNo, out string command, out ushort mask)
        {
            // Events 1–8 are bits 0–7 of EMO1, and events 9–16 are bits 0–7 of EMO2. Event91 and
            // Event92 are bits 0 and 1 of EMO3; Event93 and Event94 are bits 0 and 1 of EMO4.
            // Unlisted events leave the command empty and the mask at 0x0001.
            command = string.Empty;
            mask = 0x0001;

            switch (relayNo)
            {
                case RelayEventNo.Event1:
                    {
                        command = "EMO1";
                        mask = 0x0001;
                        break;
                    }

                case RelayEventNo.Event2:
                    {
                        command = "EMO1";
                        mask = 0x0002;
                        break;
                    }

                case RelayEventNo.Event3:
                    {
                        command = "EMO1";
                        mask = 0x0004;
                        break;
                    }

                case RelayEventNo.Event4:
                    {
                        command = "EMO1";
                        mask = 0x0008;
                        break;
                    }

                case RelayEventNo.Event5:
                    {
                        command = "EMO1";
                        mask = 0x0010;
                        break;
                    }

                case RelayEventNo.Event6:
                    {
                        command = "EMO1";
                        mask = 0x0020;
                        break;
                    }

                case RelayEventNo.Event7:
                    {
                        command = "EMO1";
                        mask = 0x0040;
                        break;
                    }

                case RelayEventNo.Event8:
                    {
                        command = "EMO1";
                        mask = 0x0080;
                        break;
                    }

                case RelayEventNo.Event9:
                    {
                        command = "EMO2";
                        mask = 0x0001;
                        break;
                    }

                case RelayEventNo.Event10:
                    {
                        command = "EMO2";
                        mask = 0x0002;
                        break;
                    }

                case RelayEventNo.Event11:
                    {
                        command = "EMO2";
                        mask = 0x0004;
                        break;
                    }

                case RelayEventNo.Event12:
                    {
                        command = "EMO2";
                        mask = 0x0008;
                        break;
                    }

                case RelayEventNo.Event13:
                    {
                        command = "EMO2";
                        mask = 0x0010;
                        break;
                    }

                case RelayEventNo.Event14:
                    {
                        command = "EMO2";
                        mask = 0x0020;
                        break;
                    }

                case RelayEventNo.Event15:
                    {
                        command = "EMO2";
                        mask = 0x0040;
                        break;
                    }

                case RelayEventNo.Event16:
                    {
                        command = "EMO2";
                        mask = 0x0080;
                        break;
                    }

                case RelayEventNo.Event91:
                    {
                        command = "EMO3";
                        mask = 0x0001;
                        break;
                    }

                case RelayEventNo.Event92:
                    {
                        command = "EMO3";
                        mask = 0x0002;
                        break;
                    }

                case RelayEventNo.Event93:
                    {
                        command = "EMO4";
                        mask = 0x0001;
                        break;
                    }

                case RelayEventNo.Event94:
                    {
                        command = "EMO4";
                        mask = 0x0002;
                        break;
                    }

            }
        }

        /// <summary>
        /// Runs at the end of every Update that completes, and needs SCSS = 1 plus a subscriber;
        /// the handler signals handling through Processed. With the clear-command setting on, SCSC
        /// goes to a real device and the check stays armed, so later Updates that still read SCSS =
        /// 1 raise the event again. With it off, the first handled request latches
        /// _safetyCheckProcessed. An unhandled request is offered again on the next Update.
        /// </summary>
        private void CheckSafetyCheck(ICRComm crComm)
        {
            if (_safetyCheckProcessed)
            {
                return;
            }       

            int scStat = this.GetValue<int>("SCSS");

            if ((scStat == 1) && (SafetyCheckRequired != null))
            {
                // セーフティチェック要求! //
                SafetyCheckRequiredEventArgs e = new SafetyCheckRequiredEventArgs();
                SafetyCheckRequired(e);
                if (e.Processed)
                {
                    //SCSC（セーフティチェック終了）コマンドを送るようにする
                    if (_optionalSettings.SendSafetyCheckStatusClearCommand)
                    {
                        if (!_demoFlg)
                        {
                            try
                            {
                                // A failed SCSC is only logged as a warning, so Update still
                                // completes normally.
                                crComm.Exec("SCSC");
                            }
                            catch (Exception ex)
                            {
                                NCBMLogger.Logger.LogException(
                                    ELogLevel.Warn,
                                    "SCSC command",
                                    ex);
                            }
                        }
                    }
                    else
                    {
                        _safetyCheckProcessed = true;
                    }
                }
            }
        }

        /// <summary>
        /// Needs at least one AOC line and a real device, and BARR non-zero means barcode data is
        /// waiting. Each configured AOC's barcode, BR1$ or BR2$, is stored under the line that AOC
        /// sits on. The event is then raised, and BARR is executed afterwards whether or not anyone
        /// subscribed.
        /// </summary>
        private void CheckBarcode(ICRComm crComm)
        {
            if (!_aocInformation.ExistAOC())
            {
                return;
            }

            if (_demoFlg == true)
            {
                return;
            }

            // BARR Flag
            short barr = this.GetValue<short>("BARR");
            
            // Flag=0（バーコードデータ・リード無しの状態）の場合は，読み取れてないと判定        
            if (barr == 0)
            {
                return;
            }

            ReadBarcodeEventArgs e = new ReadBarcodeEventArgs();
            string barcode = string.Empty;

            if (_aocInformation.ExistAOC(AOCNo.AOC1))
            {
                crComm.Monit<string>("BR1$", out barcode);                                
                LineNo line = _aocInformation.GetLineNo(AOCNo.AOC1);
                e.SetBarcode(line, barcode);
            }

            if (_aocInformation.ExistAOC(AOCNo.AOC2))
            {
                crComm.Monit<string>("BR2$", out barcode);                
                LineNo line = _aocInformation.GetLineNo(AOCNo.AOC2);
                e.SetBarcode(line, barcode);
            }

            if (ReadBarcode != null)
            {
                ReadBarcode(e);
            }
            crComm.Exec("BARR");
        }

        private void MonitDIRECT(ICRComm crComm)
        {
            // do not use
            if (_demoFlg == true)
            {
                return;
            }
        }

        /// <summary>
        /// Logs the failure with the given context, then raises CommErrorOccurred on a new thread.
        /// Handlers therefore do not run on the caller's thread, and the caller goes straight on to
        /// throw.
        /// </summary>
        private void CommErrorProc(string logMsg)
        {
            NCBMLogger.Logger.LogMessage(
                ELogLevel.Error, 
                String.Format("GCMonit CommError Occurred ({0})", logMsg));

            if (CommErrorOccurred != null)
            {
                //ThreadSafe 
                Thread fireEventThread = new Thread(new ThreadStart(FireCommErrorEvent));
                fireEventThread.Start();
            }
        }

        //イベントを非同期(新規スレッドで実行)で実行
        private void FireCommErrorEvent()
        {
            // Checked again because subscribers can change between starting the thread and this
            // point.
            if (CommErrorOccurred != null)
            {
                CommErrorOccurred(this, new EventArgs());
            }
        }

        /// <summary>
        /// Packs the three tables' (ID, value) lists, in MONIT, STATS, AOCMNT order, into one outer
        /// list serialized with BinaryFormatter. It prefixes a 4-byte Int32 length in the
        /// platform's byte order; for example, a 1000-byte payload gives a 1004-byte array whose
        /// first four bytes encode 1000. A reader must skip the prefix and expect the outer list in
        /// the same order.
        /// </summary>
        public byte[] GetWhiteBoardData()
        {
            List<KeyValuePair<ushort, float>> monitList = _monitData.GetAllValues();
            List<KeyValuePair<ushort, float>> statsList = _statsData.GetAllValues();
            List<KeyValuePair<ushort, float>> aocmonitList = _aocMNTData.GetAllValues();

            List<List<KeyValuePair<ushort, float>>> allList = new List<List<KeyValuePair<ushort, float>>>();
            allList.Add(monitList);
            allList.Add(statsList);
            allList.Add(aocmonitList);

            //Serialize
            byte[] allBytes = null;
            System.Runtime.Serialization.Formatters.Binary.BinaryFormatter bf =
                new System.Runtime.Serialization.Formatters.Binary.BinaryFormatter();
            using (System.IO.MemoryStream memStr = new System.IO.MemoryStream())
            {
                bf.Serialize(memStr, allList);
                allBytes = memStr.ToArray();
            }

            byte[] result = new byte[4 + allBytes.Length];
            byte[] prefixBytes = BitConverter.GetBytes(allBytes.Length);
            Buffer.BlockCopy(prefixBytes, 0, result, 0, prefixBytes.Length);
            Buffer.BlockCopy(allBytes, 0, result, 4, allBytes.Length);

            return result;
        }


        #endregion メソッド

        
        #region 限定パブリック クラス
        /// <summary>
        /// Built from GCZConfig in Initialize. Maps each LineNo value to the AOC on that line,
        /// using None for absent lines or lines without an AOC, and records whether any line has
        /// one.
        /// </summary>
        private class AOCConfigInformation
        {
            private bool _existAOC = false;
            //GCZConfigと照合して検索するためのDictionary
            private Dictionary<LineNo, AOCNo> _dictLineNoToAOCNo = new Dictionary<LineNo, AOCNo>();
            private Dictionary<LineNo, bool> _dictExistLine = new Dictionary<LineNo, bool>();

            /// <summary>
            /// Every LineNo enum value is added to both dictionaries, so later lookups by LineNo
            /// through the indexer find a key.
            /// </summary>
            public AOCConfigInformation(GCZConfig config)
            {
                GCZLineInfo lineInfo = null;
                config.GetLineInfo(out lineInfo);
                Array ALL_LINE_NOS = Enum.GetValues(typeof(LineNo));
                foreach (LineNo lineNo in ALL_LINE_NOS)
                {
                    // The item is fetched for every line, but its AOC number is read only when the
                    // line exists.
                    GCZLineItem item = lineInfo.GetLineItem(lineNo);
                    bool exist = lineInfo.ExistLine(lineNo);
                    _dictExistLine.Add(lineNo, exist);
                    AOCNo aocNo = AOCNo.None;
                    if (exist)
                    {
                        aocNo = item.GetAOCNo();
                    }
                    _dictLineNoToAOCNo.Add(lineNo, aocNo);
                    if (aocNo != AOCNo.None)
                    {
                        _existAOC = true;
                    }
                }
            }

            public bool ExistAOC()
            {
                return _existAOC;                
            }

            /// <summary>
            /// Answers from the per-line map, returning false early when no line has an AOC.
            /// </summary>
            public bool ExistAOC(LineNo lineNo)
            {
                if (_existAOC == false)
                {
                    return false;
                }

                return (_dictLineNoToAOCNo[lineNo] != AOCNo.None);
            }

            /// <summary>
            /// True when some line maps to the given AOC; absent lines map to None, so they match
            /// only a query for None.
            /// </summary>
            public bool ExistAOC(AOCNo aocNo)
            {
                foreach (KeyValuePair<LineNo, AOCNo> pair in _dictLineNoToAOCNo)
                {
                    if (pair.Value == aocNo)
                    {
                        return true;
                    }
                }
                return false;
            }

            public AOCNo GetAOCNo(LineNo lineNo)
            {
                return _dictLineNoToAOCNo[lineNo];
            }

            /// <summary>
            /// Returns the first line found with that AOC in dictionary enumeration order, and
            /// throws when there is none. CheckBarcode calls it only after ExistAOC(AOCNo) has
            /// confirmed a match.
            /// </summary>
            public LineNo GetLineNo(AOCNo aocNo)
            {
                foreach (KeyValuePair<LineNo, AOCNo> pair in _dictLineNoToAOCNo)
                {
                    if (pair.Value == aocNo)
                    {
                        return pair.Key;
                    }
                }

                throw new InvalidOperationException(aocNo.ToString() + "is not configured");
            }
        }
        #endregion
    }
}
