/*
 * Tracks the instrument's current status and turns its changes into run-start and run-finish
 * signals for an end-of-data manager. Status arrives from two places: monitor polling through
 * SetGCStatusFromGCMonit and the start of in-analysis data through SetInAnalysisDataAcquired. Both
 * lock on this instance and pass through SetGCStatus. When a data start forces Run while the
 * stored status was something else, the one-shot _reservedSkip flag drops the next monitor update
 * so that it cannot overwrite the forced Run at once. SetGCStatus raises GCStatusChanged only when
 * the stored value actually changes.
 */
using System.Xml.Serialization;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Common {
    /// <summary>ステータスマネージャー</summary>
    internal class GCZStatusManager {
        #region 生成/破棄

        /// <summary>ステータスマネージャー</summary>
        public GCZStatusManager() {
        }

        #endregion

        #region public

        /// <summary>GCの状態変更イベント</summary>
        public event GCStatusChangeEventHandler GCStatusChanged;

        /// <summary>
        /// 初期化処理
        /// </summary>
        public void Initialize() {
            // _gcStatus is not reset here, so the next SetGCStatus still compares against the last
            // status that was recorded.
            _reservedSkip = false;
            _needToCheckAdhocRun = false;
            _endOfDataManager.ResetEndOfData();
        }

        /// <summary>
        /// 後始末
        /// </summary>
        public void Uninitialize() {
            // Only the flags are cleared; the end-of-data state is left as it is, unlike
            // Initialize.
            _reservedSkip = false;
            _needToCheckAdhocRun = false;
        }

        /// <summary>
        /// GCの装置状態
        /// </summary>
        public GC2Def.GCStatus GCStatus {
            get {
                return _gcStatus;
            }
        }

        /// <summary>
        /// LSにGCの状態を通知を要求する
        /// </summary>
        public bool NeedToCheckAdhocRun {
            get {
                return _needToCheckAdhocRun;
            }
            set {
                // SetGCStatus sets this to true on every transition into Run or Acuire; apart from
                // Initialize and Uninitialize, only this setter clears it.
                _needToCheckAdhocRun = value;
            }
        }

        /// <summary>
        /// GCモニタ内部処理用の状態設定処理
        /// </summary>
        public void SetGCStatusFromGCMonit(GC2Def.GCStatus gcStatus, bool isPseudoRun) {
            lock (this) {
                // The skip is used once: it is cleared here, so only the first monitor update
                // after a forced Run is dropped, whatever status that update carries.
                if (_reservedSkip) {
                    _reservedSkip = false;
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "_reservedSkip == true");
                    return;
                }

                GC2Def.GCStatus realStatus = gcStatus;
                // A pseudo run replaces whatever status the monitor reported.
                if (isPseudoRun) {
                    realStatus = GC2Def.GCStatus.Run;
                }

                // Runs inside the lock, so a data start in SetInAnalysisDataAcquired cannot come
                // between the skip check and this update.
                SetGCStatus(realStatus);
            }
        }

        /// <summary>
        /// インストゥルメント内データ処理開始時に呼ばれます
        /// 変化を待つため、ステータス変更シグナルを設定し、
        /// ステータス変更シグナルに、「インストゥルメント内データ処理開始状態」
        /// を設定します
        /// </summary>
        public void SetInAnalysisDataAcquired() {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            // The end-of-data manager is told about the data start before the lock is taken and
            // before the status is forced.
            _endOfDataManager.StartedInAnalysisData();
            lock (this) {
                // The skip is reserved only when the status really changes here. For example, if
                // the stored status is not Run, data start forces Run and the next monitor report,
                // which may still carry the old status, is dropped; the report after that is
                // applied normally.
                if (_gcStatus != GC2Def.GCStatus.Run) {
                    _reservedSkip = true;
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "_reservedSkip = true;");
                }
                this.SetGCStatus(GC2Def.GCStatus.Run);
            }
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// インストゥルメント内データ処理終了時に呼ばれます
        /// </summary>
        public void SetInAnalysisDataFinished() {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            _endOfDataManager.FinishedInAnalysiData();
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// インストゥルメントの日常分析開始を記録
        /// </summary>
        public void InstrumentStandbyRun() {
            _endOfDataManager.InstrumentStandbyRun();
        }

        /// <summary>
        /// ラン終了のシグナル取得
        /// </summary>
        /// <returns>true:ラン終了</returns>
        public bool GetEndOfData() {
            return _endOfDataManager.GetEndOfData();
        }

        /// <summary>
        /// ラン終了シグナルを初期化
        /// </summary>
        public void ResetEndOfData() {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            _endOfDataManager.ResetEndOfData();
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// ラン中断要求
        /// </summary>
        public void RequestedAbortRun() {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);
            _endOfDataManager.RequestedAbortRun();
            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }
        #endregion
        #region private

        /// <summary>
        /// 装置状態を保持する変数
        /// </summary>
        private GC2Def.GCStatus _gcStatus = GC2Def.GCStatus.NoStatus;

        /// <summary>実際の値設定処理</summary>
        private void SetGCStatus(GC2Def.GCStatus gcStatus) {
            // Detects a transition into running: the old status is neither Run nor Acuire and the
            // new status is one of them.
            if (   _gcStatus != GC2Def.GCStatus.Run
                && _gcStatus != GC2Def.GCStatus.Acuire
                && _gcStatus != GC2Def.GCStatus.Run) {
                if (   gcStatus == GC2Def.GCStatus.Run
                    || gcStatus == GC2Def.GCStatus.Acuire
                    || gcStatus == GC2Def.GCStatus.Run) {
                    _endOfDataManager.InstrumentStatusChangedToRun();
                    // Adhoc-処理のタイミングで、Stopped状態になることを防止するため
                    _needToCheckAdhocRun = true;
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "GCZStatusManager.SetGCStatus [RunStarted]:" + gcStatus.ToString());
                }
            }

            // Detects the opposite transition: the old status was Run or Acuire and the new one is
            // neither, which signals run finished to the end-of-data manager.
            if (   _gcStatus == GC2Def.GCStatus.Run
                || _gcStatus == GC2Def.GCStatus.Acuire
                || _gcStatus == GC2Def.GCStatus.Run ) {
                if (   gcStatus != GC2Def.GCStatus.Run
                    && gcStatus != GC2Def.GCStatus.Acuire
                    && gcStatus != GC2Def.GCStatus.Run) {
                    _endOfDataManager.InstrumentRunFinished();
                    NCBMLogger.Logger.LogMessage(ELogLevel.Info, "GCZStatusManager.SetGCStatus [RunFinished]:" + gcStatus.ToString());
                }
            }

            bool needToNotifyChanged = false;
            // Repeated reports of the same status raise no event, and the two transition checks
            // above have no effect because old and new fall in the same group.
            if (_gcStatus != gcStatus) {
                needToNotifyChanged = true;
            }
            _gcStatus = gcStatus;

            if (needToNotifyChanged) {
                NCBMLogger.Logger.LogMessage(ELogLevel.Info, "GCZStatusManager.SetGCStatus [GCStatusChanged]:" + _gcStatus.ToString());
                if (this.GCStatusChanged != null) {
                    // The handler is invoked synchronously, inside the lock taken by the caller.
                    this.GCStatusChanged(_gcStatus);
                }
            }
        }

        /// ラン終了判断マネージャ
        EndOfDataManager _endOfDataManager = new EndOfDataManager();
        /// <summary>
        /// Set by SetInAnalysisDataAcquired and used by SetGCStatusFromGCMonit; both read and write
        /// it under lock(this).
        /// </summary>
        bool _reservedSkip = false;
        bool _needToCheckAdhocRun = false;
        #endregion
    }
}
