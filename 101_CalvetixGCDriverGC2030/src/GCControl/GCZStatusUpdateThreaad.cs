/*
 * Runs a background thread that polls the Z-type driver object about once per second. Each poll
 * refreshes the status data object, watches system check progress, ends preview mode once a
 * release was requested and the status has left PreviewRun, and passes the system-on and
 * ready-to-run flags to the control status. Initialize stops any earlier thread, stores the three
 * working objects and starts a new thread. Terminate stops it, writes a final disconnected
 * snapshot and drops the references. Pause and Resume park the poller so it leaves the driver
 * alone, and the preview and ready-to-run flags are set by callers and read on every poll.
 */
using System;
using System.Linq;
using System.Globalization;
using System.Text;
using System.Threading;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.UniversalControl.Types;
using Calvetix.GCUCDriverDomain;
using System.Windows.Forms;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZStatusUpdateThreaad
    {

        //ステータスのポーリング間隔(ms)
        readonly int POLLING_INTERVAL = 1000;
        //スレッドの動作停止完了のタイムアウト時間(ms)
        readonly int TIMEOUT_JOIN = 10000;

        /// <summary>
        /// The loop keeps running only while this field points at its own thread, so when Terminate
        /// or Initialize nulls or replaces it, an older thread leaves the loop at its next check.
        /// </summary>
        Thread _statusThread;
        bool _requestStopThread;
        ILogger _logger;

        //監査証跡や共通インフラのエラーイベントの書き込み用
        IControlIFLogMessage _logWriter;

        //Z型ドライバ
        CBMObjZ _gczCtrl;

        //Z型ドライバのStatusData
        GCZStatusData _targetStatusData;

        /// <summary>
        /// On every successful poll this receives the silent system check progress and the start
        /// button state, and it is asked whether a system check is running.
        /// </summary>
        GCZControlStatus _controlStatus;

        //プレビュー中かどうか
        bool _isPreview;

        //プレビュースレッドの停止が要求されているかどうか
        bool _requestReleasePreview;

        //RUN可能状態をMSWorks等から取得した場合はtrue
        bool _readyToRun;

        //当スレッドの動作が保留されているかどうか
        bool _requestPause;

        //当スレッドの動作が保留されていることを表すフラグ
        bool _isInPause;

        public GCZStatusUpdateThreaad(ILogger logger, IControlIFLogMessage logWriter)
        {
            _logger = logger;
            _logWriter = logWriter;
        }


        /// <summary>
        /// Terminate runs first, so any thread and references from an earlier Initialize are
        /// dropped before the new objects are stored.
        /// </summary>
        public void Initialize(CBMObjZ gczCtrl, GCZStatusData targetStatusData, GCZControlStatus controlStatus)
        {
            this.Terminate();

            _gczCtrl = gczCtrl;
            _targetStatusData = targetStatusData;
            _controlStatus = controlStatus;

            //スレッド動作開始
            _statusThread = new Thread(new ThreadStart(this.UpdateStatusData));
            // Cleared before Start, so the new thread does not see the stop request that Terminate
            // left set and exit at once.
            _requestStopThread = false;

            _requestPause = false;
            _isInPause = false;

            _statusThread.Start();

            _requestReleasePreview = false;
        }

        /// <summary>
        /// When a thread exists, this signals stop, clears the pause flags, waits for the thread,
        /// writes one last status with the connection fields forced to disconnected, and nulls the
        /// references. Polling does not run again until Initialize is called.
        /// </summary>
        public void Terminate()
        {
            //スレッドがなければ何もしない
            if (_statusThread == null)
            {
                return;
            }
            //スレッド停止要求
            _requestReleasePreview = false;
            _requestStopThread = true;
            _requestPause = false;
            _isInPause = false;

            // Join returns after at most TIMEOUT_JOIN (10000 ms), and nulling the field afterwards
            // also makes the loop condition false for the old thread.
            _statusThread.Join(this.TIMEOUT_JOIN);
            _statusThread = null;

            // One last read from the driver comes first, so that the lines below overwrite only
            // the status, connection and progress fields.
            _targetStatusData.UpdateByGCZCtrl(_gczCtrl, _isPreview, _readyToRun, _controlStatus.IsSystemCheckRunning());

            //通信結果困るや切断の場合は以下の情報で更新
            _targetStatusData.SystemStatus.SystemStatus.UpdateByEnum(EGCUCStatus.NoStatus);
            _targetStatusData.SystemStatus.Connected.UpdateByBoolValue(false);
            _targetStatusData.SystemStatus.SystemCheck.ProgressPercent.UpdateByIntValue(0);

            _controlStatus.UpdateSilentSystemCheckState(0);

            _gczCtrl = null;
            _targetStatusData = null;
            _controlStatus = null;
        }


        private void UpdateStatusData()
        {
            while (!_requestStopThread && _statusThread == Thread.CurrentThread)
            {
                // With no driver, or while paused, the driver is not touched; the loop sets
                // _isInPause, which Pause waits for, and checks again every 500 ms.
                if (_gczCtrl == null || _requestPause)
                {
                    //Musetの下位層のGCZドライバの処理中でCBMObjZドライバは通信中である可能性がある
                    //この通信が干渉しないようにいGCZドライバが停止しているときはポーリングせずに待機する
                    _isInPause = true;
                    Thread.Sleep(POLLING_INTERVAL / 2);
                    continue;
                }
                try
                {
                    _isInPause = false;
                    //Zドライバからステータスを取得してステータスデータオブジェクトに変換
                    int previousProgressPercent = _targetStatusData.SystemStatus.SystemCheck.ProgressPercent.GetIntValue(); ;

                    _targetStatusData.UpdateByGCZCtrl(_gczCtrl, _isPreview, _readyToRun, _controlStatus.IsSystemCheckRunning());
                    //MethodEditor3のプレビュー終了完・キャンセル完了・NG設定完了であればプレビューを終了する
                    if (_requestReleasePreview == true
                        && _targetStatusData.SystemStatus.SystemStatus.GetEnumValue() != EGCUCStatus.PreviewRun)
                    {
                        _requestReleasePreview = false;
                        _isPreview = false;
                    }

                    int currentProgressPercent = _targetStatusData.SystemStatus.SystemCheck.ProgressPercent.GetIntValue();

                    _controlStatus.UpdateSilentSystemCheckState(currentProgressPercent);

                    //システムチェック終了のタイミングを判定
                    //システムチェック中に通信エラーなどで終了する場合はこのケースに入らない
                    if (previousProgressPercent < 100 && 100 <= currentProgressPercent)
                    {
                        _logWriter.LogMessage(ELogErrorCodes.eLogInformationMessage,
                            ErrorMessage.SystemCheck_Done,
                            ErrorMessage.ResourceManager.GetString("SystemCheck_Done", CultureInfo.InvariantCulture));
                    }

                    //Status情報が更新されるので、ここでstartボタンのタイルを更新する
                    bool systemOnStatus = _targetStatusData.SystemStatus.SystemOn.GetBoolValue();
                    _controlStatus.Update(systemOnStatus, _readyToRun);


                    // The full interval is slept only after a successful poll; the paused branch
                    // uses half of it.
                    Thread.Sleep(POLLING_INTERVAL);
                }
                catch (Exception e)
                {
                    // Any exception ends the thread after logging, and polling stays stopped until
                    // Initialize starts a new thread.
                    _logger.LogException(
                        ELogLevel.Error,
                        "Exception in status thread",
                        e);
                    break;
                }
            }
        }

        /// <summary>
        /// Blocks the caller until the poller reports it is parked. The flag is cleared first so
        /// that an old true value cannot end the wait early. If the thread has already died after
        /// an exception, the wait ends at once.
        /// </summary>
        public void Pause()
        {
            _isInPause = false;
            _requestPause = true;
            if (_statusThread == null)
            {
                return;
            }
            // Checks every 1 ms; a worker that is sleeping after a poll may take up to
            // POLLING_INTERVAL (1000 ms) before it sets the flag.
            while (_isInPause == false && _statusThread.IsAlive)
            {
                //スレッドがポーリング間隔で停止するまでスリープで待機
                Thread.Sleep(1);
            }
        }

        /// <summary>
        /// The loop starts polling again on its next pass, within about 500 ms, since the paused
        /// branch sleeps half the interval.
        /// </summary>
        public void Resume()
        {
            _requestPause = false;
            _isInPause = false;
        }

        /// <summary>
        /// Sets the mode directly and drops any pending release request.
        /// </summary>
        public void InitializePreview(bool mode)
        {
            _isPreview = mode;
            _requestReleasePreview = false;
        }

        /// <summary>
        /// Only raises the request; the poll loop clears _isPreview once the status is no longer
        /// PreviewRun.
        /// </summary>
        public void ReleasePreview()
        {
            _requestReleasePreview = true;
        }


        public bool IsInPreview()
        {
            return _isPreview;
        }

        public bool IsValidPreview()
        {
            return _isPreview && !_requestReleasePreview;
        }

        public bool IsReadyToRun()
        {
            return _readyToRun;
        }


        /// <summary>
        /// The flag is passed to UpdateByGCZCtrl and to _controlStatus.Update on every poll.
        /// </summary>
        public void SetReadyToRun()
        {
            _readyToRun = true;
        }


        public void ResetReadyToRun()
        {
            _readyToRun = false;
        }
    }
}
