/*
 * Supplies the helper types and private routines that the LC-2030 connection uses around its
 * device link: holder classes for auxiliary configuration, queued errors, program number pairs,
 * system check and auto purge, plus the commands that drive the unit. The system check and auto
 * purge holders keep a back reference to the owning connection and forward their actions, and in
 * the system check's case part of its state, to it. Most device commands here are sent while
 * holding a lock on _cbmDevice, so that file transfers and commands from different callers are
 * serialized on the same device. System check results move between the connection's string fields
 * and the LPIF object through a load and save pair, and the connection key check compares a value
 * read from the unit with the stored serial number.
 */
using System;
using System.Collections.Generic;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.CbmNet
{
    /// <summary>
    /// Cbm接続クラス（LC-2030用）
    /// </summary>
    public partial class CbmConnection_LC2030 : Calvetix.LCDriver.CbmNet.ICbmConnection_LC2030
    {
        //---メンバ変数---
        private static readonly String[] _lbufName = 
        {
             "lbuf.0"    //デフォルトバッファID
            ,"lbuf.1"    //検出器ステータス用バッファID
            ,"lbuf.2"    //RS232Cアイドル通信用バッファID
            ,"lbuf.3"    //データ取得用バッファID 
            ,"lbuf.4"    //タイムプログラム用バッファID
            ,"lbuf.5"    //LPAR用バッファID Extend#1
            ,"lbuf.6"    //LPAR用バッファID Extend#2
            ,"lbuf.7"    //LPAR用バッファID Extend#3
            ,"lbuf.8"    //LPAR用バッファID Extend#4
            ,"lbuf.9"    //LPAR用バッファID Extend#5
            ,"lbuf.10"   //システムチェック用バッファID
        };
        /// <summary>
        /// Four codes paired by index with OVENONMASKS, one per oven slot Ext#0 through Ext#3, so
        /// index i of one array goes with index i of the other; adding a slot means adding an entry
        /// to both arrays in the same position.
        /// </summary>
        private static readonly Int16[] OVENTCODES = { 49, 176, 177, 178 };  //オーブンランプ(Ext#0 -Ext#3)
        /// <summary>
        /// Each mask selects exactly one bit, bits 26 through 29 in slot order; for example Ext#2
        /// at index 2 uses 0x10000000, and ANDing a 32-bit status word with it isolates that single
        /// bit.
        /// </summary>
        private static readonly UInt32[] OVENONMASKS =
        {                                       // オーブンランプ(Ext#0 -Ext#3)
             0x04000000  //BIT26:Ext#0 
            ,0x08000000  //BIT27:Ext#1
            ,0x10000000  //BIT28:Ext#2
            ,0x20000000  //BIT29:Ext#3
        };

        private static readonly int DEFAULT_SYSTEMSTOPTIME = 100;        // 再生停止処理完了待ち時間

        #region ICbmAuxConfigの実装

        /// <summary>
        /// ICbmAuxConfigの実装
        /// </summary>
        private class CbmAuxConfig : Calvetix.LCDriver.CbmNet.ICbmAuxConfig
        {
            /// <summary>
            /// The four backing fields start at zero in the constructor; their setters are
            /// internal, so only code in this assembly can change them while outside callers can
            /// only read the values.
            /// </summary>
            private Double _maximumInjectionVolume;
            private Double _needleLoopVolume;
            private Double _valveLoopVolume;
            private Int32 _rackOrder;

            /// <summary>
            /// 最大流路容量
            /// </summary>
            public Double MaximumInjectionVolume
            {
                get { return _maximumInjectionVolume; }
                internal set { _maximumInjectionVolume = value; }
            }

            /// <summary>
            /// 移送用容量
            /// </summary>
            public Double NeedleLoopVolume
            {
                get { return _needleLoopVolume; }
                internal set { _needleLoopVolume = value; }
            }

            /// <summary>     
            /// 洗浄ポート容量
            /// </summary>            
            public Double ValveLoopVolume
            {
                get { return _valveLoopVolume; }
                internal set { _valveLoopVolume = value; }
            }

            /// <summary>
            /// ラック設定順序
            /// </summary>
            public Int32 RackOrder
            {
                get { return _rackOrder; }
                internal set { _rackOrder = value; }
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CbmAuxConfig()
            {
                _maximumInjectionVolume = 0.0d;
                _needleLoopVolume = 0.0d;
                _valveLoopVolume = 0.0d;    
                _rackOrder = 0;
            }
        }

        #endregion

        #region エラーメッセージキュー用クラス

        /// <summary>
        /// エラーメッセージキュー用クラス
        /// </summary>
        private class CbmErrorQueueItem
        {
            /// <summary>
            /// Pairs an integer error code with its LERR_LC2030 detail; Err stays null until
            /// assigned, so code reading a queued item must allow for a missing detail.
            /// </summary>
            private Int32 _code;
            private LERR_LC2030 _err;

            /// <summary>
            /// エラーコード
            /// </summary>
            public Int32 Code
            {
                get { return _code; }
                set { _code = value; }
            }

            /// <summary>
            /// エラー情報
            /// </summary>
            public LERR_LC2030 Err
            {
                get { return _err; }
                set { _err = value; }
            }
            
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public CbmErrorQueueItem()
            {
                _code = 0;
                _err = null;
            }
        }

        #endregion

        #region パルス波形取り込み用クラス

        private class AcqData
        {
        }

        #endregion

        #region システムチェック用クラス

        /// <summary>
        /// システムチェック用クラス
        /// </summary>
        private class CbmSystemCheck : Calvetix.LCDriver.CbmNet.ICbmSystemCheck
        {
            /// <summary>
            /// Back reference to the owning connection; State, LastResult, LastDateChecked and
            /// every action method below read from or call into it, so a null parent makes each of
            /// them throw.
            /// </summary>
            private CbmConnection_LC2030 _parent = null;

            /// <summary>
            /// 選択中のモード保持
            /// </summary>
            public EnumSystemCheckMode Mode { get; set; }
            
            /// <summary>
            /// 選択中のレポート形式保持
            /// </summary>
            public FlagSystemCheckReportType ReportType { get; set; }
            
            /// <summary>
            /// These auto-properties are plain storage with no logic; unlike State, LastResult and
            /// LastDateChecked they are kept on this object rather than read from the parent.
            /// </summary>
            public SystemCheckReportData Result { get; set; }
            
            public SystemCheckComponent[] CheckComponents { get; set; }
            
            public int CurrentIndex { get; set; }
            
            public int CurrentStartTime { get; set; }
            
            public SystemCheckResult PdaResult { get; set; }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="parent"></param>
            public CbmSystemCheck(CbmConnection_LC2030 parent)
            {
                _parent = parent;

                // Defaults are Check mode and the UnitCheck report type, with no result or
                // component list until they are assigned; PdaResult is left at its default of
                // null.
                Mode = EnumSystemCheckMode.Check;//default
                ReportType = FlagSystemCheckReportType.UnitCheck;
                Result = null;
                CheckComponents = null;

                CurrentIndex = 0;
                CurrentStartTime = 0;
            }

            /// <summary>
            /// 現在のシステムチェックの状態を返す。
            /// </summary>
            public EnumSystemCheckState State
            {
                // State is not stored here; it is read from the connection on every access, so it
                // can change without this object being touched.
                get { return this._parent.SystemCheckRunState; }
            }

            /// <summary>
            /// 直近のシステムチェック結果を返す。
            /// </summary>
            public String LastResult
            {
                get { return this._parent.SystemCheckLastResult; }
            }

            /// <summary>
            /// 直近のシステムチェック実施日を返す。
            /// </summary>
            public String LastDateChecked
            {
                get { return this._parent.SystemCheckLastDateChecked; }
            }

            /// <summary>
            /// シス テム チ ェ ッ ク を 実 行 す る 。
            /// </summary>
            /// <param name="mode">EnumSystemCheckMode="1"(=有機溶媒専用モード使用時はﾈ ｯ ﾄ ﾜ ﾝ ｸ設定により不可)．必 須． 起 フ ラッ グ。</param>
            /// <param name="reportType">FlagSystemCheckReportType="2"必須．起動フラグ。</param>
            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                // Both arguments pass straight through, and the boolean result is whatever the
                // connection returns.
                return this._parent.DoSystemCheck( mode, reportType );
            }

            /// <summary>
            /// シ ス テ ム チ ェ ッ ク 停 止 す る。
            /// </summary>
            public void CancelSystemCheck()
            {
                this._parent.CancelSystemCheck();
            }

            /// <summary>
            /// シ ス テ ム チ ェ ツ ク 結 果 を 取 得 す る 。
            /// </summary>
            public SystemCheckReportData GetResult()
            {
                return this._parent.GetSystemCheckResult();
            }

            /// <summary>
            /// 指 定 し た 分 析タ イ プ( モ ー ド ) で 必 要 な 時 間 テ ー ブ ルを 取 得 す る 。
            /// </summary>
            public SystemCheckTimeTable GetTimeTable()
            {
                return this._parent.GetSystemCheckTimeTable();
            }

            /// <summary>
            /// シ ス テ ム チ ェ ッ ク 経 過 時 間 を 取 得 す る 。
            /// </summary>
            public SystemCheckProgress GetProgress()
            {
                return this._parent.GetSystemCheckProgress();
            }
        }    
    
        #endregion

        #region 自動パージ用クラス

        private class CbmAutoPurge : Calvetix.LCDriver.CbmNet.ICbmAutoPurge
        {
            private CbmConnection_LC2030 _parent = null;
            private EnumAutoPurgeRunState _state;           //自動パージの動作状態
            private AutoPurgeStatusData _status;            //自動パージステータス情報クラス
            private AutoPurgeMethodData _method;            //自動パージメソッド情報クラス
            private int _currentStartTime;                  //runコマンド前の再生時間(現在の時刻。[ms])
            private int _currentElapsedTime;                //パラメータ設定開始からの経過時間
            private bool _isStandAlone;                     // 単独実行かどうか(単独実行時は溶媒切り替えに時間かかる)
            private bool _executeBeforeRun;                 // RUNコマンドと同時に実施が必要な場合はtrue

            /// <summary>
            /// runコマンド前の再生時間(現在の時刻。[ms])
            /// </summary>
            public int CurrentStartTime
            {
                get { return this._currentStartTime; }
                set { this._currentStartTime = value; }
            }

            /// <summary>
            /// パラメータ設定開始からの経過時間
            /// </summary>
            public int CurrentElapsedTime
            {
                get { return this._currentElapsedTime; }
                set { this._currentElapsedTime = value; }
            }

            /// <summary>
            /// ステータスを初期化する。
            /// </summary>
            public void InitializeStatus()
            {
                // Resets progress and times to zero and marks each line and sampler as None; the
                // loops assume LineStatus has at least 9 entries and SamplerStatus at least 4,
                // otherwise the index throws, and any entries beyond those counts keep their old
                // values.
                _status.Progress = 0;
                _status.RemainTime = 0;
                _status.TotalTime = 0;

                for (int index = 0; index < 9; index++)
                {
                    _status.LineStatus[index] = EnumAutoPurgeStatus.None;
                }

                for (int index = 0; index < 4; index++)
                {
                    _status.SamplerStatus[index] = EnumAutoPurgeStatus.None;
                }
            }
        
            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="parent"></param>
            public CbmAutoPurge(CbmConnection_LC2030 parent)
            {
                _parent = parent;
                // _isStandAlone and the two time fields are not set here and keep their defaults
                // of false and zero; the status and method objects are created fresh, so Status
                // and Method are non-null right after construction.
                _executeBeforeRun = false;
                _state = Calvetix.LCDriver.CommonData.EnumAutoPurgeRunState.None;
                _status = new AutoPurgeStatusData();//ステータス
                _method = new AutoPurgeMethodData();//メソッド
            }

            /// <summary>
            /// 自動パージを実施する。
            /// </summary>
            public bool DoAutoPurge(bool isStandAlone)
            {
                // Forwards to the connection; the IsStandAlone property on this object is not
                // updated by this call.
                return this._parent.DoAutoPurge(isStandAlone);
            }

            /// <summary>
            /// 自動パージを中止する。
            /// </summary>
            public void CancelAutoPurge(int line)
            {
                this._parent.CancelAutoPurge(line);
            }

            /// <summary>
            /// 自動パージの動作状態
            /// </summary>
            public EnumAutoPurgeRunState State
            {
                get { return _state; }
                set { _state = value; }
            }

            /// <summary>
            /// 自動パージステータス
            /// </summary>
            public AutoPurgeStatusData Status
            {
                get { return _status; }
                set { _status = value; }
            }

            /// <summary>
            /// 自動パージメソッド
            /// </summary>
            public AutoPurgeMethodData Method
            {
                get { return _method; }
                set { _method = value; }
            } 

            /// <summary>
            /// 単独実行かどうか(単独実行時は溶媒切り替えに時間がかかる)
            /// </summary>
            public bool IsStandAlone
            {
                get { return _isStandAlone; }
                set { _isStandAlone = value; }
            }

            /// <summary>
            /// RUNコマンドと同時に実施が必要な場合はtrue
            /// </summary>
            public bool ExecuteBeforeRun
            {
                get { return  _executeBeforeRun; }
                set { _executeBeforeRun = value; }
            }
        }        
        
        #endregion
    
        #region プログラムペア

        /// <summary>
        /// プログラムペア
        /// </summary>
        private class ProgramPair
        {
            /// <summary>
            /// コンストラクタ
            /// </summary>
            public ProgramPair()
            {
            }

            /// <summary>
            /// コンストラクタ
            /// </summary>
            /// <param name="number"></param>
            /// <param name="program"></param>
            public ProgramPair(int number, LPRG program)
            {
                // The parameterless constructor leaves ProgramNumber at 0 and Program null; this
                // one sets both from the arguments.
                this.ProgramNumber = number;
                this.Program = program;
            }

            /// <summary>
            /// プログラム番号
            /// </summary>
            public int ProgramNumber { get; set; }

            /// <summary>
            /// プログラム
            /// </summary>
            public LPRG Program { get; set; }
        }

        #endregion

        #region 送液デリバリー圧力設定コマンド

        /// <summary>
        /// 送液デリバリー圧力設定コマンド
        /// </summary>
        /// <param name="value"></param>
        private int DownloadOntMode(float value)
        {
            //戻り値(0：SuccessOnGoing , 負の値 : コマンドエラー)
            int result = 0;

            // A list is built even for a single parameter because LPAR.CreateFile takes a list of
            // LCPAR entries.
            List<LCPAR> lcpars = new List<LCPAR>();

            //target param
            LCPAR lcpar = new LCPAR();
            // Parameter code 390 carries the value passed in, and it is the only parameter written
            // into the file.
            lcpar.Code = 390;
            lcpar.Value = value;

            lcpars.Add(lcpar);

            // The lock covers open, write and close together, so no other caller holding the same
            // lock can use _cbmFile or send a command through the device in between.
            lock (_cbmDevice)
            {
                // ファイル転送処理を排他制御しているので、他のクラスのCBMFileと競合しないようにすること
                result = _cbmFile.Open("lpar.0", 'W');
                // If Open fails its code is returned as it is and nothing is written; Close is
                // only called after a successful Open.
                if (result == 0)
                {
                    // The file content is built with the current _pumpMode cast to int, so the
                    // pump mode must already be set when this runs.
                    byte[] fileData = LPAR.CreateFile((int)_pumpMode, lcpars);

                    int len;
                    // The write result replaces the open result and the return value of Close is
                    // ignored, so the caller sees 0 or the write's error code.
                    result = _cbmFile.Write(fileData, 0, fileData.Length, out len);

                    _cbmFile.Close();
                }
            }

            return result;
        }

        #endregion

        #region DLLパラメータ取得

        private byte GetPress()
        {
            byte press_prm = 0;
            // Maps the pressure unit setting to a one-byte code: MPa gives 0, bar 1, psi 2 and kgf
            // 3; any other enum value matches no case and also yields 0, the same as MPa.
            switch (_pressureUnit)
            {
                case EnumPressureUnit.Unit_MPa://mpa(10^6Pa)
                    press_prm = 0;
                    break;
                case EnumPressureUnit.Unit_bar://bar(10^5Pa)
                    press_prm = 1;
                    break;
                case EnumPressureUnit.Unit_psi:// ksig(0.9866atm) ゲージ圧
                    press_prm = 2;
                    break;
                case EnumPressureUnit.Unit_kgf://kgf(0.9866atm) ゲージ圧
                    press_prm = 3;
                    break;
            }
            return press_prm;
        }

        private byte GetADuse()
        {
            // Packs _bufUse[0] through _bufUse[6] into bits 0 to 6, leaving bit 7 clear; for
            // example, if only entries 0 and 3 are true the result is 0x09.
            byte flag = 0x00;   //未使用
            byte bits = 0x01;
            for ( int i=0 ; i<7 ; i++ )
            {
                if ( _bufUse[i] ) flag |= bits;
                bits <<= 1;
            }
            return flag;
        }

        private byte GetADuse2()
        {
            byte flag = 0x00;   //未使用
            byte bits = 0x01;
            // Continues from entry 7, putting _bufUse[7] through _bufUse[10] into bits 0 to 3 of a
            // second byte, so entry 10 alone gives 0x08; _bufUse must hold at least 11 entries or
            // the index throws.
            for (int i = 7; i < 11; i++)
            {
                if (_bufUse[i]) flag |= bits;
                bits <<= 1;
            }
            return flag;
        }
        #endregion

        #region Waitラック制御コマンド

        /// <summary>
        /// Waitラック制御開始コマンド
        /// </summary>
        private void StartWaitRack()
        {
            // A negative rack number means no wait rack is set; ClearWaitRack puts it back to -1.
            if (this._waitRackNo < 0)   //通常ならなにもしない
            {
                return ;
            }
            string cmd = string.Empty;
            // Rack numbers map to the value sent as 1 to 1, 2 to 2 and 3 to 4; any other value,
            // including 0, leaves cmd empty and the method returns without sending anything.
            switch (this._waitRackNo)
            {
                case 1: cmd = "WAITRCK 1"; break;
                case 2: cmd = "WAITRCK 2"; break;
                case 3: cmd = "WAITRCK 4"; break;
            }
            if (cmd == string.Empty)    //念のため
            {
                return ;
            }

            // The command is only sent while the device is open; when it is closed the method
            // returns without any indication, and the result of Exec is not used.
            if ( _cbmDevice.Opened )
            {
                lock ( _cbmDevice )
                {
                    _cbmCommand.Exec(cmd);
                }
            }
        }

        /// <summary>
        /// Waitラック解除コマンド
        /// </summary>
        private void ClearWaitRack()
        {
            // Both fields are reset before the device check, so the local wait rack state is
            // cleared even when the device is closed and the command is not sent.
            this._waitRackNo = -1;
            this._waitRackCode = -1;
            if ( _cbmDevice.Opened )
            {
                lock ( _cbmDevice )
                {
                    _cbmCommand.Exec("WAITRCK 0");
                }
            }
        }

        #endregion

        #region NETワークモジュールON/OFF制御コマンド
        /// <summary>
        /// Sends AUXOPE 1 to switch on and AUXOPE 2 to switch off, returning the Exec result
        /// unchanged.
        /// </summary>
        private int SetPumpOn(bool pumpOn = true)
        {
            int result = 0;
            lock (_cbmDevice)
            {
                if (pumpOn)
                {
                    result = _cbmCommand.Exec("AUXOPE 1");
                }
                else
                {
                    result = _cbmCommand.Exec("AUXOPE 2");
                }
            }
            return result;
        }

        /// <summary>
        /// Same pattern as SetPumpOn, with AUXOPE 4 for on and AUXOPE 8 for off.
        /// </summary>
        private int SetOvenOn(bool ovenOn = true)
        {
            int result = 0;
            lock (_cbmDevice)
            {
                if (ovenOn)
                {
                    result = _cbmCommand.Exec("AUXOPE 4");
                }
                else
                {
                    result = _cbmCommand.Exec("AUXOPE 8");
                }
            }
            return result;
        }

        private int SetPowerOn(bool powerOn = true)
        {
            int result = 0;
            lock (_cbmDevice)
            {
                if (powerOn)
                {
                    result = _cbmCommand.Exec("MAINPWR 1");
                    // Only a successful power-on sets _startup; turning the power off does not
                    // clear it.
                    if (result == 0)
                    {
                        // MAINPWR1が成功したらフラグを立てる。
                        this._startup = true;
                    }
                }
                else
                {
                    result = _cbmCommand.Exec("MAINPWR 0");
                }
            }
            return result;
        }

        private int SetActOn(bool actOn = true)
        {
            int result = 0;
            // When the activate bit in STATUS1 is clear, the unit gets ACT 1 or ACT -1 directly.
            if ((_lmon.STATUS1 & STATUS1_ACTIVATE) == 0)
            {
                if (actOn)
                {
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Exec("ACT 1");
                    }
                }
                else
                {
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Exec("ACT -1");
                    }
                }
            }
            else
            {
                // When the activate bit is already set, activating again only switches on a pump
                // or oven that is in use but currently off; if both are switched, result holds the
                // oven's return, and if neither is needed result stays 0.
                if (actOn)
                {
                    if (_componentConfig.IsPumpUsed && !PumpOn)
                    {
                        // SetPumpOn and SetOvenOn take the device lock themselves, which is why
                        // this branch does not lock around them.
                        result = this.SetPumpOn();
                    }
                    if (IsOvenUsed && !OvenOn)
                    {
                        result = this.SetOvenOn();
                    }
                }
                else
                {
                    // Deactivation sends ACT -1 whichever state the activate bit is in.
                    lock (_cbmDevice)
                    {
                        result = _cbmCommand.Exec("ACT -1");
                    }
                }
            }
            return result;
        }

        #endregion

        #region システムチェック関連
        /// <summary>
        /// システムチェック設定ファイル(LPIF)からシステムチェック結果の情報を読み込む。
        /// </summary>
        private void LoadSystemCheckLastResult()
        {
            // ロード時点でLPIFファイルが用意できていない場合
            if (this._lpif == null)
            {
                // With no LPIF loaded, the result reads as not run and the date is empty.
                this._systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN;
                this._systemCheckLastDateChecked = String.Empty;
                return;
            }

            // Stored codes map 1 to pass and 2 to fail, each with its formatted date; 0 and any
            // other value give not run with an empty date.
            switch (this._lpif.SystemCheckLastResult)
            {
                case 1:

                    this._systemCheckLastResult = SystemCheckSummary.RESULT_PASS;
                    this._systemCheckLastDateChecked = VPReport.FormatDateChecked(this._lpif.SystemCheckLastDate);
                    break;

                case 2:

                    this._systemCheckLastResult = SystemCheckSummary.RESULT_FAIL;
                    this._systemCheckLastDateChecked = VPReport.FormatDateChecked(this._lpif.SystemCheckLastDate);
                    break;

                case 0:
                default:

                    this._systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN;
                    this._systemCheckLastDateChecked = String.Empty;
                    break;
            }
        }

        /// <summary>
        /// システムチェック設定ファイル(LPIF)にシステムチェック結果の情報を書き込む。
        /// </summary>
        private void SaveSystemCheckLastResult()
        {
            int intResult = 0;

            // Only pass and fail become codes 1 and 2, the inverse of the load mapping; a not-run
            // or any other result returns early and leaves the LPIF unchanged.
            if (this._systemCheckLastResult == SystemCheckSummary.RESULT_PASS)
            {
                intResult = 1;
            }
            else if (this._systemCheckLastResult == SystemCheckSummary.RESULT_FAIL)
            {
                intResult = 2;
            }
            else
            {
                return;
            }

            // ロード時点でLPIFファイルが用意できていない場合
            if (this._lpif == null)
            {
                return;
            }

            // The result byte is written before the date is parsed, so if parsing fails the new
            // result stays paired with whatever date the LPIF already held.
            this._lpif.SystemCheckLastResult = (byte)intResult;

            DateTime result;
            if (VPReport.TryParseDateChecked(this._systemCheckLastDateChecked, out result))
            {
                this._lpif.SystemCheckLastDate = result;               
            }
        }

        #endregion
    
    
        #region 接続鍵暗号化・復号化

        #region Protected メソッド

        protected virtual void Dispose(bool disposing)
        {
            // Disconnects first and then terminates, whether disposing is true or false.
            this.Disconnect();
            this.Terminate();
        }

        #endregion
        #region Public メソッド

        /// <summary>
        /// 切断してリソースを解放します。
        /// </summary>
        public void Dispose()
        {
            // The public entry point always passes true.
            this.Dispose(true);
        }

        #endregion

        #region Private メソッド
        /// <summary>
        /// 接続鍵を照合します。
        /// </summary>
        /// <returns>0:正常, -1:接続鍵不正</returns>
        private int CheckConnetionKey()
        {
            // 接続鍵が設定されていない場合はチェック不要
            if (string.IsNullOrEmpty(OptionalSettings.Settings.ConnectionKey))
            {
                // With no connection key configured, the check passes without reading anything
                // from the unit.
                return 0;
            }

            string encode = "";
            string serialNo = "";
            // The key text is read from the unit under the name PCKEY$ before the configuration
            // check below, so the read happens even when that check then returns 0.
            this._cbmCommand.MonitText("PCKEY$", out encode);

            // Without loaded configuration or its serial information the check also passes,
            // returning 0.
            if (this._lcnf == null || this._lcnf.SclInf == null)
            {
                return 0;
            }

            // シリアル番号取得
            serialNo = this._lcnf.SclInf.StSerial;

            // 接続鍵の照合処理
            string info;
            // The key read from the unit is checked against the serial number, and info receives a
            // message; only a failed check stores that message and returns -1.
            bool ret = RSAKeyEncryptorWrapper.CheckConnectionKey(encode, serialNo, out info);
            if (!ret)
            {
                // 接続鍵が不正な場合はメッセージを保持して戻る
                _connectKeyInfo = info;
                return -1;
            }

            return 0;
        }

        /// <summary>
        /// 接続鍵情報を返します。
        /// </summary>
        public string GetConnectKeyMessage()
        {
            // Returns the message stored by the last failed check; a later successful check does
            // not overwrite it.
            return _connectKeyInfo;
        }

        #endregion

        #endregion
    }
}
