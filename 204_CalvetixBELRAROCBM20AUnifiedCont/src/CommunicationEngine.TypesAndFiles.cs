/*
 * Holds the CBM communication engine's private helper types and the routines that build parameter
 * files and send auxiliary commands to the CBM. The nested CbmSystemCheck and CbmAutoPurge objects
 * pass their commands on to the parent engine. CbmAutoPurge also keeps the purge state, status and
 * method that InjectionEngine polls. The file builders clone the _silPar template into LTBL images
 * for the run and return schedules, merge the program list into one LPRG, and turn engine fields
 * into stop time, pump, pressure and buffer-use codes. Most commands and file transfers run under
 * a lock on _cbmDevice. The lpif. file carries the last system-check result and its date between
 * openings.
 */
using System;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.UnifiedControl.Properties;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>
    /// CBM通信担当クラス
    /// </summary>
    public partial class CommunicationEngine : ICbmConnection
    {

        /// <summary>buffer名</summary>
        private static readonly string[] _lbufName = {
                                                    "lbuf.0",
                                                    "lbuf.1",
                                                    "lbuf.2",
                                                    "lbuf.3",
                                                    "lbuf.4",
                                                    "lbuf.5",
                                                    "lbuf.6",
                                                    "lbuf.7",
                                                    "lbuf.8",
                                                    "lbuf.9",
                                                    "lbuf.10"
                                                };

        /// <summary>オーブン系エラーコード</summary>
        private static readonly short[] OVENTCODES = {
                                                        49,
                                                        176,
                                                        177,
                                                        178
                                                    };

        /// <summary>オーブン異常マスク</summary>
        private static readonly uint[] OVENONMASKS = {
                                                        0x04000000,
                                                        0x08000000,
                                                        0x10000000,
                                                        0x20000000,
                                                    };

        /// <summary>AUXCFG補助装置情報</summary>
        private class CbmAuxConfig : ICbmAuxConfig
        {
            private double _maximumInjectionVolume;
            private double _needleLoopVolume;
            private double _valveLoopVolume;
            private int _rackOrder;

            /// <summary>
            /// The public getters serve ICbmAuxConfig, and the internal setters let the engine fill
            /// in values read from the device; all four values start at zero in the constructor.
            /// </summary>
            public double MaximumInjectionVolume
            {
                get { return _maximumInjectionVolume; }
                internal set { _maximumInjectionVolume = value; }
            }

            public double NeedleLoopVolume
            {
                get { return _needleLoopVolume; }
                internal set { _needleLoopVolume = value; }
            }

            public double ValveLoopVolume
            {
                get { return _valveLoopVolume; }
                internal set { _valveLoopVolume = value; }
            }

            public int RackOrder
            {
                get { return _rackOrder; }
                internal set { _rackOrder = value; }
            }

            public CbmAuxConfig()
            {
                _maximumInjectionVolume = 0d;
                _needleLoopVolume = 0d;
                _valveLoopVolume = 0d;
                _rackOrder = 0;
            }
        }

        /// <summary>CBMからのエラー情報を記憶するためのキューアイテムクラス</summary>
        private class CbmErrorQueueItem
        {
            /// <summary>エラーコード</summary>
            private int _code;
            /// <summary>エラー情報</summary>
            private LERR _err;
            /// <summary>エラーコード</summary>
            public int Code { get { return _code; } set { _code = value; } }
            /// <summary>エラー情報</summary>
            public LERR Err { get { return _err; } set { _err = value; } }
            /// <summary>コンストラクター</summary>
            public CbmErrorQueueItem()
            {
                // A new item carries code 0 and a null LERR until its properties are set, so a
                // reader must allow for Err being null.
                _code = 0;
                _err = null;
            }
        }

        /// <summary>データ取得情報</summary>
        private class AcqData
        {
            public AcqData()
            {
            }
        }

        /// <summary>システムチェックの処理を担当するクラス</summary>
        private class CbmSystemCheck : ICbmSystemCheck
        {
            /// <summary>親エンジン</summary>
            private CommunicationEngine _parent;

            /// <summary>システムチェック実行モード</summary>
            public EnumSystemCheckMode Mode { get; set; }

            /// <summary>報告する結果の種別</summary>
            public FlagSystemCheckReportType ReportType { get; set; }

            /// <summary>システムチェック 結果</summary>
            public SystemCheckReportData Result { get; set; }

            /// <summary>チェック対象コンポーネントリスト</summary>
            public SystemCheckComponent[] CheckComponents { get; set; }

            /// <summary>チェック対象コンポーネントリスト上のチェック対象インデックス</summary>
            public int CurrentIndex { get; set; }

            /// <summary>チェック対象の開始時間</summary>
            public int CurrentStartTime { get; set; }

            /// <summary>PDAでの、システムチェック結果</summary>
            public SystemCheckResult PdaResult { get; set; }

            /// <summary>コンストラクター</summary>
            /// <param name="parent">親エンジン</param>
            public CbmSystemCheck(CommunicationEngine parent)
            {
                // Starts in Check mode with no report type, result or component list. State,
                // LastResult and LastDateChecked are not stored here; each read goes straight to
                // the parent's current fields.
                _parent = parent;
                Mode = EnumSystemCheckMode.Check;
                ReportType = FlagSystemCheckReportType.None;
                Result = null;
                CheckComponents = null;
                CurrentIndex = 0;
                CurrentStartTime = 0;
            }

            /// <summary>センスチェックの実行状態</summary>
            public EnumSystemCheckState State { get { return _parent.SystemCheckRunState; } }
            /// <summary>システムチェック 実行結果</summary>
            public string LastResult { get { return _parent.SystemCheckLastResult; } }
            /// <summary>システムチェック 実行日（ yyyy-mm-dd ）</summary>
            public string LastDateChecked { get { return _parent.SystemCheckLastDateChecked; } }

            /// <summary>
            /// システムチェック開始指示
            /// </summary>
            /// <param name="mode">実行モード</param>
            /// <param name="reportType">システムチェック結果の報告種別</param>
            /// <returns>成功／失敗</returns>
            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                // Each command method here only passes the call on to the parent engine, which
                // owns the system-check run; this object is the ICbmSystemCheck view of that run.
                return _parent.DoSystemCheck(mode, reportType);
            }

            /// <summary>
            /// システムチェック中断指示
            /// </summary>
            public void CancelSystemCheck()
            {
                _parent.CancelSystemCheck();
            }

            /// <summary>
            /// システムチェック結果取得
            /// </summary>
            /// <returns>システムチェック結果</returns>
            public SystemCheckReportData GetResult()
            {
                return _parent.GetSystemCheckResult();
            }

            /// <summary>
            /// システムチェック対象時刻一覧取得
            /// </summary>
            /// <returns>システムチェック対象時刻一覧</returns>
            public SystemCheckTimeTable GetTimeTable()
            {
                return _parent.GetSystemCheckTimeTable();
            }

            /// <summary>
            /// システムチェック進捗取得
            /// </summary>
            /// <returns>システムチェック進捗</returns>
            public SystemCheckProgress GetProgress()
            {
                return _parent.GetSystemCheckProgress();
            }
        }

        /// <summary>P&C自動洗浄の制御を担当するクラス</summary>
        private class CbmAutoPurge : ICbmAutoPurge
        {
            /// <summary>親エンジン</summary>
            private CommunicationEngine _parent;
            /// <summary>
            /// 動作状態
            /// </summary>
            private EnumAutoPurgeRunState _state;
            /// <summary>
            /// 進捗状況
            /// </summary>
            private AutoPurgeStatusData _status;
            /// <summary>
            /// 動作条件
            /// </summary>
            private AutoPurgeMethodData _method;
            /// <summary>
            /// オートパージ処理開始時刻（stopmon の mtim）
            /// </summary>
            private int _currentStartTime;
            /// <summary>
            /// 経過時間
            /// </summary>
            private int _currentElapsedTime;
            /// <summary>
            /// スタンドアロンモードON/OFF
            /// </summary>
            private bool _isStandAlone;
            /// <summary>
            /// Run時の事前自動洗浄モードON/OFF
            /// </summary>
            private bool _executeBeforeRun;

            /// <summary>
            /// オートパージ処理開始時刻（stopmon の mtim）
            /// </summary>
            public int CurrentStartTime
            {
                get { return _currentStartTime; }
                set { _currentStartTime = value; }
            }

            /// <summary>
            /// 経過時間
            /// </summary>
            public int CurrentElapsedTime
            {
                get { return _currentElapsedTime; }
                set { _currentElapsedTime = value; }
            }

            /// <summary>進捗状況など初期化</summary>
            public void InitializeStatus()
            {
                // Zeroes progress and both times, then marks seven line entries and four sampler
                // entries as None. LineStatus must hold at least 7 elements and SamplerStatus at
                // least 4, or the indexing throws.
                _status.Progress = 0;
                _status.RemainTime = 0.0;
                _status.TotalTime = 0.0;
                for (int i = 0; i < 7; i++)
                {
                    _status.LineStatus[i] = EnumAutoPurgeStatus.None;
                }
                for (int i = 0; i < 4; i++)
                {
                    _status.SamplerStatus[i] = EnumAutoPurgeStatus.None;
                }
            }

            /// <summary>
            /// コンストラクター
            /// </summary>
            /// <param name="parent">親エンジン</param>
            public CbmAutoPurge(CommunicationEngine parent)
            {
                // A new controller is stopped, has fresh status and method objects, and does not
                // purge before a run. _isStandAlone and both timing fields keep their default
                // false and zero.
                _parent = parent;

                _executeBeforeRun = false;
                _state = EnumAutoPurgeRunState.Stop;
                _status = new AutoPurgeStatusData();
                _method = new AutoPurgeMethodData();
            }

            /// <summary>
            /// オートパージ開始
            /// </summary>
            /// <param name="isStandAlone">スタンドアロン動作ならば true、 Run でのオートパージならば false</param>
            /// <returns>成功、 or 失敗</returns>
            public bool DoAutoPurge(bool isStandAlone)
            {
                return _parent.DoAutoPurge(isStandAlone);
            }

            /// <summary>
            /// オートパージ中断
            /// </summary>
            /// <param name="line">流路番号 or -2</param>
            public void CancelAutoPurge(int line)
            {
                // line is a flow-path number or -2 and goes to the parent unchanged;
                // InjectionEngine passes -2 when it cancels a purge step.
                _parent.CancelAutoPurge(line);
            }

            /// <summary>
            /// 動作状態（取得／設定）
            /// </summary>
            public EnumAutoPurgeRunState State
            {
                // InjectionEngine polls this during a purge step: Run means the purge is still
                // going, Error makes it signal a stop, and any other value ends the step.
                get { return _state; }
                set { _state = value; }
            }

            /// <summary>
            /// 進捗状況（取得／設定）
            /// </summary>
            public AutoPurgeStatusData Status
            {
                get { return _status; }
                set { _status = value; }
            }

            /// <summary>
            /// 動作条件（取得／設定）
            /// </summary>
            public AutoPurgeMethodData Method
            {
                get { return _method; }
                set { _method = value; }
            }

            /// <summary>
            /// スタンドアロンモードON/OFF（取得／設定）
            /// </summary>
            public bool IsStandAlone
            {
                get { return _isStandAlone; }
                set { _isStandAlone = value; }
            }

            /// <summary>
            /// Run時の事前自動洗浄モードON/OFF（取得／設定）
            /// </summary>
            public bool ExecuteBeforeRun
            {
                // When true, InjectionEngine.Start queues an AutoPurge step ahead of the Run step.
                get { return _executeBeforeRun; }
                set { _executeBeforeRun = value; }
            }
        }
        /// <summary>プログラム番号／プログラムのペア</summary>
        private class ProgramPair
        {
            /// <summary>コンストラクター</summary>
            public ProgramPair()
            {
            }
            /// <summary>コンストラクター</summary>
            /// <param name="number">プログラム番号</param>
            /// <param name="program">プログラム</param>
            public ProgramPair(int number, LPRG program)
            {
                // Pairs a program number with its LPRG; CreateLPRGFile merges the Program of every
                // pair that is not null.
                ProgramNumber = number;
                Program = program;
            }
            /// <summary>プログラム番号</summary>
            public int ProgramNumber { get; set; }
            /// <summary>プログラム</summary>
            public LPRG Program { get; set; }
        }


        #region CBMパラメータファイル生成

        /// <summary>
        /// LTBLファイルの作成
        /// </summary>
        /// <param name="parameterOnly">false ならば SilTbl も含む</param>
        /// <returns>ファイルデータ</returns>
        private byte[] CreateLTBLFile(bool parameterOnly = false)
        {
            // Works on a clone, so the stored _silPar template keeps its schedule and overlap
            // settings. Both schedule tables and the three overlap fields are reset before
            // anything is added back. With parameterOnly true, the result has an empty schedule
            // and overlap switch, time and ID all zero.
            LTBL ltbl = _silPar.Clone();

            // スケジュールクリア
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();

            ltbl.Par2.OverLapSw = 0;
            ltbl.Par2.OverLapTm = 0;
            ltbl.Par2.OverLapID = 0;

            if (!parameterOnly)
            {
                // Injection時の時間プログラム
                SilTbl silTbl = this._silTbl;

                // With no stored time program, a default entry is built with ISMP and FSMP set to
                // 65535 and INJ set to 1, so the schedule always holds exactly one entry.
                if (silTbl == null)
                {
                    silTbl = new SilTbl();
                    silTbl.ISMP = 65535;
                    silTbl.FSMP = 65535;
                    silTbl.INJ = 1;
                }

                // スケジュールにInjection時の時間プログラムを追加
                ltbl.AddSilTbl(silTbl);

                // Overlap comes back only when _overlapID is not 65535: switch and time come from
                // the template, and the ID from _overlapID narrowed to ushort.
                if (this._overlapID != 65535)
                {
                    ltbl.Par2.OverLapSw = this._silPar.Par2.OverLapSw;
                    ltbl.Par2.OverLapTm = this._silPar.Par2.OverLapTm;
                    ltbl.Par2.OverLapID = (ushort)this._overlapID;
                }
            }

            return ltbl.ToByteArray();
        }

        /// <summary>
        /// リターン時用のLTLOファイルの作成
        /// </summary>
        /// <returns>ファイルデータ</returns>
        private byte[] CreateLTLOFile()
        {
            // Builds the return-time schedule the same way as CreateLTBLFile, with one difference
            // in overlap handling. Only the overlap ID is overwritten, always from _overlapID, so
            // the switch and time keep the template's values here. The single entry is _ovlTbl or
            // the same default entry.
            LTBL ltbl = _silPar.Clone();

            // スケジュールクリア
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();

            ltbl.Par2.OverLapID = (ushort)this._overlapID;

            SilTbl ovlTbl = this._ovlTbl;

            if (ovlTbl == null)
            {
                ovlTbl = new SilTbl();
                ovlTbl.ISMP = 65535;
                ovlTbl.FSMP = 65535;
                ovlTbl.INJ = 1;
            }

            // スケジュールに切り替え時の時間プログラムを追加
            ltbl.AddSilTbl(ovlTbl);

            return ltbl.ToByteArray();
        }

        /// <summary>
        /// LPRGファイルの作成
        /// </summary>
        /// <returns>ファイルデータ</returns>
        private byte[] CreateLPRGFile()
        {
            // 各プログラムの結合/TSTOPの最大取得
            LPRG program = new LPRG();
            // Pairs whose Program is null are skipped. An empty list serializes just a freshly
            // built LPRG.
            foreach (ProgramPair pair in _prgList)
            {
                if (pair.Program != null)
                {
                    program.Merge(pair.Program);
                }
            }

            // A merged program past the stop time is reported as CBM error 6 through
            // NotifyCbmError, but the file is still built and returned.
            if (program.IsOverStopTime())
            {
                NotifyCbmError(6, null);
            }

            return program.ToByteArray();
        }

        /// <summary>
        /// 停止タイマーの取得
        /// </summary>
        /// <param name="preview">stopmon 用なら true</param>
        /// <returns>停止タイマー</returns>
        private int GetStopTime(bool preview = false)
        {
            // preview時は固定値
            if (preview)
            {
                // Preview (stopmon) callers always get the fixed PREVIEW_STOPTIME, whatever the
                // acquisition settings are.
                return PREVIEW_STOPTIME;
            }

            // The result is the larger of the configured stop time and the acquisition end. For
            // example, _stopTime 10 and an acquisition end of 15 give 15.
            int stopTime = _stopTime;

            int acqEndTime = GetAcqEndTime();
            if (acqEndTime > stopTime)
            {
                stopTime = acqEndTime;
            }

            return (stopTime);
        }

        /// <summary>
        /// データ取得終了時間（分種別）の取得
        /// </summary>
        /// <returns>データ取得終了時間（分種別）</returns>
        private int GetAcqEndTime()
        {
            // Starts at 3, so the result is never below 3, then takes the largest _acqEndTime
            // among in-use buffers 0 to 10. Index 6 is skipped even when in use. Example: buffers
            // 0 and 6 in use with end times 5 and 20 give 5. With no buffer in use, the result is
            // 3.
            int acqEndTime = 3;

            for (int i = 0; i < 11; i++)
            {
                if (i == 6) continue;

                if (_bufUse[i] == true)
                {
                    if (_acqEndTime[i] > acqEndTime)
                    {
                        acqEndTime = _acqEndTime[i];
                    }
                }
            }

            return (acqEndTime);
        }

        /// <summary>
        /// 溶媒ポンプ形式
        /// </summary>
        /// <returns>溶媒ポンプ形式コード（0～4）</returns>
        private byte GetSlvMod()
        {
            // Maps the pump mode to codes 0 to 4; any mode not listed in the switch falls back to
            // 0, the same code as ISO.
            byte slvMod = 0;

            switch (_pumpMode)
            {
                case PumpMode.ISO:
                    slvMod = 0;
                    break;
                case PumpMode.BGE:
                    slvMod = 1;
                    break;
                case PumpMode.TGE:
                    slvMod = 2;
                    break;
                case PumpMode.LPGE:
                    slvMod = 3;
                    break;
                case PumpMode.BGEx2:
                    slvMod = 4;
                    break;
            }

            return (slvMod);
        }

        /// <summary>
        /// 圧力単位
        /// </summary>
        /// <returns>0:MPa 1:bar 2:Kg/cm２ 3:psi</returns>
        private byte GetPress()
        {
            // Any unit not listed falls back to 0, the same code as MPa.
            byte press = 0;

            switch (_pressureUnit)
            {
                case EnumPressureUnitType.Unit_MPa:
                    press = 0;
                    break;
                case EnumPressureUnitType.Unit_bar:
                    press = 1;
                    break;
                case EnumPressureUnitType.Unit_kgf:
                    press = 2;
                    break;
                case EnumPressureUnitType.Unit_psi:
                    press = 3;
                    break;
            }

            return (press);
        }

        /// <summary>
        /// データ取得の有無（１～７チャンネル）
        /// </summary>
        /// <returns>取得有無（１～７チャンネル）</returns>
        private byte GetADuse()
        {
            // Bit i is set when buffer i (0 to 6) is in use. For example, buffers 0, 2 and 6 in
            // use give 0x45. Unlike GetAcqEndTime, index 6 counts here.
            byte aduse = 0;
            byte mask = 1;

            for (int i = 0; i < 7; i++)
            {
                if (_bufUse[i] == true)
                {
                    aduse |= mask;
                }
                mask <<= 1;
            }

            return (aduse);
        }

        /// <summary>
        /// データ取得の有無（MS，１０～１２チャンネル）
        /// </summary>
        /// <returns>取得有無（MS，１０～１２チャンネル）</returns>
        private byte GetADuse2()
        {
            // Buffers 7 to 10 map to bits 0 to 3, so the upper four bits are always zero. For
            // example, buffers 7 and 10 in use give 0x09.
            byte aduse2 = 0;
            byte mask = 1;

            for (int i = 7; i < 11; i++)
            {
                if (_bufUse[i] == true)
                {
                    aduse2 |= mask;
                }
                mask <<= 1;
            }

            return (aduse2);
        }

        #endregion

        #region WAITRACK


        /// <summary>
        /// WAITRACK開始（AutoSampler動作状態を Sampler Ready：４ にして良いとき設定）
        /// </summary>
        private void StartWaitRack()
        {
            // A negative _waitRackNo means no rack is waiting. Rack numbers 1, 2 and 3 map to
            // WAITRCK arguments 1, 2 and 4, and any other number sends nothing.
            if (_waitRackNo < 0)
            {
                return;
            }

            string command = string.Empty;
            switch (_waitRackNo)
            {
                case 1:
                    command = "WAITRCK 1";
                    break;
                case 2:
                    command = "WAITRCK 2";
                    break;
                case 3:
                    command = "WAITRCK 4";
                    break;
            }

            if (command == string.Empty)
            {
                return;
            }

            // The command goes out only while the device is open, and under the lock on _cbmDevice
            // so it cannot interleave with other commands or file transfers.
            if (_cbmDevice.Opened)
            {
                lock (_cbmDevice)
                {
                    int cbmResult = _cbmCommand.Exec(command);
                }
            }
            return;
        }

        /// <summary>
        /// WAITRACK停止（AutoSampler動作状態が Sampler Ready：４ になったとき設定）
        /// </summary>
        private void ClearWaitRack()
        {
            // Both rack fields are reset to -1 before sending, so a later StartWaitRack sends
            // nothing until a new rack number is set. WAITRCK 0 then goes out only if the device
            // is open.
            _waitRackNo = -1;
            _waitRackCode = -1;

            // ＣＢＭに WAITRACK（ WAITRCK 0 ）を送信
            if (_cbmDevice.Opened)
            {
                lock (_cbmDevice)
                {
                    int cbmResult = _cbmCommand.Exec("WAITRCK 0");
                }
            }

            return;
        }
        #endregion

        #region 補助機器操作

        #region ポンプ

        private int SetPumpOn(bool pumpOn = true)
        {
            // AUXOPE 1 turns the pump on and AUXOPE 2 turns it off; the CBM reply code is
            // returned.
            int cbmResult = (int)NetCommErrorCode.OK;

            lock (_cbmDevice)
            {
                if (pumpOn)
                {
                    cbmResult = _cbmCommand.Exec("AUXOPE 1");
                }
                else
                {
                    cbmResult = _cbmCommand.Exec("AUXOPE 2");
                }
            }

            return cbmResult;
        }

        #endregion

        #region オーブン

        private int SetOvenOn(bool ovenOn = true)
        {
            // AUXOPE 4 turns the oven on and AUXOPE 8 turns it off; the CBM reply code is
            // returned.
            int cbmResult = (int)NetCommErrorCode.OK;

            lock (_cbmDevice)
            {
                if (ovenOn)
                {
                    cbmResult = _cbmCommand.Exec("AUXOPE 4");
                }
                else
                {
                    cbmResult = _cbmCommand.Exec("AUXOPE 8");
                }
            }

            return cbmResult;
        }

        #endregion

        #region 活性化

        /// <summary>
        /// 活性化ON/OFF
        /// </summary>
        /// <param name="actOn">活性化するなら true</param>
        /// <returns>CBMの応答</returns>
        private int SetActOn(bool actOn = true)
        {
            int cbmResult = (int)NetCommErrorCode.OK;

            // The ACTIVATE bit of STATUS1 from the last monitor data decides the path. If the unit
            // is not yet active, ACT 1 or ACT -1 is sent directly. If it is already active,
            // turning on sends no ACT at all. Turning off always sends ACT -1.
            uint status1 = _lmon.STATUS1;
            if ((status1 & STATUS1_ACTIVATE) == 0)
            {
                lock (_cbmDevice)
                {
                    if (actOn)
                    {
                        // Sleep is cleared before activation is requested, in both the inactive
                        // and the already-active paths.
                        if (Sleep)
                        {
                            Sleep = false;
                        }
                        cbmResult = _cbmCommand.Exec("ACT 1");
                    }
                    else
                    {
                        cbmResult = _cbmCommand.Exec("ACT -1");
                    }
                }
            }
            else if (actOn)
            {
                if (Sleep)
                {
                    Sleep = false;
                }
                // Already active: only the pump and oven that are used but currently off are
                // switched on. The result is the reply of the last command sent, or OK if neither
                // command was needed.
                if (_componentConfig.IsPumpUsed && !PumpOn)
                {
                    cbmResult = SetPumpOn(true);
                }
                if (IsOvenUsed && !OvenOn)
                {
                    cbmResult = SetOvenOn(true);
                }
            }
            else
            {
                lock (_cbmDevice)
                {
                    cbmResult = _cbmCommand.Exec("ACT -1");
                }
            }

            return cbmResult;
        }

        #endregion

        #endregion

        #region LPIF

        /// <summary>
        /// lpif. ファイルを読み込む
        /// </summary>
        private int LoadLPIF()
        {
            int result = (int)NetCommErrorCode.OK;

            // Opens lpif. for reading under the device lock. If Open fails, nothing is closed and
            // that code is returned.
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("lpif.", 'R');
                if (result != (int)NetCommErrorCode.OK)
                {
                    return (result);
                }

                byte[] data;
                result = this._cbmFile.Read(out data);

                // The file is closed whether or not the read succeeded. _lpif is replaced only
                // after a successful read, so a failure leaves the previous value in place.
                this._cbmFile.Close();

                if (result != (int)NetCommErrorCode.OK)
                {
                    return (result);
                }
                _lpif = LPIF.FromByteArray(data);
            }

            return (result);
        }

        /// <summary>
        /// lpif. ファイルを書き込む
        /// </summary>
        private int SaveLPIF()
        {
            int result = (int)NetCommErrorCode.OK;

            // With no loaded _lpif this writes nothing and returns OK; otherwise it writes the
            // whole serialized block, closes the file and returns the write result.
            if (_lpif != null)
            {
                lock (_cbmDevice)
                {
                    result = _cbmFile.Open("lpif.", 'W');
                    if (result != (int)NetCommErrorCode.OK)
                    {
                        return (result);
                    }

                    byte[] writeData = _lpif.ToByteArray();

                    int written;
                    result = this._cbmFile.Write(writeData, 0, writeData.Length, out written);

                    this._cbmFile.Close();
                }
            }

            return (result);
        }

        #endregion

        #region システムチェック

        /// <summary>
        /// システムチェック 実行結果を初期化（Open時）
        /// </summary>
        private void LoadSystemCheckLastResult()
        {
            // Without lpif data the last result is NOTRUN and the date is empty.
            if (_lpif == null)
            {
                _systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN;
                _systemCheckLastDateChecked = string.Empty;
                return;
            }

            // Stored byte 1 maps to PASS and 2 to FAIL. Any other value gives NOTRUN, and only
            // PASS or FAIL get a formatted date.
            switch (_lpif.SystemCheckLastResult)
            {
                case 1: _systemCheckLastResult = SystemCheckSummary.RESULT_PASS; break;
                case 2: _systemCheckLastResult = SystemCheckSummary.RESULT_FAIL; break;
                default: _systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN; break;
            }

            if (_lpif.SystemCheckLastResult == 1 || _lpif.SystemCheckLastResult == 2)
            {
                _systemCheckLastDateChecked = VPReport.FormatDateChecked(_lpif.SystemCheckLastDate);
            }
            else
            {
                _systemCheckLastDateChecked = string.Empty;
            }
        }

        /// <summary>
        /// システムチェック 実行結果を保存（システムチェック終了時）
        /// </summary>
        private void SaveSystemCheckLastResult()
        {
            // 保存する結果を決定する
            int systemCheckLastResult = 0;
            // Only PASS and FAIL are stored, as 1 and 2. Any other result returns before lpif is
            // touched, so the previously saved result stays on the device.
            if (_systemCheckLastResult == SystemCheckSummary.RESULT_PASS)
            {
                systemCheckLastResult = 1;
            }
            else if (_systemCheckLastResult == SystemCheckSummary.RESULT_FAIL)
            {
                systemCheckLastResult = 2;
            }
            else
            {
                return; // Retry, Cancel など lpif.には保存しない
            }

            if (_lpif == null)
            {
                return;
            }

            // 保存する日付を決定する
            _lpif.SystemCheckLastResult = (byte)systemCheckLastResult;
            DateTime dateChecked;
            // The date is replaced only if the stored text parses. Otherwise the previous date
            // stays beside the new result, and SaveLPIF then writes the block to the device.
            if (VPReport.TryParseDateChecked(_systemCheckLastDateChecked, out dateChecked))
            {
                _lpif.SystemCheckLastDate = dateChecked;
            }

            SaveLPIF();
        }

        #endregion

        #region マルチクライアント
        /// <summary>
        /// PDAアドレスを取得する
        /// </summary>
        /// <param name="pdaAddress">PDAアドレス</param>
        /// <returns>CBMの応答</returns>
        private int GetPdaAddress(out string pdaAddress)
        {
            pdaAddress = string.Empty;
            int cbmResult = (int)NetCommErrorCode.OK;

            int retInt;
            // SETLNK is asked first, and SETLNK$ is read only when that call succeeds and returns
            // 1. In every other case pdaAddress stays empty, and the code of the last Monit call
            // is returned.
            cbmResult = _cbmCommand.Monit("SETLNK", out retInt);

            string retStr = default(string);
            if (cbmResult == (int)NetCommErrorCode.OK && retInt == 1)
            {
                cbmResult = _cbmCommand.Monit("SETLNK$", out retStr);
                if (cbmResult == (int)NetCommErrorCode.OK && string.IsNullOrEmpty(retStr) == false)
                {
                    pdaAddress = retStr.Trim();
                }
            }

            return cbmResult;
        }
        #endregion
    }
}
