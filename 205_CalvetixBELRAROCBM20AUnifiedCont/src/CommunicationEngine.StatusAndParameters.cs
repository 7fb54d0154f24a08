/*
 * Holds the engine's private background work: worker loops that hand errors and key events to
 * client callbacks, the status and parameter polls, data acquisition, and the routines that move
 * parameter tables to and from the device. Notify methods add items to a queue under that queue's
 * lock and set an event. The matching thread loop wakes, moves the whole queue into a local list
 * under the same lock, and calls the callback outside the lock. Every device command or
 * open/read/write/close sequence runs inside lock(_cbmDevice), so calls from different threads
 * never interleave on the device. The int-returning routines treat 0 as success and return the
 * first nonzero result from the device.
 */
using System;
using System.Collections.Generic;
using System.Threading;

using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    /// <summary>
    /// M30 CBM を制御するコンポーネントです。<br/>
    /// ユーティリティメソッドはメインUIスレッドから呼び出す想定となります。<br/>
    /// コールバックデリゲートはメインUIスレッドから呼び出しません。<br/>
    /// 実行中のシステムチェックはメインUIスレッドでアボートすることを考慮しています。<br/>
    /// 測定中のシャットダウンや、オフラインルーチンからの実行を禁止します。<br/>
    /// </summary>
    public partial class CommunicationEngine : ICbmConnection
    {
        #region Private Method

        //=====thread Method=====
        /// <summary>
        /// Stop(Sleep)スレッド
        /// </summary>
        private void ShutdownThreadProc()
        {
            // Loops for the life of the engine. Each signal of _shutdownEvent runs one shutdown
            // sequence, and the loop ends only when WaitOne throws.
            while (true)
            {
                try
                {
                    _shutdownEvent.WaitOne();
                }
                catch (Exception)
                {
                    // Dispose 時はブロックされているハンドルが閉じられるので例外が発生し得る。
                    return;
                }

                // 以下は、通信がつながっている時のみ実行する
                if (Connected)
                {
                    // The command is sent under the device lock so it cannot interleave with file
                    // reads made by the polling code.
                    lock (_cbmDevice) { _cbmCommand.Exec("BCH.END"); }
                    SetActOn(false);

                    // 通信終了メッセージを送信するのに時間を与える
                    Thread.Sleep(500);

                    // ユニットダウンポートの信号が落ちるのを動的に待機
                    while (ActOn || PumpOn || OvenOn)
                    {
                        // Polls every 500 ms with no timeout. The thread stays here for as long as
                        // any of ActOn, PumpOn or OvenOn reads true.
                        Thread.Sleep(500);
                    }

                    // OperateStop
                    bool isSamplerUsed = _componentConfig.IsSamplerUsed;
                    // The flag is read once into a local, so the "ANTIRUS 1" and "ANTIRUS 0"
                    // commands stay paired even if the configuration changes between them.
                    if (isSamplerUsed)
                    {
                        lock (_cbmDevice) { _cbmCommand.Exec("ANTIRUS 1"); }
                    }
                    // Sleep is set between the two sampler commands, and the second command
                    // follows only after a 1 s pause.
                    Sleep = true;
                    Thread.Sleep(1000);
                    if (isSamplerUsed)
                    {
                        lock (_cbmDevice) { _cbmCommand.Exec("ANTIRUS 0"); }
                    }
                }
            }
        }

        /// <summary>
        /// CommErrorスレッド
        /// </summary>
        private void CommErrorThreadProc()
        {
            // Runs until WaitOne throws. One wake may deliver several codes, because every code
            // queued since the last pass is drained together.
            while (true)
            {
                try
                {
                    _commErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    // Dispose 時はブロックされているハンドルが閉じられるので例外が発生し得る。
                    break;
                }

                // Only the dequeue happens under the lock. NotifyCommError callers therefore never
                // wait while a callback runs.
                var q = new List<int>();
                lock (_commErrorQueue) // 通信スレッドの方で、ロックがかかっている部分ができるだけ少なくなるように
                {
                    while (_commErrorQueue.Count > 0)
                    {
                        q.Add(_commErrorQueue.Dequeue());
                    }
                }
                foreach (var code in q)
                {
                    // The check is made for each code. When no callback is registered, the drained
                    // codes are dropped, not kept for later.
                    if (_cbmCommError != null)
                    {
                        try
                        {
                            // Exceptions from the handler are swallowed, so one failing call
                            // neither stops the thread nor skips the remaining codes.
                            _cbmCommError(code);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

       /// <summary>
        /// CBMCommError通知
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void NotifyCommError(int code)
        {
            // The enqueue happens before Set. A wake that races with this call still finds the
            // code, or the next signal delivers it, and codes arrive in FIFO order.
            lock (_commErrorQueue) // 通信スレッドの方で、ロックがかかっている部分ができるだけ少なくなるように
            {
                _commErrorQueue.Enqueue(code);
            }
            _commErrorThreadEvent.Set();
        }

        /// <summary>
        /// CBMCommError時の内部処理
        /// </summary>
        /// <param name="code">エラーコード</param>
        private void OnCbmCommError(int code)
        {
            // Disconnect runs synchronously before the code is queued, so it has already been
            // called by the time the callback runs on the worker thread.
            Disconnect();
            NotifyCommError(code);
        }

        /// <summary>
        /// CBMErrorスレッド
        /// </summary>
        private void CbmErrorThreadProc()
        {
            // Same drain-and-deliver pattern as CommErrorThreadProc, carrying a code together with
            // its LERR item.
            while (true)
            {
                try
                {
                    _cbmErrorThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    // Dispose 時はブロックされているハンドルが閉じられるので例外が発生し得る。
                    break;
                }

                var q = new List<CbmErrorQueueItem>();
                lock (_cbmErrorQueue) // 通信スレッドの方で、ロックがかかっている部分ができるだけ少なくなるように
                {
                    while (_cbmErrorQueue.Count > 0)
                    {
                        q.Add(_cbmErrorQueue.Dequeue());
                    }
                }
                // Items are delivered in queue order. A missing callback drops them, and a
                // throwing callback only loses the item it was handling.
                foreach (var i in q)
                {
                    if (_cbmError != null)
                    {
                        try
                        {
                            _cbmError(i.Code, i.Err);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CBMError通知
        /// </summary>
        /// <param name="code">エラーコード</param>
        /// <param name="cbmError">LERR構造体</param>
        private void NotifyCbmError(int code, LERR cbmError)
        {
            // Only codes that CbmError.IsError classes as errors abort a running system check. The
            // abort runs synchronously on the caller's thread, before the item is queued.
            if (CbmError.IsError(code) && IsSystemCheckRunning)
            {
                AbortSystemCheck(); //測定中、バイアルチェック中はこのルートを通らないので、測定中や、バイアルチェック中はアボートは実行されない
            }

            // The code and its LERR are packed together so the callback receives them as one pair.
            // cbmError may be null, as it is for link-status changes from CheckLinkStatus.
            var e = new CbmErrorQueueItem();
            e.Code = code;
            e.Err = cbmError;
            lock (_cbmErrorQueue) // 通信スレッドの方で、ロックがかかっている部分ができるだけ少なくなるように
            {
                _cbmErrorQueue.Enqueue(e);
            }
            _cbmErrorThreadEvent.Set();
        }

        /// <summary>
        /// CBMKeyOperationスレッド
        /// </summary>
        private void CbmKeyOperationThreadProc()
        {
            // Same pattern again, delivering one LCEvent per callback call.
            while (true)
            {
                try
                {
                    _cbmKeyOperationThreadEvent.WaitOne();
                }
                catch (Exception)
                {
                    // Dispose 時はブロックされているハンドルが閉じられるので例外が発生し得る。
                    break;
                }

                var q = new List<LCEvent>();
                lock (_cbmKeyOperationQueue) // 通信スレッドの方で、ロックがかかっている部分ができるだけ少なくなるように
                {
                    while (_cbmKeyOperationQueue.Count > 0)
                    {
                        q.Add(_cbmKeyOperationQueue.Dequeue());
                    }
                }
                foreach (var i in q)
                {
                    if (_keyOperation != null)
                    {
                        try
                        {
                            _keyOperation(i);
                        }
                        catch (Exception)
                        {
                        }
                    }
                }
            }
        }

        /// <summary>
        /// CBMKeyOperation通知
        /// </summary>
        /// <param name="levt">LEVT構造体</param>
        private void NotifyCbmKeyOperation(LEVT levt)
        {
            // Events are queued only when N1 is positive. When N1 is 0, nothing is enqueued and
            // the thread is not woken, whatever Events holds.
            if (levt.N1 > 0)
            {
                lock (_cbmKeyOperationQueue) // 通信スレッドの方で、ロックがかかっている部分ができるだけ少なくなるように
                {
                    foreach (LCEvent e in levt.Events)
                    {
                        _cbmKeyOperationQueue.Enqueue(e);
                    }
                }
                _cbmKeyOperationThreadEvent.Set();
            }
        }

        /// <summary>
        /// CBMKeyOperation通知
        /// </summary>
        /// <param name="lcevent">LCEvent構造体</param>
        private void NotifyCbmKeyOperation(LCEvent lcevent)
        {
            // The single-event overload queues unconditionally and wakes the thread once.
            lock (_cbmKeyOperationQueue) // 通信スレッドの方で、ロックがかかっている部分ができるだけ少なくなるように
            {
                _cbmKeyOperationQueue.Enqueue(lcevent);
            }
            _cbmKeyOperationThreadEvent.Set();
        }

        //=====Status API=========
        /// <summary>
        /// ステータス取得
        /// </summary>
        private void CheckStatus()
        {
            // Does nothing while the device is not open. Every later step depends on a fresh read
            // of "lmon." into _lmon.
            if (_cbmDevice.Opened)
            {
                int result;
                lock (_cbmDevice)
                {
                    // Open, read and close form one locked sequence. Close is called only when
                    // Open succeeded.
                    result = _cbmFile.Open("lmon.", 'R');
                    if (result == 0)
                    {
                        result = _cbmFile.Read(_lmon.Buffer, _lmon.Buffer.Length);
                        _cbmFile.Close();
                    }
                }

                // When the read fails, nothing else happens on this pass: no error fetch, no link
                // check and no status callback.
                if (result == 0)
                {
                    // Each successful read lowers the wait count. The error fetch below waits
                    // until the count reaches 0.
                    _lmon.DecrementWaitCount();

                    // 処理の高速化のためにローカルに保持する。
                    uint status1 = _lmon.STATUS1;
                    uint status4 = _lmon.STATUS4;

                    // An error is fetched only when the wait count is 0, either bit of mask
                    // 0x00010040 is set in STATUS1, and no error is already held in _lerr. While a
                    // non-warning error is held, no further error is fetched.
                    if (_lmon.WaitCount == 0 && (status1 & 0x00010040) != 0 && _lerr == null)
                    {
                        // エラー情報を取得
                        LERR err = GetError();

                        //失敗していたら何もしない
                        if (err != null)
                        {
                            // A warning is cleared on the device and not kept, so a later poll can
                            // fetch again. A real error is kept in _lerr. Both are reported with
                            // code 0.
                            if (err.IsWarning())
                            {
                                ClearError();
                            }
                            else
                            {
                                _lerr = err;
                            }
                            NotifyCbmError(0, err);
                        }
                    }

                    // Key-operation events are fetched only when the STATUS4_LOGEVENT bit is set,
                    // and they are then passed to the key-operation queue.
                    if ((status4 & STATUS4_LOGEVENT) != 0)
                    {
                        LEVT levt = GetKeyOperationEvent();

                        //失敗していたら何もしない
                        if (levt != null)
                        {
                            NotifyCbmKeyOperation(levt);
                        }
                    }

                    // The link status is checked on every successful read, whether or not an error
                    // was found above.
                    CheckLinkStatus();

                    // CBM制御部への通知
                    if (_cbmStatus != null)
                    {
                        // Unlike the error and key callbacks, the status callback runs directly on
                        // the calling thread rather than through a queue.
                        _cbmStatus();
                    }
                }
            }
        }

        /// <summary>
        /// リンクステータス取得/デバイス状態監視
        /// </summary>
        private void CheckLinkStatus()
        {
            // Both flags are built in locals and stored only after all 12 entries are checked.
            int notReadyStatus = 0;
            int errorStatus = 0;

            // Entries 0 to 11 map to consecutive bytes starting at IDX_LOCALTBL. index advances on
            // every pass, including entries that are not configured, so the mapping stays aligned.
            int index = IDX_LOCALTBL;
            for (int i = 0; i < 12; i++)
            {
                // A negative entry is not monitored. CheckLCCnf sets the entry of each used
                // channel to 0.
                if (_localTable[i] >= 0) //設定済み
                {
                    int status = _lmon.GetUI1(index);
                    // A notification fires only when the value changes: 0 gives code 1, 1 gives
                    // code 2, and 2 gives code 3. Example: an entry holding 0 reads 2, so
                    // NotifyCbmError(3, null) is raised, the entry becomes 2 and errorStatus is 1.
                    // Other values are stored without a notification.
                    if (_localTable[i] != status)
                    {
                        if (status == 0)
                        {
                            NotifyCbmError(1, null);
                        }
                        else if (status == 1)
                        {
                            NotifyCbmError(2, null);
                        }
                        else if (status == 2)
                        {
                            NotifyCbmError(3, null);
                        }
                        _localTable[i] = status;
                    }

                    // The flags come from the stored value, so an entry that stays at 1 keeps
                    // _notReadyStatus at 1 on every poll, not only when it changes.
                    if (_localTable[i] == 1)
                    {
                        notReadyStatus = 1;
                    }
                    else if (_localTable[i] == 2)
                    {
                        errorStatus = 1;
                    }
                }
                index++;
            }
            _notReadyStatus = notReadyStatus;
            _errorStatus = errorStatus;
        }

        //=====Parameter API=========
        /// <summary>
        /// 更新パラメータ存在チェック/ダウンロード
        /// </summary>
        private void CheckParameter()
        {
            // Re-reads the parameter files the device has flagged for update, only while the
            // device is open.
            if (_cbmDevice.Opened)
            {
                bool needsUpdate = false;
                int result;

                if (_needsUpdateLPAR)
                {
                    // UploadLcPar takes the same device lock again. C# Monitor locks are
                    // re-entrant, so the thread does not deadlock on itself.
                    lock (_cbmDevice) { result = UploadLcPar(); }
                    if (result == 0)
                    {
                        // UploadLcPar clears _needsUpdateLPAR only on success, so a failed read is
                        // tried again on the next call.
                        needsUpdate = true;
                    }
                }

                if (_needsUpdateLTBL)
                {
                    // UploadSilPar clears _needsUpdateLTBL whatever the result, so this upload is
                    // not repeated unless the flag is set again.
                    lock (_cbmDevice) { result = UploadSilPar(); }
                    if (result == 0)
                    {
                        needsUpdate = true;
                    }
                }

                // The callback fires once per call even when both uploads succeeded.
                if (needsUpdate)
                {
                    // CBM制御部への通知
                    if (_cbmParameter != null)
                    {
                        _cbmParameter();
                    }
                }
            }
        }

        /// <summary>
        /// 注入中チェック
        /// </summary>
        private void CheckInjection()
        {
            // The overlap table is downloaded at most once per assigned injection. This requires
            // that SetupInjection gave an overlap ID (not 65535), that no download has happened
            // yet, that the device's OVERLAPID reads 65535, and that the STATUS3 bits in
            // 0x00600000 are clear.
            if (_overlapID != 65535 && !_overlapTableDownloaded && _lmon.OVERLAPID == 65535 && (_lmon.STATUS3 & 0x00600000) == 0)
            {
                if (DownloadOvlTbl() == 0)
                {
                    _overlapTableDownloaded = true;
                    // After a successful download, the pending _ovlTbl becomes _nextSilTbl.
                    // SetupInjection compares it with the next _silTbl to decide whether the table
                    // download can be skipped.
                    _nextSilTbl = _ovlTbl;
                    _ovlTbl = null;
                }
            }
        }

        //=====acquisition API======
        /// <summary>
        /// データ取得
        /// </summary>
        private void AcquireBufferData()
        {
            int result;
            // While acquisition is not running, each buffer with a nonzero count is read into a
            // local array that is then dropped. None of that data reaches _dataBuffer.
            if (!_acquisitionRunning)
            {
                for (int i = 0; i < 11; i++)
                {
                    if (_lmon.GetBuffNum(i) > 0)
                    {
                        byte[] buf = null;
                        lock (_cbmDevice)
                        {
                            result = _cbmFile.Open(_lbufName[i], 'R');
                            if (result == 0)
                            {
                                result = _cbmFile.Read(out buf);
                                _cbmFile.Close();
                            }
                        }
                    }
                }
            }

            // The whole pass runs under _acqData. running counts the buffers still marked running
            // that have not reached their end of data.
            lock (_acqData)
            {
                int running = 0;
                for (int pos = 0; pos < 11; pos++)
                {
                    // Index 6 is handled after the loop with _lbufSt and _stLogBuffer, in place of
                    // _lbuf and _dataBuffer.
                    if (pos != 6) //BioBase以外
                    {
                        if (_lmon.GetBuffNum(pos) > 0) //データあり
                        {
                            int acquiredDataSize = 0;
                            lock (_cbmDevice)
                            {
                                result = _cbmFile.Open(_lbufName[pos], 'R');
                                if (result == 0)
                                {
                                    result = _cbmFile.Read(_lbuf[pos].Buffer, _lbuf[pos].Buffer.Length, out acquiredDataSize);
                                    _cbmFile.Close();
                                }
                            }
                            // Data is applied only when the read succeeded, the buffer is marked
                            // running, and at least one byte was read. A buffer with a count but
                            // not marked running is read and ignored.
                            if (result == 0 && _bufRunning[pos] && acquiredDataSize > 0)
                            {
                                _lbuf[pos].Update(acquiredDataSize);
                                // When SetData returns true, the monitor buffer is started.
                                if (_dataBuffer[pos].SetData(_lbuf[pos]))
                                {
                                    _monitorDataBuffer.SetStart();
                                }

                                if (_cbmAcquire != null)
                                {
                                    // The callback gets the buffer index and runs on this thread
                                    // while _acqData is held.
                                    _cbmAcquire(pos);
                                }
                            }
                        }
                        // This check runs even when no data arrived this pass, so a buffer that
                        // reached its end is cleared on the next call.
                        if (_bufRunning[pos])
                        {
                            if (_dataBuffer[pos].EndOfData)
                            {
                                _bufRunning[pos] = false;
                            }
                            else
                            {
                                running += 1;
                            }
                        }
                    }
                }

                if (_lmon.GetBuffNum(6) > 0)
                {
                    int acquiredDataSize = 0;
                    lock (_cbmDevice)
                    {
                        result = _cbmFile.Open(_lbufName[6], 'R');
                        if (result == 0)
                        {
                            result = _cbmFile.Read(_lbufSt.Buffer, _lbufSt.Buffer.Length, out acquiredDataSize);
                            _cbmFile.Close();
                        }
                    }
                    // Same conditions as for the other buffers, applied to _lbufSt and
                    // _stLogBuffer.
                    if (result == 0 && _bufRunning[6] && acquiredDataSize > 0)
                    {
                        _lbufSt.Update(acquiredDataSize);
                        if (_stLogBuffer.SetData(_lbufSt))
                        {
                            _monitorDataBuffer.SetStart();
                        }

                        if (_cbmAcquire != null)
                        {
                            _cbmAcquire(6);
                        }
                    }
                }
                if (_bufRunning[6])
                {
                    if (_stLogBuffer.EndOfData)
                    {
                        _bufRunning[6] = false;
                    }
                    else
                    {
                        running += 1;
                    }
                }

                // Runs on every pass where no buffer is still running. It sends BUFEND, clears
                // _acquisitionRunning and ends the monitor buffer, even if acquisition was already
                // stopped.
                if (running == 0)
                {
                    lock (_cbmDevice) { _cbmCommand.Exec("BUFEND"); }

                    _acquisitionRunning = false;
                    _monitorDataBuffer.SetEnd();
                }
            }
        }

        //=====Execution APIs=====
        /// <summary>
        /// LC構成設定存在チェック(設定済み状態確認)
        /// </summary>
        private int CheckLCCnf()
        {
            // Checks the groups in order: four pumps, the sampler, four ovens, two detectors, two
            // subcons, then the PDA. The first mismatch is reported and returns -1, and later
            // groups are not checked.
            for (int i = 0; i < 4; i++)
            {
                // A used unit without a channel raises code 5, with a group-specific LERR.ID and
                // Port set to the unit index. An unused unit with a channel raises code 4, with
                // Port set to the channel. Example: Pump(2) used with CH 0 raises ID 16, Port 2,
                // code 5, and returns -1.
                if (_componentConfig.Pump(i).UseFlag)
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Pump(i).CH <= 0)
                    {
                        // エラー(CH指定なし)
                        LERR lerr = new LERR();
                        lerr.ID = 16;
                        lerr.Port = (byte)i;
                        NotifyCbmError(5, lerr);
                        return -1;
                    }
                    else
                    {
                        // Channel n marks _localTable[n - 1] as monitored. Entries marked before a
                        // later failure stay marked, and nothing here resets entries from earlier
                        // calls.
                        _localTable[_componentConfig.Pump(i).CH - 1] = 0;
                    }
                }
                else
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Pump(i).CH > 0)
                    {
                        // エラー(使わないなのにポートが設定されている)
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Pump(i).CH;
                        NotifyCbmError(4, lerr);
                        return -1;
                    }
                }
            }

            // The sampler is a single unit, so its "no channel" error carries ID 144 and no port
            // index.
            if (_componentConfig.Sampler.UseFlag)
            {
                // ポートが設定されているのか
                if (_componentConfig.Sampler.CH <= 0)
                {
                    // エラー(CH指定なし)
                    LERR lerr = new LERR();
                    lerr.ID = 144;
                    NotifyCbmError(5, lerr);
                    return -1;
                }
                else
                {
                    _localTable[_componentConfig.Sampler.CH - 1] = 0;
                }
            }
            else
            {
                // ポートが設定されているのか
                if (_componentConfig.Sampler.CH > 0)
                {
                    // エラー(使わないなのにポートが設定されている)
                    LERR lerr = new LERR();
                    lerr.Port = (byte)_componentConfig.Sampler.CH;
                    NotifyCbmError(4, lerr);
                    return -1;
                }
            }

            for (int i = 0; i < 4; i++)
            {
                if (_componentConfig.Oven(i).UseFlag)
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Oven(i).CH <= 0)
                    {
                        // エラー(CH指定なし)
                        LERR lerr = new LERR();
                        lerr.ID = 176;
                        lerr.Port = (byte)i;
                        NotifyCbmError(5, lerr);
                        return -1;
                    }
                    else
                    {
                        _localTable[_componentConfig.Oven(i).CH - 1] = 0;
                    }
                }
                else
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Oven(i).CH > 0)
                    {
                        // エラー(使わないなのにポートが設定されている）
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Oven(i).CH;
                        NotifyCbmError(4, lerr);
                        return -1;
                    }
                }
            }

            for (int i = 0; i < 2; i++)
            {
                if (_componentConfig.Detector(i).UseFlag)
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Detector(i).CH <= 0)
                    {
                        // エラー(CH指定なし)
                        LERR lerr = new LERR();
                        lerr.ID = 32;
                        lerr.Port = (byte)i;
                        NotifyCbmError(5, lerr);
                        return -1;
                    }
                    else
                    {
                        _localTable[_componentConfig.Detector(i).CH - 1] = 0;
                    }
                }
                else
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Detector(i).CH > 0)
                    {
                        // エラー(使わないなのにポートが設定されている)
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Detector(i).CH;
                        NotifyCbmError(4, lerr);
                        return -1;
                    }
                }
            }

            for (int i = 0; i < 2; i++)
            {
                if (_componentConfig.Subcon(i).UseFlag)
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Subcon(i).CH <= 0)
                    {
                        // エラー(CH指定なし)
                        LERR lerr = new LERR();
                        lerr.ID = 192;
                        lerr.Port = (byte)i;
                        NotifyCbmError(5, lerr);
                        return -1;
                    }
                    else
                    {
                        _localTable[_componentConfig.Subcon(i).CH - 1] = 0;
                    }
                }
                else
                {
                    // ポートが設定されているのか
                    if (_componentConfig.Subcon(i).CH > 0)
                    {
                        // エラー(使わないなのにポートが設定されている)
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Subcon(i).CH;
                        NotifyCbmError(4, lerr);
                        return -1;
                    }
                }
            }

            // The PDA uses codes 10 and 9 in place of 5 and 4. A used PDA with a channel does not
            // mark _localTable, so CheckLinkStatus does not watch it.
            if (_componentConfig.PDA.UseFlag)
            {
                // ポートが設定されているのか
                if (_componentConfig.PDA.CH <= 0)
                {
                    // エラー(CH指定なし)
                    LERR lerr = new LERR();
                    lerr.ID = 64;
                    NotifyCbmError(10, lerr);
                    return -1;
                }
            }
            else
            {
                // ポートが設定されているのか
                if (_componentConfig.PDA.CH > 0)
                {
                    // エラー(使わないなのにポートが設定されている)
                    LERR lerr = new LERR();
                    lerr.Port = (byte)_componentConfig.PDA.CH;
                    NotifyCbmError(9, lerr);
                    return -1;
                }
            }
            // 0 means every used unit has a channel and no unused unit has one.
            return 0;
        }

        /// <summary>
        /// セキュリティ拡張機能のセットアップ
        /// </summary>
        private int SetupSecurityExtension()
        {
            // Reads "lfct." and sends GETEVNT 1 only when bit 0x80 is set in the low byte of
            // Parameter7.
            int result = 0;
            byte[] newByteArray = null;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("lfct.", 'R');
                if (result == 0)
                {
                    result = _cbmFile.Read(out newByteArray);
                    _cbmFile.Close();
                }
            }
            if (result == 0)
            {
                LFCT lfct = LFCT.FromByteArray(newByteArray);
                byte par7 = (byte)lfct.Parameter7;
                if ((par7 & 0x80) != 0)
                {
                    lock (_cbmDevice) { result = _cbmCommand.Set("GETEVNT", 1); }
                }
            }
            // Returns the read result, or the command result when the command was sent. When the
            // bit is clear, it returns 0.
            return result;
        }

        /// <summary>
        /// 環境パラメータ(オートサンプラ使用有無, モニタ更新/停止情報)ダウンロード
        /// </summary>
        private int UploadEnvPar()
        {
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("lenv.", 'R');
                if (result == 0)
                {
                    result = _cbmFile.Read(_lenv.Buffer, _lenv.Buffer.Length);
                    _cbmFile.Close();
                }
            }
            if (result == 0)
            {
                // Only a value of exactly 1 counts as on. Any other value sets these flags false.
                _useSIL = (_lenv.Ainj == 1);
                _autoZero1 = (_lenv.AutozA == 1);
                _autoZero2 = (_lenv.AutozB == 1);
                // The flag is cleared only after a successful read.
                _needsUpdateLENV = false;
            }
            return result;
        }

        /// <summary>
        /// 環境パラメータ(オートサンプラ使用有無, モニタ更新/停止情報)ダウンロード
        /// </summary>
        /// <returns></returns>
        private int DownloadEnvPar()
        {
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("lenv.", 'W');
                if (result == 0)
                {
                    // The file is built inside the device lock. Close runs only when Open
                    // succeeded.
                    byte[] buf = CreateLENVFile();
                    result = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 更新パラメータを「更新済み」とについて
        /// </summary>
        /// <returns></returns>
        private int UploadLcPar()
        {
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("lpar.0", 'R');
                if (result == 0)
                {
                    result = _cbmFile.Read(_lpar.Buffer, _lpar.Buffer.Length);
                    _cbmFile.Close();

                    if (result == 0)
                    {
                        // The parameters are marked as updated and the flag is cleared only when
                        // the read succeeded.
                        _lpar.Update(true);
                        _needsUpdateLPAR = false;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// 分周切替え選択状態取得（selフラグ確認）
        /// </summary>
        private int UploadCtoSel()
        {
            int result = 0;
            lock (_cbmDevice)
            {
                int sel = 0;
                result = _cbmCommand.Get("CTO.SEL", out sel);
                if (result == 0)
                {
                    // Splits sel into four flags, testing 8, 4, 2 and 1 from the top down.
                    // Example: sel 5 gives [3] false, [2] true (sel becomes 1), [1] false and [0]
                    // true. Only values 0 to 15 decode exactly; any value of 15 or more sets all
                    // four flags.
                    for (int i = 4, bit = 8; i > 0; i--, bit /= 2)
                    {
                        if (sel >= bit) //0x08 0x04 0x02 0x01
                        {
                            _ctoSel[i - 1] = true;
                            sel -= bit;
                        }
                        else
                        {
                            _ctoSel[i - 1] = false;
                        }
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// オートサンプラ設定パラメータ(ltbl)アップロード
        /// </summary>
        /// <returns></returns>
        private int UploadSilPar()
        {
            int result = 0;
            byte[] newByteArray = null;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("ltbl.", 'R');
                if (result == 0)
                {
                    result = _cbmFile.Read(out newByteArray);
                    _cbmFile.Close();

                    if (result == 0)
                    {
                        // _ltbl keeps the full parsed table. _silPar gets a copy with its sample
                        // and repeat tables cleared.
                        _ltbl = LTBL.FromByteArray(newByteArray);

                        //ロカールでアップロードしちゃいけない変数を退避
                        var paraUd = _silPar.Par2.OverLapSw;	//Overlap有効/無効
                        var timeUd = _silPar.Par2.OverLapTm;	//Overlap時間
                        var idUd = _silPar.Par2.OverLapID;		//Overlap時間用ID

                        // The three overlap fields saved above are written back after the clone,
                        // so the upload keeps the local overlap settings.
                        _silPar = _ltbl.Clone();
                        _silPar.ClearSilTbl();
                        _silPar.ClearRepTbl();

                        _silPar.Par2.OverLapSw = paraUd;
                        _silPar.Par2.OverLapTm = timeUd;
                        _silPar.Par2.OverLapID = idUd;
                    }
                }
                // Cleared even when the open or read failed.
                _needsUpdateLTBL = false;
            }
            return result;
        }

        /// <summary>
        /// オートサンプラ設定パラメータ(__ltbl.**.(**)）ダウンロード
        /// </summary>
        /// <returns></returns>
        private int DownloadSilPar()
        {
            int result = 0;
            lock (_cbmDevice)
            {
                //ダウンロード前に_lenv.Initialの値を確実に取得する。
                result = DownloadEnvPar();
                // The table is written only when the environment write succeeded. Otherwise the
                // environment error is returned.
                if (result == 0) result = _cbmFile.Open("ltbl.", 'W');
                if (result == 0)
                {
                    // Passes true, where DownloadSilTbl passes false, to build the table.
                    byte[] buf = CreateLTBLFile(true);
                    result = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
                // Set whatever the result, so the next CheckParameter reads the table back from
                // the device.
                _needsUpdateLTBL = true;
            }

            return result;
        }

        /// <summary>
        /// LTBL 更新パラメータ(ltbl）ダウンロード
        /// </summary>
        /// <returns></returns>
        private int SetupInjection()
        {
            int result = 0;
            bool isReuse = false;

            // The ID wraps from 65531 to 1 (65531 becomes 65532, then 1), so it never holds 65532
            // or 65535, the values tested against OverLapID and used as "no overlap".
            _injectionID += 1;
            if (_injectionID >= 65532)
            {
                _injectionID = 1;
            }

            //ダウンロード(ltbl)をスキップするための処理
            //ダウンロード済みのオーバーラップなどの場合は再ダウンロードをしない
            //ダウンロード済みかつ前回SilTblと内容が違っている場合に再ダウンロードをする

            //ダウンロード済み
            if (_overlapTableDownloaded && _silTbl != null && _nextSilTbl != null)
            {
                //注入に必要な情報が同じ場合
                if ((_silTbl.ISMP == _nextSilTbl.ISMP) && (_silTbl.VOL == _nextSilTbl.VOL))
                {
                    // When the overlap table is already on the device and ISMP and VOL match,
                    // DownloadSilTbl is skipped and the method returns 0.
                    isReuse = true;
                }
            }

            //処理の後始末
            _overlapTableDownloaded = false;
            // Reset before the decision below, so a downloaded overlap table serves at most one
            // following injection.
            _nextSilTbl = null;

            // An overlap ID is assigned only when overlap injection is enabled, the switch is 1,
            // OverLapID is 65532 and an overlap table is waiting. CheckInjection then acts on the
            // new ID.
            if (_enableOverlapInjection && _silPar.Par2.OverLapSw == 1 && _silPar.Par2.OverLapID == 65532 && _ovlTbl != null)
            {
                _overlapID = _injectionID;
            }
            else
            {
                _overlapID = 65535;
            }

            //注入要求の発行
            if (!isReuse)
            {
                result = DownloadSilTbl();
            }

            //注入する情報を削除する。
            if (_silTbl != null)
            {
                // The pending table is dropped whether or not the download succeeded.
                _silTbl = null;
            }

            return result;
        }

        /// <summary>
        /// プレビュー測定用LTBL の作成
        /// </summary>
        /// <returns></returns>
        private int SetupPreviewRun()
        {
            int result = 0;

            //Ainjの情報はじゃま
            LTBL myLtbl = _silPar.Clone();
            myLtbl.ClearSilTbl();
            myLtbl.ClearRepTbl();
            myLtbl.Par2.OverLapSw = 0;
            myLtbl.Par2.OverLapTm = 0;
            myLtbl.Par2.OverLapID = 0;

            // The single entry carries 0xFFFF for ISMP and FSMP and 1 for INJ.
            SilTbl sil = new SilTbl();
            sil.ISMP = 0xFFFF;
            sil.FSMP = 0xFFFF;
            sil.INJ = 1;          //他と違って約束にないので注意
            myLtbl.AddSilTbl(sil);

            //ダウンロード処理
            byte[] buf = myLtbl.ToByteArray();
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("ltbl.", 'W');
                if (result == 0)
                {
                    result = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
                // Set even on failure, so the next CheckParameter re-reads the device table.
                _needsUpdateLTBL = true;
            }
            return result;
        }

        /// <summary>
        /// オートサンプラ設定パラメータ(ltbl)ダウンロード
        /// </summary>
        /// <returns></returns>
        private int DownloadSilTbl()
        {
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("ltbl.", 'W');
                if (result == 0)
                {
                    // Passes false, where DownloadSilPar passes true, to build the table.
                    byte[] buf = CreateLTBLFile(false);
                    result = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
                _needsUpdateLTBL = true;
            }
            return result;
        }

        /// <summary>
        /// オートサンプラ設定パラメータ(ltlo)ダウンロード
        /// </summary>
        /// <returns></returns>
        private int DownloadOvlTbl()
        {
            int result = 0;
            lock (_cbmDevice)
            {
                result = _cbmFile.Open("ltlo.", 'W');
                if (result == 0)
                {
                    // Leaves _needsUpdateLTBL untouched, unlike the "ltbl." writes.
                    byte[] buf = CreateLTLOFile();
                    result = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// 予約前プログラム(lprp.x)ダウンロード
        /// </summary>
        /// <returns></returns>
        private int DownloadPreProg(bool preview = false)
        {
            int result = 0;

            lock (_cbmDevice)
            {
                // Files are written only if this command succeeded. Otherwise its result is
                // returned at once.
                result = _cbmCommand.Exec("CLPPALL");
            }
            if (result != 0) return result;

            // Handles slots 0 to 19, skipping null entries. Each slot's FileNo is set to its index
            // before serializing.
            for (int i = 0; i < 20; i++)
            {
                string fileName = string.Format("lprp.{0}", i);
                if (_lprp[i] != null)
                {
                    _lprp[i].FileNo = (byte)i;
                    byte[] buf = _lprp[i].ToByteArray();
                    // Each file has its own lock, so other device users can run between files.
                    lock (_cbmDevice)
                    {
                        result = _cbmFile.Open(fileName, 'W');
                        if (result == 0)
                        {
                            result = _cbmFile.Write(buf, 0, buf.Length);
                            _cbmFile.Close();
                        }
                    }
                }
            }

            // Returns the result of the last file attempted, so an earlier failure is hidden by a
            // later success. When every slot is null, the command result 0 is returned.
            return result;
        }
        #endregion
    }
}
