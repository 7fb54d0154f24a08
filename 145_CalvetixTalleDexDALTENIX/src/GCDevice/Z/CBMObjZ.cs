/*
 * Adapts one instrument driver object, held in _gcInst, to the instrument, event, direct-command,
 * connection, system-check, leak-check, maintenance, overlap, pseudo-run and end-of-data
 * interfaces. OpenPort creates the driver on first use, wires its events to private relay
 * handlers, and opens the port; ClosePort detaches those handlers, closes the port and drops the
 * driver, so OpenPort must come before any call that needs the driver. Most public members check
 * that the driver exists and then forward their arguments and results unchanged. Without a driver
 * they throw InvalidOperationException or NullReferenceException, or return a fallback such as
 * false, null, NotConnected, 101.325 kPa or an empty error record. Driver events reach subscribers
 * of this object through the relay handlers, which invoke the backing delegates only when someone
 * is attached.
 */
using System;

using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.GC2Def.NCBM;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.SystemCheck;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// The interface events are implemented explicitly over private delegate fields, so callers can
    /// subscribe to them only through an IGCZInstrumentEvents reference. ReadBarcode and
    /// SafetyCheckRequired are ordinary public events that callers can reach directly.
    /// </summary>
    public class CBMObjZ :
        IGCZInstrument, IGCZInstrumentEvents,
        IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime,
        IGCZSystemCheck, IGCZInstrumentAOCOverlap,
        IGCZAFCLeakCheck,
        IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
    {
        /// <summary>
        /// The single driver object behind every forwarding call. It is null until the first
        /// OpenPort and is set back to null by ClosePort, so the null checks throughout mean "no
        /// port has been opened since the last close".
        /// </summary>
        private InstrumentZ _gcInst = null;
        // デモモードか？
        private bool _isDemoMode = false;

        /// <summary>
        /// Backing delegate for the explicit GCStatusChanged event. Subscribers are added and
        /// removed through the interface accessors, and GCInst_GCStatusChanged is the only code
        /// here that invokes it.
        /// </summary>
        private event GCStatusChangeEventHandler _internalGCStatusChanged;

        /// <summary>
        /// Backing delegate for the explicit GCError event. It is invoked only by GCInst_GCError,
        /// which passes along the driver's error code, value and timestamp.
        /// </summary>
        private event GCErrorEventHandler _internalGCError;

        /// <summary>
        /// Backing delegate for the explicit CommunicationError event, invoked only from
        /// GCInst_CommunicationError with the driver's error code.
        /// </summary>
        private event CommunicationErrorEventHandler _internalCommErr;

        /// <summary>
        /// Backing delegate for the explicit DataAcquired event. GCInst_DataAcquired hands it the
        /// driver's acquired-data object unchanged.
        /// </summary>
        private event DataAcquiredEventHandler _internalDataAcquired;

        /// <summary>
        /// Backing delegate for the explicit StoppedAdhocRun event. When the relay invokes it, this
        /// adapter is the sender rather than the driver.
        /// </summary>
        private event EventHandler _internalStoppedAdhocRun;

        /// <summary>
        /// Backing delegate for the explicit WarningStartTimeInfiniteOnStart event. Like
        /// StoppedAdhocRun, it is raised with this adapter as the sender.
        /// </summary>
        private event EventHandler _internalWarningStartTimeInfiniteOnStart;

        #region private method

        /// <summary>
        /// GCエラーイベント >>
        /// </summary>
        /// <param name="errCode">エラーコード</param>
        /// <param name="errVal"></param>
        /// <param name="utcDateTimeFileTime"></param>
        private void GCInst_GCError(ushort errCode, float errVal, long utcDateTimeFileTime)
        {
            // Invoking a delegate that has no subscribers would throw, so the relay does nothing
            // when no one is attached. The code, value and UTC file-time stamp are passed on
            // exactly as the driver supplied them.
            if (_internalGCError != null)
            {
                _internalGCError(errCode, errVal, utcDateTimeFileTime);
            }
        }
        /// <summary>
        /// GC状況変化イベント >>
        /// </summary>
        /// <param name="status"></param>
        private void GCInst_GCStatusChanged(GCStatus status)
        {
            // Relays the driver's new status unchanged, and only when a subscriber exists.
            if (_internalGCStatusChanged != null)
            {
                _internalGCStatusChanged(status);
            }
        }

        /// <summary>
        /// GC通信エラーイベント >>
        /// </summary>
        /// <param name="errCode"></param>
        private void GCInst_CommunicationError(ushort errCode)
        {
            // Relays the driver's communication error code unchanged, and only when a subscriber
            // exists.
            if (_internalCommErr != null)
            {
                _internalCommErr(errCode);
            }
        }

        #endregion

        #region IGCZInstrument メンバ

        /// <summary>
        /// GCユニット（接続状態を取得する）
        /// </summary>
        /// <returns></returns>
        public bool IsConnect()
        {
            // Reports false instead of throwing when no driver exists, so a caller can poll this
            // before OpenPort or after ClosePort. Otherwise the answer comes from the driver
            // itself.
            try
            {
                if (null == _gcInst)
                {
                    return false;
                }

                return _gcInst.IsConnect();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// GCユニット（GCシステムに各種条件コンフィグを送る）
        /// </summary>
        /// <param name="gcConfig">GCシステムに送る各パラメータの条件データ</param>
        /// <param name="diff">送った条件とGCユニット内にすでに存在したコンフィグとの差分情報</param>
        public void SetConfig(GCZConfig gcConfig, out DifferentConfigFlags diff)
        {
            // The config and the driver must both be present. If either is null, a
            // NullReferenceException is raised before anything is sent, and diff is never assigned
            // because the method exits by throwing.
            if ((null == gcConfig)
                || (null == _gcInst))
            {
                throw new System.NullReferenceException();
            }

            try
            {
                // The driver both applies the config and fills diff, which describes how the sent
                // config differed from the one the unit already held.
                _gcInst.SetConfig(gcConfig, out diff);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// GCユニット（クラス内に現在保持しているコンフィグを取得する）
        /// </summary>
        /// <returns>GCコンフィグ</returns>
        public GCZConfig GetConfig()
        {
            // Returns whatever config object the driver currently holds; this method neither
            // checks it nor changes it.
            if(null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            GCZConfig gcConfig = _gcInst.GetConfig();
            return gcConfig;
        }

        /// <summary>
        /// GCユニット（GCシステムに分析スタート指示を送る）
        /// </summary>
        public void Start()
        {
            // This method and Stop report a missing driver with NullReferenceException, while the
            // pseudo-run methods below use InvalidOperationException. Callers must catch the
            // exception type that matches each method.
            if (null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            try
            {
                _gcInst.Start();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #region IGCZ_PseudoRun メンバ

        /// <summary>
        /// GCユニット（GCシステムに疑似分析スタート指示を送る）
        /// </summary>
        public void StartPseudoRun()
        {
            // The pseudo-run group StartPseudoRun, IsPseudoRun and StopPseudoRun each guard on the
            // driver and forward with no extra logic.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            _gcInst.StartPseudoRun();
        }

        /// <summary>
        /// GCユニット（疑似分析中かどうかを取得する）
        /// </summary>
        public bool IsPseudoRun()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Whether a pseudo-run is active is read from the driver on every call; this adapter
            // keeps no copy of that state.
            return _gcInst.IsPseudoRun();
        }

        /// <summary>
        /// GCユニット（疑似分析中を停止）
        /// </summary>
        public void StopPseudoRun()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            _gcInst.StopPseudoRun();
        }

        #endregion

        /// <summary>
        /// GCユニット（GCシステムに分析終了指示を送る）
        /// </summary>
        /// <param name="stopMode">分析停止モード</param>
        public void Stop(AnalysisStopMode stopMode)
        {
            // Stop passes the stop mode through unchanged, and the driver acts on it.
            if (null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            try
            {
                _gcInst.Stop(stopMode);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（GCヘッド分析開始イベント（Ｓｔａｒｔ　Ｉｍｍｅｄｉａｔｅｌｙ）
        /// </summary>
        public void StartImmediately()
        {
            // Forwards the immediate-start request. A missing driver produces
            // NullReferenceException, as in Start.
            if (null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            try
            {
                _gcInst.StartImmediately();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// GCユニット（ＡＤ変換ボードのスタート）
        /// </summary>
        public void StartAD()
        {
            // Forwards directly to the driver's AD-board start.
            _gcInst.StartAD();
        }

        /// <summary>
        /// GCユニット（ＡＤ変換ボードのストップ）
        /// </summary>
        public void StopAD()
        {
            // Forwards directly to the driver's AD-board stop.
            _gcInst.StopAD();
        }

        /// <summary>
        /// GCユニット（ヘッドの分析時間を変更する）
        /// </summary>
        public void ChangeAnalysisTime()
        {
            // No time value is passed to the driver; the request carries no parameters at this
            // level.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.ChangeAnalysisTime();
        }

        /// <summary>
        /// GCユニット - ダウンロードを実行する, GCシステムにダウンロード要求を送る
        /// </summary>
        public void Download()
        {
            // Download and Upload both raise InvalidOperationException when no driver exists, then
            // forward the request.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            try
            {
                _gcInst.Download();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// GCユニット - アップロードを実行する, GCシステムのアップロードを要求を送る	
        /// </summary>
        public void Upload()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            try
            {
                _gcInst.Upload();
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// GCユニット（GCシステムのソフトスイッチをＯｎにする）
        /// </summary>
        public void SoftSwitchOn()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Soft switch on and off share one driver call and differ only in the boolean passed,
            // true here and false in SoftSwitchOff.
            _gcInst.SoftSwitchOnOff(true);
        }

        /// <summary>
        /// GCユニット（GCシステムのソフトスイッチをＯｆｆにする）
        /// </summary>
        public void SoftSwitchOff()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Passes false to the same driver call that SoftSwitchOn uses.
            _gcInst.SoftSwitchOnOff(false);
        }

        /// <summary>
        /// GCユニット（GCシステムのメインスイッチをＯｎにする）
        /// </summary>
        public void SystemOn()
        {
            try
            {
                // The null check is inside the try block, so the NullReferenceException raised
                // here passes through the catch and is thrown again from there.
                if (null == _gcInst)
                {
                    throw new System.NullReferenceException();
                }

                // Main switch on and off share one driver call, with true here and false in
                // SystemOff.
                _gcInst.SystemOnOff(true);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// GCユニット（GCシステムのメインスイッチをＯｆｆにする）
        /// </summary>
        public void SystemOff()
        {
            try
            {
                if (null == _gcInst)
                {
                    // Same structure as SystemOn: the missing-driver exception is caught and
                    // rethrown, and the driver receives false.
                    throw new System.NullReferenceException();
                }

                _gcInst.SystemOnOff(false);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        /// <summary>
        /// GCユニット（GCシステムのメインスイッチ状態を知らせる）
        /// </summary>
        /// <returns>メインスイッチ状態（ True:On, False:Off）</returns>
        public bool IsSystemOn()
        {
            // The local starts as false but is returned only after the driver property has been
            // read. If the read throws, the exception propagates, so false is never returned in
            // place of a failed read.
            bool SBreakState = false;

            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            try
            {
                // The main switch state is a driver property read on each call, not a value cached
                // here.
                SBreakState = _gcInst.IsSystemOn;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return SBreakState;
        }

        /// <summary>
        /// GCユニット（GCシステムのソフトスイッチ状態を知らせる）
        /// </summary>
        /// <returns>ソフトスイッチ状態（ True:On, False:Off）</returns>
        public bool IsSoftSwitchOn()
        {
            // Follows the same pattern as IsSystemOn, reading the soft switch property in place of
            // the main switch.
            bool SBreakState = false;

            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            try
            {
                SBreakState = _gcInst.IsSoftSwitchOn;
            }
            catch (Exception exp)
            {
                throw exp;
            }

            return SBreakState;
        }

        /// <summary>
        /// GCユニット（GCシステムのキーをロックする）
        /// </summary>
        /// <param name="onOff">True:Key Lock On, False:Key Lock Off</param>
        public void KeyLock(bool onOff)
        {
            // onOff is forwarded as is, with true locking the keys and false unlocking them, as
            // the parameter doc states.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.KeyLock(onOff);
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（GC備品へ信号出力命令を送る）
        /// </summary>
        /// <param name="relayNo">信号番号</param>
        /// <param name="value">出力条件（On or Off）</param>
        public void RelayOnOff(RelayEventNo relayNo, RelayStatus value)
        {
            // The relay number and desired status go to the driver unchanged; no range check is
            // made here.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.RelayOnOff(relayNo, value);
        }

        /// <summary>
        /// GCユニット（GC備品へイベント実行命令を送る）
        /// </summary>
        /// <param name="eventNo">イベント番号</param>
        public void GCEvent(short eventNo)
        {
            // The public name GCEvent maps onto the driver's ExecuteEvent, and the short event
            // number is passed unchanged.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.ExecuteEvent(eventNo);
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（分析ログを取得する）
        /// </summary>
        /// <param name="analysisLog">分析ログ情報</param>
        public void GetStatusInformation(out AnalysisLogReadData analysisLog)
        {
            // The out parameter is assigned first. When the driver call completes, analysisLog
            // holds whatever the driver wrote.
            analysisLog = null;

            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            try
            {
                _gcInst.GetStatusInformation(out analysisLog);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（ＡＯＣレディ信号極性を変更する）
        /// </summary>
        /// <param name="signalPolarity">レディ信号極性</param>
        public void SetAOCReadySignalPolarity(ReadySignalPolarity signalPolarity)
        {
            // The polarity value is forwarded with no validation at this level.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            try
            {
                _gcInst.SetAOCReadySignalPolarity(signalPolarity);
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（ＧＣ備品の接点出力状態のモニター情報を取得）
        /// </summary>
        /// <param name="relayNo">信号番号</param>
        /// <returns>出力条件</returns>
        public RelayStatus MonitRelay(RelayEventNo relayNo)
        {
            // Returns the driver's reading for the given relay number.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            return _gcInst.MonitRelay(relayNo);
        }

        /// <summary>
        /// GCユニット（ＧＣ備品の大気圧モニター値を取得）
        /// </summary>
        /// <returns>大気圧値(kPa)</returns>
        public float MonitAtmPress()
        {
            // 大気圧
            float mAirPress = 101.325f;

            // This method never throws. With no driver, and also when the driver read fails
            // further down, it returns 101.325 kPa, one standard atmosphere. For example, calling
            // it before OpenPort yields 101.325.
            if (null == _gcInst)
            {
                return mAirPress;
            }

            try
            {
                // Any exception from the property read is swallowed and replaced by the same
                // 101.325 default, so a caller cannot tell a failed read from a true
                // standard-pressure reading.
                mAirPress = _gcInst.MonitAtmPress;
            }
            catch (Exception)
            {
                mAirPress = 101.325f;
            }

            return mAirPress;
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（ＧＣ備品の状態を取得）
        /// </summary>
        /// <returns></returns>
        public GCStatus MonitGCStatus()
        {
            // With no driver this returns GCStatus.NotConnected instead of throwing, so status
            // polling keeps working before OpenPort and after ClosePort.
            if (null == _gcInst)
            {
                return GCStatus.NotConnected;
            }

            return _gcInst.GCStatus;
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（保持時間をモニターする）
        /// </summary>
        /// <returns>RT</returns>
        public float MonitRT()
        {
            // Returns the driver's RetensionTime property as the monitored retention time.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            return _gcInst.RetensionTime;
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（各ラインで使うサンプル情報を設定する）
        /// </summary>
        /// <param name="lineUse">サンプルを使用するライン</param>
        /// <param name="sampleInfo">各ラインで使うサンプルの情報</param>
        /// <param name="nextSampleInfo">各ラインで使う次のサンプルの情報</param>
        public void SetSample(bool[] lineUse, SampleInfo[] sampleInfo, SampleInfo[] nextSampleInfo)
        {
            // The line-use flags and both sample arrays are handed over unchanged; their lengths
            // are not checked against each other here.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.SetSample(lineUse, sampleInfo, nextSampleInfo);
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（GCシステムにタイムプログラムを送る）
        /// </summary>
        /// <param name="gcProg">タイムプログラム情報</param>
        public void SetGCTimeProgram(WSTimeProgramData gcProg)
        {
            // The time-program get and set pairs, and the pre-run program pairs below, raise
            // NullReferenceException when there is no driver.
            if (null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            _gcInst.SetGCTimeProgram(gcProg);
        }

        /// <summary>
        /// GCユニット（GCユニットが持っているタイムプログラム情報を取得する）
        /// </summary>
        /// <param name="gcProg">タイムプログラム情報</param>
        public void GetGCTimeProgram(out WSTimeProgramData gcProg)
        {
            // gcProg is filled by the driver through its own out parameter.
            if (null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            _gcInst.GetGCTimeProgram(out gcProg);
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（GCシステムにプレラン・タイムプログラムを送る）
        /// </summary>
        /// <param name="gcProg">プレラン・タイムプログラム情報</param>
        public void SetGCPrerunProgram(WSTimeProgramData gcProg)
        {
            // Sends the pre-run time program to the driver unchanged.
            if (null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            _gcInst.SetGCPrerunProgram(gcProg);
        }

        /// <summary>
        /// GCユニット（GCユニットが持っているプレラン・タイムプログラム情報を取得する）
        /// </summary>
        /// <param name="gcProg">プレラン・タイムプログラム情報</param>
        public void GetGCPrerunProgram(out WSTimeProgramData gcProg)
        {
            // The driver fills gcProg with the pre-run program it currently holds.
            if (null == _gcInst)
            {
                throw new System.NullReferenceException();
            }

            _gcInst.GetGCPrerunProgram(out gcProg);
        }

        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（ＧＣシステムのパラメータに値を設定）
        /// </summary>
        /// <param name="id">パラメータＩＤ</param>
        /// <param name="value">変更値</param>
        public void SetGeneralParameter(ParamCodeGCGeneral id, float value)
        {
            // The parameter id and float value are forwarded as they are. Conversion, range or
            // unit handling is not done in this adapter.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.SetGeneralParameter(id, value);
        }

        /// <summary>
        /// GCユニット（ＧＣシステムのパラメータを取得する）
        /// </summary>
        /// <param name="id">パラメータＩＤ</param>
        /// <returns>指定ＩＤの値</returns>
        public float GetGeneralParameter(ParamCodeGCGeneral id)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Returns the driver's value for the id as a float.
            return _gcInst.GetGeneralParameter(id);
        }

        #endregion
        #region IGCZInstrumentEvents

        /// <summary>
        /// GC状況変化イベント >>
        /// </summary>
        event GCStatusChangeEventHandler IGCZInstrumentEvents.GCStatusChanged
        {
            // The add and remove accessors only change the backing delegate. The relay handler
            // reads that delegate when the driver raises its event, so subscribing before OpenPort
            // still receives later events.
            add { this._internalGCStatusChanged += value; }
            remove { this._internalGCStatusChanged -= value; }
        }

        /// <summary>
        /// GCエラーイベント >>
        /// </summary>
        event GCErrorEventHandler IGCZInstrumentEvents.GCError
        {
            // Forwards subscriptions to the GCError backing delegate.
            add { this._internalGCError += value; }
            remove { this._internalGCError -= value; }
        }

        /// <summary>
        /// GC通信エラーイベント
        /// </summary>
        event CommunicationErrorEventHandler IGCZInstrumentEvents.CommunicationError
        {
            // Forwards subscriptions to the communication-error backing delegate.
            add { this._internalCommErr += value; }
            remove { this._internalCommErr -= value; }
        }

        /// <summary>
        /// GC 分析データ変化通知イベント >>
        /// </summary>
        event DataAcquiredEventHandler IGCZInstrumentEvents.DataAcquired
        {
            // Forwards subscriptions to the data-acquired backing delegate.
            add { this._internalDataAcquired += value; }
            remove { this._internalDataAcquired -= value; }
        }

        /// <summary>
        /// GC 分析アドホックラン中止イベント >>
        /// </summary>
        event EventHandler IGCZInstrumentEvents.StoppedAdhocRun
        {
            // Forwards subscriptions to the ad hoc run stopped backing delegate.
            add { this._internalStoppedAdhocRun += value; }
            remove { this._internalStoppedAdhocRun -= value; }
        }

        /// <summary>
        /// StartTime=Inf 警告イベント
        /// </summary>
        event EventHandler IGCZInstrumentEvents.WarningStartTimeInfiniteOnStart
        {
            // Forwards subscriptions to the start-time-infinite warning backing delegate.
            add { this._internalWarningStartTimeInfiniteOnStart += value; }
            remove { this._internalWarningStartTimeInfiniteOnStart -= value; }
        }
        #endregion

        #region IGCZInstrument メンバ

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <param name="injNo"></param>
        /// <returns></returns>
        public IGCZInstrumentInjectionPort GetIGCInjection(GC2Def.InjNo injNo)
        {
            // The sub-device getters here return null when there is no driver instead of throwing,
            // so a caller must check the result for null.
            if (null == _gcInst)
            {
                return null;
            }

            return _gcInst.GetIGCInjectionPort(injNo);
        }

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <param name="detNo"></param>
        /// <returns></returns>
        public IGCZInstrumentDetector GetIGCDetector(GC2Def.DetNo detNo)
        {
            // Returns the driver's detector interface for detNo, or null when there is no driver.
            if (null == _gcInst)
            {
                return null;
            }

            return _gcInst.GetIGCDetector(detNo);
        }

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <param name="portNo"></param>
        /// <returns></returns>
        public IGCZInstrumentHeater GetIGCHeater(GC2Def.HeaterPort portNo)
        {
            // Returns the driver's heater interface for the port, or null when there is no driver.
            if (null == _gcInst)
            {
                return null;
            }

            return _gcInst.GetIGCHeater(portNo);
        }

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <returns></returns>
        public IGCZInstrumentColumnOven GetIGCColumnOven()
        {
            // The check is written the other way round, but the result is the same: the driver's
            // column oven when a driver exists, null otherwise.
            if (null != _gcInst)
            {
                return _gcInst.GetIGCColumnOven();
            }

            return null;
        }

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <param name="flowPort"></param>
        /// <returns></returns>
        public IGCZInstrumentAPCFlow GetIGCAPCFlow(FlowPort_General flowPort)
        {
            // Returns the driver's APC flow interface for the port, or null when there is no
            // driver.
            if (null == _gcInst)
            {
                return null;
            }

            return _gcInst.GetIGCAPCFlow(flowPort);
        }

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <param name="aocNo"></param>
        /// <returns></returns>
        public IGCZInstrumentAOC20 GetIGCAOC20(GC2Def.AOCNo aocNo)
        {
            // Returns the driver's AOC interface for aocNo, or null when there is no driver.
            if (null == _gcInst)
            {
                return null;
            }

            return _gcInst.GetIGCAOC20(aocNo);
        }

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <param name="aftNo"></param>
        /// <returns></returns>
        public IGCZInstrumentAFT GetIGCAFT(GC2Def.AFTNo aftNo)
        {
            // Returns the driver's AFT interface for aftNo, or null when there is no driver.
            if (null == _gcInst)
            {
                return null;
            }

            return _gcInst.GetIGCAFT(aftNo);
        }

        /// <summary>
        /// GCユニット（GC 開発（HW非接続）モードかどうかを返却する）
        /// </summary>
        /// <returns>GC 開発（HW非接続）モードかどうか</returns>
        public bool IsDemoMode()
        {
            // Returns the flag last passed to OpenPort. It is false before any OpenPort, and
            // ClosePort does not reset it.
            return _isDemoMode;
        }

        /// <summary>
        /// GCユニット（クラス内に現在保持しているエラー情報を取得する）
        /// </summary>
        /// <returns>エラー情報</returns>
        public ErrorCodeVal GetGCError()
        {
            // Without a driver this returns a newly constructed, default ErrorCodeVal instead of
            // null. With a driver it returns whatever object the driver places in its out
            // parameter.
            if (_gcInst == null)
            {
                return new ErrorCodeVal();
            }

            ErrorCodeVal errorInfo = null;
            _gcInst.GetGCError(out errorInfo);
            return errorInfo;
        }

        /// <summary>
        /// GCユニット（クラス内に保持しているエラー情報をクリアする）
        /// </summary>
        public void ClearGCError()
        {
            // Clearing errors with no driver is a silent no-op, unlike most commands here, which
            // throw.
            if (_gcInst == null)
            {
                return;
            }

            _gcInst.ClearGCError();
        }

        /// <summary>
        /// GCユニット（指定コマンドの値を設定）
        /// </summary>
        /// <typeparam name="T">設定値の型</typeparam>
        /// <param name="command">設定コマンド</param>
        /// <param name="value">変更値</param>
        public void SetValue<T>(string command, T value)
        {
            // The command string and the generic value go to the driver unchanged. Matching T to
            // what the command expects is left to the caller and the driver.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.SetValue<T>(command, value);
        }

        /// <summary>
        /// GCユニット（指定コマンドの値を取得する）
        /// </summary>
        /// <typeparam name="T">取得値の型</typeparam>
        /// <param name="command">取得コマンド</param>
        /// <returns>指定コマンドの値</returns>
        public T GetValue<T>(string command)
        {
            // Reads the value for the command string through the driver with the requested type T.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            return _gcInst.GetValue<T>(command);
        }

        /// <summary>
        /// GCユニット（指定コマンドの値をモニターする）
        /// </summary>
        /// <typeparam name="T">モニター値の型</typeparam>
        /// <param name="command">モニターコマンド</param>
        /// <returns></returns>
        public T MonitValue<T>(string command)
        {
            // Forwards the monitor request for the command with the requested type T.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            return _gcInst.MonitValue<T>(command);
        }

        /// <summary>
        /// GCユニット（指定コマンドのモニター済みの値を取得する）
        /// </summary>
        /// <typeparam name="T">取得値の型</typeparam>
        /// <param name="command">取得コマンド</param>
        /// <returns>指定コマンドの値</returns>
        public T GetMonitoredValue<T>(string command)
        {
            // Forwards to the driver's GetMonitoredValue for the command. This is a separate
            // driver call from MonitValue.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            return _gcInst.GetMonitoredValue<T>(command);
        }
        #endregion

        #region IGCConnection メンバ

        /// <summary>
        /// GCとのIFを使ったファイル読出しを行う	
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="readData">ファイルデータ</param>
        /// <param name="actual">読み込んだバイト数</param>
        public void ReadFileFromInstrument(string fileName, ref byte[] readData, out uint actual)
        {
            // readData is passed by reference, so the driver may replace the caller's buffer.
            // actual reports the number of bytes read, which can be less than the buffer length.
            if (_gcInst == null)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.ReadFileFromInstrument(fileName, ref readData, out actual);
        }

        /// <summary>
        /// GCとのIFを使ったファイル書込みを行う	
        /// </summary>
        /// <param name="fileName">ファイル名</param>
        /// <param name="sendData">ファイルデータ</param>
        public void WriteFileToInstrument(string fileName, byte[] sendData)
        {
            // The file name and byte array go to the driver unchanged.
            if (_gcInst == null)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.WriteFileToInstrument(fileName, sendData);
        }

        /// <summary>
        /// OpenPort
        /// </summary>
        /// <param name="systemID">SystemID</param>
        /// <param name="connectType">ConnectType</param>
        /// <param name="target">Target</param>
        /// <param name="isDemoMode">IsDemoMode</param>
        public void OpenPort(string systemID, HWConnectType connectType, string target, bool isDemoMode)
        {
            // The demo flag is stored before the driver check, so a repeated OpenPort updates it
            // even when the driver already exists.
            _isDemoMode = isDemoMode;

            // The driver is created and its events wired only when none exists. A second OpenPort
            // without ClosePort reuses the driver and adds no duplicate handlers, so each driver
            // event is relayed once.
            if (_gcInst == null)
            {
                _gcInst = new InstrumentZ();
                _gcInst.GCStatusChanged += new Calvetix.TalleDex.DALTENIX.GCStatusChangeEventHandler(GCInst_GCStatusChanged);
                _gcInst.GCError += new Calvetix.TalleDex.DALTENIX.GCErrorEventHandler(GCInst_GCError);
                _gcInst.CommunicationError += new Calvetix.TalleDex.DALTENIX.CommunicationErrorEventHandler(GCInst_CommunicationError);
                _gcInst.DataAcquired += new Calvetix.TalleDex.DALTENIX.DataAcquiredEventHandler(GCInst_DataAcquired);
                _gcInst.StoppedAdhocRun += new System.EventHandler(GCInst_StoppedAdhocRun);
                _gcInst.SafetyCheckRequired += new SafetyCheckRequiredEventHandler(GCInst_SafetyCheckRequired);

                // 任意のバーコード読込
                _gcInst.ReadBarcode += new ReadBarcodeEventHandler(GCInst_ReadBarcode);

                _gcInst.WarningStartTimeInfiniteOnStart += new System.EventHandler(GCInst_WarningStartTimeInfiniteOnStart);
            }

            // The port is opened on every call, including when the driver was reused, and the same
            // demo flag is passed down.
            _gcInst.OpenPort(systemID, connectType, target, isDemoMode);
        }

        /// <summary>
        /// StartTime=Inf 警告イベント >>
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void GCInst_WarningStartTimeInfiniteOnStart(object sender, EventArgs e)
        {
            // Raises the warning with this adapter as the sender instead of the driver's sender,
            // and passes the event args through.
            if (null != this._internalWarningStartTimeInfiniteOnStart)
            {
                this._internalWarningStartTimeInfiniteOnStart(this, e);
            }
        }

        private void GCInst_ReadBarcode(ReadBarcodeEventArgs e)
        {
            // Relays the driver's barcode event to the public ReadBarcode event, only when it has
            // subscribers.
            if (ReadBarcode != null)
            {
                ReadBarcode(e);
            }
        }

        private void GCInst_SafetyCheckRequired(SafetyCheckRequiredEventArgs e)
        {
            // Relays the driver's diagnostic notification to the public SafetyCheckRequired event,
            // only when it has subscribers.
            if (SafetyCheckRequired != null)
            {
                SafetyCheckRequired(e);
            }
        }

        /// <summary>
        /// GC 分析アドホックラン中止イベント >>
        /// </summary>
        /// <param name="sender">sender</param>
        /// <param name="e">e</param>
        private void GCInst_StoppedAdhocRun(object sender, EventArgs e)
        {
            // Raises the ad hoc run stopped event with this adapter as the sender.
            if (this._internalStoppedAdhocRun != null)
            {
                this._internalStoppedAdhocRun(this, e);
            }
        }

        /// <summary>
        /// GC 分析データ変化通知イベント >>
        /// </summary>
        /// <param name="acqData">分析データ</param>
        private void GCInst_DataAcquired(GCAcquiredData acqData)
        {
            // Passes the acquired-data object to subscribers unchanged.
            if (this._internalDataAcquired != null)
            {
                this._internalDataAcquired(acqData);
            }
        }

        /// <summary>
        /// GCユニット
        /// </summary>
        /// <param name="gcUnitID">GCユニットID</param>
        /// <param name="conf">GCコンフィグ</param>
        public void AutoConfig(Unit_ID gcUnitID, out GCZConfig conf)
        {
            // conf is filled by the driver for the given unit ID.
            if (_gcInst == null)
            {
                throw new System.InvalidOperationException();
            }

            // Forwards the unit ID and hands back the config the driver produces.
            _gcInst.AutoConfig(gcUnitID, out conf);
        }

        /// <summary>
        /// ClosePort
        /// </summary>
        public void ClosePort()
        {
            // With no driver this does nothing, so ClosePort can be called repeatedly or before
            // any OpenPort.
            if (_gcInst != null)
            {
                // Each new delegate built over the same method and this instance compares equal to
                // the one attached in OpenPort, so these removals detach exactly those handlers.
                // They run before the driver closes, so events raised while closing are not
                // relayed.
                _gcInst.SafetyCheckRequired -= new SafetyCheckRequiredEventHandler(GCInst_SafetyCheckRequired);
                _gcInst.ReadBarcode -= new ReadBarcodeEventHandler(GCInst_ReadBarcode);
                _gcInst.StoppedAdhocRun -= new System.EventHandler(GCInst_StoppedAdhocRun);
                _gcInst.DataAcquired -= new Calvetix.TalleDex.DALTENIX.DataAcquiredEventHandler(GCInst_DataAcquired);
                _gcInst.CommunicationError -= new Calvetix.TalleDex.DALTENIX.CommunicationErrorEventHandler(GCInst_CommunicationError);
                _gcInst.GCStatusChanged -= new Calvetix.TalleDex.DALTENIX.GCStatusChangeEventHandler(GCInst_GCStatusChanged);
                _gcInst.GCError -= new Calvetix.TalleDex.DALTENIX.GCErrorEventHandler(GCInst_GCError);
                _gcInst.WarningStartTimeInfiniteOnStart -=
                    new System.EventHandler(GCInst_WarningStartTimeInfiniteOnStart);
                try
                {
                    // If the driver's close throws, _gcInst is cleared before the exception
                    // propagates, so the next OpenPort builds a new driver with fresh handlers.
                    _gcInst.ClosePort();
                }
                catch (Exception exp)
                {
                    _gcInst = null;
                    throw exp;
                }
                // The driver is also dropped after a successful close, so the next OpenPort
                // creates a new instance and wires new handlers.
                _gcInst = null;
            }
        }
        #endregion

        #region IDirectCommand メンバ

        /// <summary>
        /// GCユニット（GCシステムにダイレクトコマンドを送る）
        /// </summary>
        /// <param name="command">コマンド</param>
        public void ExecuteCommand(string command)
        {
            // Sends the raw command string to the driver with no parsing or validation here.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.ExecuteCommand(command);
        }

        #endregion

        #region IGCZSystemCheck メンバ

        /// <summary>
        /// GCユニット――システムチェック開始
        /// </summary>
        /// <param name="systemCheckSettings">システムチェック実行設定</param>
        public void StartSystemCheck(SystemCheckSettings systemCheckSettings)
        {
            // Starts a system check with the given settings. Stop, result and status calls below
            // read or change that check through the same driver.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.StartSystemCheck(systemCheckSettings);
        }

        /// <summary>
        /// GCユニット――システムチェックの途中停止
        /// </summary>
        public void StopSystemCheck()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Asks the driver to stop the running system check.
            _gcInst.StopSystemCheck();
        }

        /// <summary>
        /// GCユニット――システムチェック結果を取得
        /// </summary>
        /// <param name="systemCheckResult">システムチェック結果</param>
        public void GetSystemCheckResult(out SystemCheckResult systemCheckResult)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // The driver fills the result object.
            _gcInst.GetSystemCheckResult(out systemCheckResult);
        }

        /// <summary>
        /// GCユニット――システムチェック状況を取得
        /// </summary>
        /// <param name="status">システムチェック実行状態</param>
        /// <param name="processingItem">実行中の処理項目（Systemチェック状態が処理中でなければDon't care）</param>
        /// <param name="progressPercent">Systemチェック進捗度％（実行中の処理項目が実行中でなければDon't care）</param>
        public void GetSystemCheckStatus(out SystemCheckStatus status, out SystemCheckProcessing processingItem, out int progressPercent)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // The driver fills all three out values. processingItem is meaningful only while the
            // check is processing, and progressPercent only while that item is running.
            _gcInst.GetSystemCheckStatus(out status, out processingItem, out progressPercent);
        }
        #endregion

        #region IGCZ_InjMaintenance メンバ

        /// <summary>
        /// GCユニット（インジェクション注入部位の注入カウンター取得）
        /// </summary>
        /// <param name="injNo">注入部位番号</param>
        /// <param name="counterID">取得カウンター</param>
        /// <returns>注入カウンター値</returns>
        public int GetInjUsedCount(Calvetix.TalleDex.GC2Def.InjNo injNo, Calvetix.TalleDex.GC2Def.InjCounterID counterID)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Returns the driver's count for the injection port and counter ID.
            return _gcInst.GetInjUsedCount(injNo, counterID);
        }

        /// <summary>
        /// GCユニット（ＣＲＧ冷却積算時間の取得）
        /// </summary>
        /// <param name="heaterPort">昇温ポート</param>
        /// <returns>積算時間</returns>
        public int GetCRGCoolantUsedTime(HeaterPort heaterPort)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Returns the driver's accumulated coolant time for the heater port as an int.
            return _gcInst.GetCRGCoolantUsedTime(heaterPort);
        }

        /// <summary>
        /// GCユニット（インジェクション注入部位の注入カウンターをリセットする）
        /// </summary>
        /// <param name="injNo">注入部位番号</param>
        /// <param name="counterID">リセットカウンター</param>
        public void ResetInjUsedCount(Calvetix.TalleDex.GC2Def.InjNo injNo, Calvetix.TalleDex.GC2Def.InjCounterID counterID)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Resets the counter chosen by injNo and counterID in the driver.
            _gcInst.ResetInjUsedCount(injNo, counterID);
        }

        /// <summary>
        /// GCユニット（ＣＲＧ冷却積算時間のリセット）
        /// </summary>
        /// <param name="heaterPort">昇温ポート</param>
        public void ResetCRGCoolantTime(HeaterPort heaterPort)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Resets the accumulated coolant time for the heater port in the driver.
            _gcInst.ResetCRGCoolantTime(heaterPort);
        }

        #endregion

        #region IGCZ_InjMaintenance メンバ

        /// <summary>
        /// GCユニット――アドホックランの有効(許可)・無効(不許可)を設定
        /// </summary>
        /// <param name="enable">有効(許可)にする場合はtrue、無効(不許可)にする場合はfalse</param>
        public void EnableAdhocRun(bool enable)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // true allows ad hoc runs and false disallows them. The setting is kept by the driver,
            // not by this adapter.
            _gcInst.EnableAdhocRun(enable);
        }

        /// <summary>
        /// GCユニット――アドホックランの有効（許可）・無効（不許可）を取得
        /// </summary>
        /// <returns>アドホックランが有効(アドホックラン許可)ならばtrue、無効(アドホックラン不許可)ならばfalse</returns>
        public bool IsEnableAdhocRun()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Reads the ad hoc run permission back from the driver.
            return _gcInst.IsEnableAdhocRun();
        }

        /// <summary>
        /// 診断エラー発生時通知イベント
        /// </summary>
        public event SafetyCheckRequiredEventHandler SafetyCheckRequired;
        #endregion

        /// <summary>
        /// GCユニット（He精製器のオン・オフ）
        /// </summary>
        /// <param name="hePurifierNo">He精製器番号</param>
        /// <param name="onOff">オン・オフ値</param>
        public void HePurifierOnOff(HePurifierNo hePurifierNo, bool onOff)
        {
            // Forwards the on or off request for the given purifier number.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.HePurifierOnOff(hePurifierNo, onOff);
        }

        /// <summary>
        /// GCユニット（He精製器のオン・オフ状態を取得する）
        /// </summary>
        /// <param name="hePurifierNo">He精製器番号</param>
        /// <returns>オン・オフ値</returns>
        public bool IsHePurifierOnOff(HePurifierNo hePurifierNo)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Returns the driver's on or off state for the purifier.
            return _gcInst.IsHePurifierOnOff(hePurifierNo);
        }

        /// <summary>
        /// GCユニット（接続している LAN 用コントローラの MAC アドレスを取得する）
        /// </summary>
        /// <returns>MACアドレス</returns>
        public string GetMACAddress()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Returns the MAC address string exactly as the driver reports it.
            return _gcInst.GetMACAddress();
        }


        #region IGCZ_InjMaintenance メンバ

        /// <summary>
        /// GCユニット（プレパレーションスタートモードを設定）
        /// </summary>
        /// <param name="mode">プレパレーションスタートモード</param>
        public void SetPrepStartMode(PrepStartMode mode)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Forwards the preparation start mode to the driver.
            _gcInst.SetPrepStartMode(mode);
        }

        /// <summary>
        /// GCユニット（プレパレーションスタートモードを取得）
        /// </summary>
        /// <returns>プレパレーションスタートモード</returns>
        public PrepStartMode GetPrepStartMode()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Reads the preparation start mode back from the driver.
            return _gcInst.GetPrepStartMode();
        }

        /// <summary>
        /// GCユニット――起動
        /// </summary>
        public void StartUp()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Forwards the start-up request. It needs a driver, so OpenPort must have been called
            // first.
            _gcInst.StartUp();
        }

        #endregion


        #region IGCZInstrumentAOCOverlap メンバ

        /// <summary>
        /// GCユニット（ＡＯＣオーバーラップ（自動起動）の有効（許可）・無効（不許可）を設定する）
        /// </summary>
        /// <param name="enable">ＡＯＣオーバーラップ（自動起動）の有効なら true、無効なら false を設定する</param>
        public void SetEnableAOCOverlap(bool enable)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Enables or disables AOC overlap in the driver. The type and time setters below
            // configure the same feature.
            _gcInst.SetEnableAOCOverlap(enable);
        }

        /// <summary>
        /// GCユニット（ＡＯＣオーバーラップ（自動起動）の有効（許可）・無効（不許可）を取得する）
        /// </summary>
        /// <returns>ＡＯＣオーバーラップ（自動起動）の有効なら true、無効なら false</returns>
        public bool GetEnableAOCOverlap()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Reads the overlap enable flag back from the driver.
            return _gcInst.GetEnableAOCOverlap();
        }

        /// <summary>
        /// GCユニット（ＡＯＣオーバーラップ種類を設定する）
        /// </summary>
        /// <param name="mode">ＡＯＣオーバーラップ種類</param>
        public void SetAOCOverlapType(AOCOverlapType mode)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Forwards the overlap type unchanged.
            _gcInst.SetAOCOverlapType(mode);
        }

        /// <summary>
        /// GCユニット（ＡＯＣオーバーラップ種類を取得する）
        /// </summary>
        /// <returns>ＡＯＣオーバーラップ種類</returns>
        public AOCOverlapType GetAOCOverlapType()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Reads the overlap type back from the driver.
            return _gcInst.GetAOCOverlapType();
        }

        /// <summary>
        /// GCユニット（ＡＯＣオーバーラップ時間を設定する）
        /// </summary>
        /// <param name="value">ＡＯＣオーバーラップ時間</param>
        public void SetAOCOverlapTime(float value)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // The overlap time is forwarded as a float with no range check here.
            _gcInst.SetAOCOverlapTime(value);
        }

        /// <summary>
        /// GCユニット（ＡＯＣオーバーラップ時間を取得する）
        /// </summary>
        /// <returns>ＡＯＣオーバーラップ時間</returns>
        public float GetAOCOverlapTime()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            // Reads the overlap time back from the driver.
            return _gcInst.GetAOCOverlapTime();
        }

        #endregion

        #region IGCZInstrumentEvents メンバ

        /// <summary>
        /// Public barcode event. It is raised only from GCInst_ReadBarcode, and only while the
        /// driver's ReadBarcode event is wired between OpenPort and ClosePort.
        /// </summary>
        public event ReadBarcodeEventHandler ReadBarcode;

        #endregion


        /// <summary>
        /// Returns the driver's syringe use count for the AOC number.
        /// </summary>
        public int GetAOCSyringeUsedCount(AOCNo aocNo)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            return _gcInst.GetAOCSyringeUsedCount(aocNo);
        }

        /// <summary>
        /// Resets the syringe use count for the AOC number in the driver.
        /// </summary>
        public void ResetAOCSyringeUsedCount(AOCNo aocNo)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.ResetAOCSyringeUsedCount(aocNo);
        }

        #region IGCZAFCLeakCheck メンバ

        /// <summary>
        /// GCユニット――リークチェック開始
        /// </summary>
        /// <param name="lineNo">確認したいライン番号</param>
        public void StartAFCLeakCheck(LineNo lineNo)
        {
            // Starts a leak check on the given line. Abort, status and result calls below act on
            // checks run through the same driver.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            _gcInst.StartAFCLeakCheck(lineNo);
        }

        /// <summary>
        /// GCユニット――リークチェック中断
        /// </summary>
        public void AbortAFCLeakCheck()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Asks the driver to abort the leak check in progress.
            _gcInst.AbortAFCLeakCheck();
        }

        /// <summary>
        /// GCユニット――リークチェック進行状態の取得
        /// </summary>
        public AFCLeakCheckStatus GetAFCLeakCheckStatus()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Returns the driver's current leak check progress status.
            return _gcInst.GetAFCLeakCheckStatus();
        }

        /// <summary>
        /// GCユニット――リークチェック結果の取得
        /// </summary>
        /// <param name="lineNo">確認したいライン番号</param>
        public AFCLeakCheckResult GetAFCLeakCheckResult(LineNo lineNo)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            // Returns the driver's leak check result for the given line.
            return _gcInst.GetAFCLeakCheckResult(lineNo);
        }

        #endregion

        /// <summary>
        /// Returns the driver's status for the column or septum change procedure.
        /// </summary>
        public ColumnOrSeptumChangeProcStatus MonitInjMaintenanceStatus()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            return _gcInst.MonitInjMaintenanceStatus();
        }

        /// <summary>
        /// Forwards the start of injection-port maintenance. CanStartInjMaintenance asks the driver
        /// whether a start is currently possible.
        /// </summary>
        public void StartInjMaintenance()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            _gcInst.StartInjMaintenance();
        }

        /// <summary>
        /// Forwards the abort of injection-port maintenance.
        /// </summary>
        public void AbortInjMaintenance()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            _gcInst.AbortInjMaintenance();
        }

        /// <summary>
        /// Returns the driver's answer on whether maintenance can start now.
        /// </summary>
        public bool CanStartInjMaintenance()
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            return _gcInst.CanStartInjMaintenance();
        }

        #region IEndOfDataOperation メンバ
        /// <summary>
        /// アドホックラン時の自動EndofData生成機能の有効(許可)・無効(不許可)を取得
        /// </summary>
        public bool GetEndOfData()
        {
            // Reads the automatic end-of-data setting for ad hoc runs from the driver.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            return _gcInst.GetEndOfData();
        }

        /// <summary>
        /// アドホックラン時の自動EndofData生成機能の有効(許可)・無効(不許可)をリセット
        /// </summary>
        public void ResetEndOfData()
        {
            // Resets the automatic end-of-data setting in the driver.
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }
            _gcInst.ResetEndOfData();
        }
        #endregion

        #region IGCZSystemCheckWithEstimatedTime メンバ
        /// <summary>
        /// Extends GetSystemCheckStatus with estimated total and remaining times. All five out
        /// values are filled by the driver in one call.
        /// </summary>
        public void GetSystemCheckStatusWithEstimatedTime(
            out SystemCheckStatus status, out SystemCheckProcessing processingItem, out int progressPercent,
            out int estimatedTotalTime, out int estimatedRemainingTime)
        {
            if (null == _gcInst)
            {
                throw new System.InvalidOperationException();
            }

            _gcInst.GetSystemCheckStatusWithEstimatedTime(out status, out processingItem, out progressPercent,
                out estimatedTotalTime, out estimatedRemainingTime);
        }
        #endregion
    }
}
