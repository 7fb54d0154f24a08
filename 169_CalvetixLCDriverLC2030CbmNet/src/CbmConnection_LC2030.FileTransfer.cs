/*
 * Polls a connected controller and moves parameter, table, program and buffer files between it and
 * in-memory structures. CheckStatus reads the monitor file. From it, it fetches errors and
 * key-operation events, tracks link states in _localTable and raises MonitorDataReceived.
 * CheckParameter re-reads tables flagged by earlier writes, and CheckInjection and CheckStartup
 * act on flags set by the injection and startup code. SetupInjection, CheckInjection and
 * CancelOverlap share _overlapID, _overlapTableDownloaded, _ovlTbl and _nextSilTbl to run the
 * overlap injection sequence. Each transfer opens, reads or writes, and closes the shared _cbmFile
 * under a lock on _cbmDevice, and results come back as int codes where 0 means success.
 */
using System;
using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.CbmNet
{
    /// <summary>
    /// LC-2030用のCBM通信クラス
    /// </summary>
    public partial class CbmConnection_LC2030 : ICbmConnection_LC2030
    {
        #region メソッド

        /// <summary>
        /// 定期実行で呼ばれるチェック処理
        /// </summary>
        private void CheckStatus()
        {
            // When the device is not open nothing is read, and no notification or
            // MonitorDataReceived event is raised for this tick.
            if (_cbmDevice.Opened)
            {
                int iErr;
                // Open, read and close run under one lock so no other transfer on the shared
                // _cbmFile can interleave with them.
                lock (_cbmDevice)
                {
                    iErr = _cbmFile.Open("lmon.", 'R');
                    if (iErr == 0)
                    {
                        // The read fills _lmon's own buffer, so the STATUS and OVERLAPID
                        // properties used below reflect this poll only when iErr is 0.
                        iErr = _cbmFile.Read(_lmon.Buffer, _lmon.Buffer.Length);
                        _cbmFile.Close();
                    }
                }
                if (iErr == 0)
                {
                    // The error branch below runs only once this count has reached 0, which lets
                    // CancelOverlap suppress error fetching for a few polls after it stops the
                    // controller.
                    _lmon.DecrementWaitCount();
                    uint iStatus = _lmon.STATUS1;
                    uint iStatus4 = _lmon.STATUS4;

                    // An error is fetched only when a bit of mask 0x00010040 is set in STATUS1 and
                    // no error is already held in _lerr. While a non-warning error is held, later
                    // polls do not fetch another.
                    if (_lmon.WaitCount == 0 && (iStatus & 0x00010040) != 0
                        && _lerr == null)
                    {
                        LERR_LC2030 lerr = GetError();
                        if (lerr != null)
                        {
                            // A warning is cleared on the controller at once and not kept, so
                            // later polls can still pick up new errors. Any other error is stored
                            // in _lerr, and both cases are notified.
                            if (lerr.IsWarning())
                            {
                                ClearError();
                            }
                            else
                            {
                                _lerr = lerr;
                            }
                            NotifyCbmError(CbmError.ERRORCODE_CBMERROR, lerr);
                        }
                    }

                    // When bit 0x00001000 of STATUS4 is set, the key-operation event file is read
                    // and forwarded. A failed read returns null and is dropped silently.
                    if ((iStatus4 & 0x00001000) != 0)
                    {
                        LEVT levt = GetKeyOperationEvent();
                        if (levt != null)
                        {
                            NotifyCbmKeyOperation(levt);
                        }
                    }

                    // Link states are compared on every successful poll, whether or not an error
                    // was found above.
                    CheckLinkStatus();

                    if (MonitorDataReceived != null)
                    {
                        MonitorDataReceived();
                    }
                }
            }
        }

        /// <summary>
        /// デバイス動作状態の確認
        /// </summary>
        private void CheckLinkStatus()
        {
            // Compares 12 entries of _localTable with consecutive monitor bytes starting at
            // IDX_LOCALTBL, and notifies each change. Value 0 gives INSTREMOTE, 1 gives INSTLOCAL
            // and 2 gives LINKERROR. Any other value is stored without a notification.
            int iNotReady = 0;
            int iError = 0;
            int iBasePos = IDX_LOCALTBL;
            for (int i = 0; i < 12; i++)
            {
                // Entries below 0 are skipped, so only slots given 0 or more are watched, as
                // CheckLCCnf does for configured units.
                if (_localTable[i] >= 0)
                {
                    int iLink = _lmon.GetUI1(iBasePos);
                    if (_localTable[i] != iLink)
                    {
                        if (iLink == 0)
                        {
                            NotifyCbmError(CbmError.ERRORCODE_INSTREMOTE, null);
                        }
                        else if (iLink == 1)
                        {
                            NotifyCbmError(CbmError.ERRORCODE_INSTLOCAL, null);
                        }
                        else if (iLink == 2)
                        {
                            NotifyCbmError(CbmError.ERRORCODE_LINKERROR, null);
                        }
                        // Example: slot 2 holds 0 and the monitor byte is 1. INSTLOCAL is sent,
                        // slot 2 becomes 1, and iNotReady is set below.
                        _localTable[i] = iLink;
                    }
                    if (_localTable[i] == 1)
                    {
                        iNotReady = 1;
                    }
                    else if (_localTable[i] == 2)
                    {
                        iError = 1;
                    }
                }
                // The position also advances for skipped entries, so entry i always pairs with
                // monitor byte IDX_LOCALTBL + i.
                iBasePos++;
            }
            // Both flags are recomputed from scratch on each call. They drop back to 0 once no
            // watched entry holds 1 or 2.
            _notReadyStatus = iNotReady;
            _errorStatus = iError;
        }

        /// <summary>
        /// システムパラメータ更新状態のチェック
        /// </summary>
        private void CheckParameter()
        {
            if (_cbmDevice.Opened)
            {
                int iErr;
                // iFlag records whether either upload succeeded, so MethodDataReceived is raised
                // at most once per call even when both tables were re-read.
                bool iFlag = false;

                // UploadLcPar clears _needsUpdateLPAR only after a successful read, so a failed
                // upload is tried again on the next call.
                if (_needsUpdateLPAR)
                {
                    lock (_cbmDevice)
                    {
                        iErr = UploadLcPar();
                    }
                    if (iErr == 0)
                    {
                        iFlag = true;
                    }
                }

                // DownloadSilPar, SetupPreviewRun and DownloadSilTbl set this flag after writing
                // "ltbl.". This step therefore re-reads the table the controller now holds.
                if (_needsUpdateLTBL)
                {
                    lock (_cbmDevice)
                    {
                        iErr = UploadSilPar();
                    }
                    if (iErr == 0)
                    {
                        iFlag = true;
                    }
                }

                if (iFlag && MethodDataReceived != null)
                {
                    MethodDataReceived();
                }
            }
        }

        /// <summary>
        /// オーバーラップ注入テーブル未ダウンロード時の確認処理
        /// </summary>
        private void CheckInjection()
        {
            // Proceeds only when an overlap ID has been assigned (not 65535), its table is not yet
            // downloaded, the monitor reports OVERLAPID 65535, and no bit of 0x600000 is set in
            // STATUS3.
            if (_overlapID == 65535    // 確認条件
                || _overlapTableDownloaded
                || _lmon.OVERLAPID != 65535
                || (_lmon.STATUS3 & 0x600000) != 0)
            {
                return;    // 確認条件以外の場合は処理を終了
            }
            // オーバーラップ注入テーブル転送
            int iErr = DownloadOvlTbl();
            // On failure the flag stays false and every condition above still holds, so the
            // transfer is tried again on the next call.
            if (iErr == 0)
            {
                // 転送成功の場合
                _overlapTableDownloaded = true;  // ダウンロード成功フラグセット
                // The sent table moves to _nextSilTbl, where SetupInjection compares it with the
                // next normal table. With _ovlTbl now null, SetupInjection gives no overlap ID
                // until a new _ovlTbl is set.
                _nextSilTbl = _ovlTbl;
                _ovlTbl = null;
            }
        }

        /// <summary>
        /// PDAオートゼロ用スタートアップ確認処理
        /// </summary>
        private void CheckStartup()
        {
            // Runs once: SetActOn is sent on the first call that finds the power on, and until
            // then _startup stays set so later calls retry.
            if (_startup && PowerOn)
            {
                SetActOn(true);
                _startup = false;
            }
        }

        #region データ収集処理

        /// <summary>
        /// 測定データの取得処理
        /// </summary>
        private void AcquireBufferData()
        {
            int iErr;
            byte[] bData;
            if (!_acquisitionRunning)
            {
                for (int i = 0; i < 11; i++)
                {
                    if (_lmon.GetBuffNum(i) > 0)
                    {
                        bData = null;
                        lock (_cbmDevice)
                        {
                            iErr = _cbmFile.Open(_lbufName[i], 'R');
                            if (iErr == 0)
                            {
                                iErr = _cbmFile.Read(out bData);
                                _cbmFile.Close();
                            }
                        }
                    }
                }
            }
            // The lock on _acqData is held for the whole pass, so other code that takes this lock
            // never sees the data buffers and _bufRunning half-updated.
            lock (_acqData)
            {
                int iRest = 0;
                // Channels 0 to 10 use _lbuf[i] and _dataBuffer[i], except channel 6. That channel
                // has its own _lbufSt and _stLogBuffer and is handled after this loop.
                for (int i = 0; i < 11; i++)
                {
                    if (i != 6)
                    {
                        if (_lmon.GetBuffNum(i) > 0)
                        {
                            int iCount = 0;
                            lock (_cbmDevice)
                            {
                                iErr = _cbmFile.Open(_lbufName[i], 'R');
                                if (iErr == 0)
                                {
                                    iErr = _cbmFile.Read(_lbuf[i].Buffer, _lbuf[i].Buffer.Length, out iCount);
                                    _cbmFile.Close();
                                }
                            }
                            // Data is stored only when the read succeeded, the channel is still
                            // running and at least one byte arrived. A read on a stopped channel
                            // is discarded.
                            if (iErr == 0 && _bufRunning[i] && iCount > 0)
                            {
                                _lbuf[i].Update(iCount);
                                // Each time SetData returns true, the monitor buffer is marked as
                                // started.
                                if (_dataBuffer[i].SetData(_lbuf[i]))
                                {
                                    _monitorDataBuffer.SetStart();
                                }
                                if (BufferDataReceived != null)
                                {
                                    BufferDataReceived(i);
                                }
                            }
                        }
                        // iRest counts running channels that have not yet reached end of data. A
                        // channel that reaches it is marked stopped and is not counted again.
                        if (_bufRunning[i])
                        {
                            if (_dataBuffer[i].EndOfData)
                            {
                                _bufRunning[i] = false;
                            }
                            else
                            {
                                iRest++;
                            }
                        }
                    }
                }
                // Channel 6 follows the same read, store and event steps as the loop, but against
                // _lbufSt and _stLogBuffer.
                if (_lmon.GetBuffNum(6) > 0)
                {
                    int iErr1;
                    int iCount = 0;
                    lock (_cbmDevice)
                    {
                        iErr1 = _cbmFile.Open(_lbufName[6], 'R');
                        if (iErr1 == 0)
                        {
                            iErr1 = _cbmFile.Read(_lbufSt.Buffer, _lbufSt.Buffer.Length, out iCount);
                            _cbmFile.Close();
                        }
                    }
                    if (iErr1 == 0 && _bufRunning[6] && iCount > 0)
                    {
                        _lbufSt.Update(iCount);
                        if (_stLogBuffer.SetData(_lbufSt))
                        {
                            _monitorDataBuffer.SetStart();
                        }
                        if (BufferDataReceived != null)
                        {
                            BufferDataReceived(6);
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
                        iRest++;
                    }
                }
                // Example: channels 0 and 6 are running. Channel 0 ends, so iRest is 1 and nothing
                // happens. On a later pass channel 6 ends, iRest is 0, and BUFEND is sent. This
                // also runs on any pass where no channel is running.
                if (iRest == 0)
                {
                    lock (_cbmDevice)
                    {
                        _cbmCommand.Exec("BUFEND");
                    }
                    _acquisitionRunning = false;
                    _monitorDataBuffer.SetEnd();
                }
            }
        }
        #endregion

        /// <summary>
        /// ローカル機器状態確認テーブルの作成処理
        /// </summary>
        /// <returns></returns>
        private int CheckLCCnf()
        {
            //ポンプ
            if (_componentConfig.Pump(0).CH <= 0)
            {
                // CH is a 1-based channel number, and 0 or less means the unit is missing. The
                // check stops at the first failure, notifies it and returns -1.
                LERR_LC2030 err = new LERR_LC2030();
                err.ID = (byte)UNITID.PUMP;
                err.Port = (byte)0;
                NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, err);
                return -1;
            }
            // A present unit marks slot CH-1 as 0, which lets CheckLinkStatus watch it. For
            // example, pump CH 3 sets _localTable[2].
            _localTable[_componentConfig.Pump(0).CH - 1] = 0;

            //サンプラー
            if (_componentConfig.Sampler.CH <= 0)
            {
                // The sampler error carries only the unit ID. Port keeps its default value.
                LERR_LC2030 err = new LERR_LC2030();
                err.ID = (byte)UNITID.SIL;
                NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, err);
                return -1;
            }
            _localTable[_componentConfig.Sampler.CH - 1] = 0;

            //カラムオーブン
            if (_componentConfig.Oven(0).CH <= 0)
            {
                LERR_LC2030 err = new LERR_LC2030();
                err.ID = (byte)UNITID.CTO;
                err.Port = (byte)0;
                NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, err);
                return -1;
            }
            _localTable[_componentConfig.Oven(0).CH - 1] = 0;

            //検出器１
            if (_componentConfig.Detector(0).UseFlag)
            {
                // A detector that is in use must have a channel. It is reported with Port 0 for
                // the first detector and Port 1 for the second.
                if (_componentConfig.Detector(0).CH <= 0)
                {
                    LERR_LC2030 err = new LERR_LC2030();
                    err.ID = (byte)UNITID.DET;
                    err.Port = (byte)0;
                    NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, err);
                    return -1;
                }
                _localTable[_componentConfig.Detector(0).CH - 1] = 0;
            }
            else
            {
                // A detector that is not in use must have no channel. Here Port carries the
                // channel number rather than the detector index, and no unit ID is set.
                if (_componentConfig.Detector(0).CH > 0)
                {
                    LERR_LC2030 err = new LERR_LC2030();
                    err.Port = (byte)_componentConfig.Detector(0).CH;
                    NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDUNIT, err);
                    return -1;
                }
            }

            //検出器２
            if (_componentConfig.Detector(1).UseFlag)
            {
                if (_componentConfig.Detector(1).CH <= 0)
                {
                    LERR_LC2030 err = new LERR_LC2030();
                    err.ID = (byte)UNITID.DET;
                    err.Port = (byte)1;
                    NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, err);
                    return -1;
                }
                _localTable[_componentConfig.Detector(1).CH - 1] = 0;
            }
            else
            {
                if (_componentConfig.Detector(1).CH > 0)
                {
                    LERR_LC2030 err = new LERR_LC2030();
                    err.Port = (byte)_componentConfig.Detector(1).CH;
                    NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDUNIT, err);
                    return -1;
                }
            }
            // Returns 0 only when every check passes. On an early return, slots marked by units
            // checked earlier stay set in _localTable.
            return 0;
        }

        /// <summary>
        /// コントローラにセキュリティー拡張が登録されているときの設定処理
        /// </summary>
        /// <returns></returns>
        private int SetupSecurityExtension()
        {
            // Reads "lfc2." and sends GETEVNT only when its LogEvent value is 1. Any other value
            // returns 0 with nothing sent, and the first nonzero error code is returned.
            int iErr = 0;

            byte[] bData = null;
            int iLogEvt = 0;

            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lfc2.", 'R');
                if (iErr == 0)
                {
                    iErr = _cbmFile.Read(out bData);
                    _cbmFile.Close();
                }
            }

            if (iErr == 0)
            {
                LFC2 lfc2 = LFC2.FromByteArray(bData);
                iLogEvt = lfc2.LogEvent;
            }

            if (iErr == 0 && iLogEvt == 1)
            {
                lock (_cbmDevice)
                {
                    iErr = _cbmCommand.Set("GETEVNT", 1);    // 「キー操作ログ取込み有効」を設定
                }
            }
            return iErr;
        }

        /// <summary>
        /// 装置パラメータの取得処理
        /// </summary>
        /// <returns></returns>
        private int UploadEnvPar()
        {
            // Reads "lenv." straight into _lenv's buffer, which CreateLENVFile later clones as the
            // base for writes.
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lenv.", 'R');
                if (iErr == 0)
                {
                    iErr = _cbmFile.Read(_lenv.Buffer, _lenv.Buffer.Length);
                    _cbmFile.Close();
                }
            }
            if (iErr == 0)
            {
                // A field value of 1 becomes true and any other value becomes false. The update
                // flag is cleared only when the read succeeded.
                _useSIL = (_lenv.Ainj == 1);         // ユーザー使用オートサンプラ
                _autoZero2 = (_lenv.AutozB == 1);    // オートゼロ[B/Ch2]
                _autoZero1 = (_lenv.AutozA == 1);    // オートゼロ[A/Ch1]
                _needsUpdateLENV = false;
            }
            return iErr;
        }

        /// <summary>
        /// 装置パラメータの設定処理
        /// </summary>
        /// <returns></returns>
        private int DownloadEnvPar()
        {
            // The file image is built only after the open succeeds. The open or write error is
            // returned, whichever occurs.
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lenv.", 'W');
                if (iErr == 0)
                {
                    var bData = CreateLENVFile();
                    iErr = _cbmFile.Write(bData, 0, bData.Length);
                    _cbmFile.Close();
                }
            }
            return iErr;
        }

        /// <summary>
        /// システムパラメータテーブルの取得処理
        /// </summary>
        /// <returns></returns>
        private int UploadLcPar()
        {
            // Update and the flag reset run only after both open and read succeed. When called
            // from CheckParameter, the nested lock on the same object re-enters without blocking.
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lpar.0", 'R');
                if (iErr == 0)
                {
                    iErr = _cbmFile.Read(_lpar.Buffer, _lpar.Buffer.Length);
                    _cbmFile.Close();
                    if (iErr == 0)
                    {
                        _lpar.Update(true);
                        _needsUpdateLPAR = false;
                    }
                }
            }
            return iErr;
        }

        /// <summary>
        /// シリアル送液テーブルの取得処理
        /// </summary>
        /// <returns></returns>
        private int UploadSilPar()
        {
            // _ltbl keeps the table exactly as read. _silPar becomes a working copy with its
            // injection and repeat tables removed.
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("ltbl.", 'R');
                if (iErr == 0)
                {
                    byte[] bData;
                    iErr = _cbmFile.Read(out bData);
                    _cbmFile.Close();
                    if (iErr == 0)
                    {
                        _ltbl = LTBL.FromByteArray(bData);
                        //注入テーブルとリプレートテーブルは削除する
                        ushort iSw = _silPar.Par2.OverLapSw;
                        uint iTm = _silPar.Par2.OverLapTm;
                        ushort iId = _silPar.Par2.OverLapID;
                        _silPar = _ltbl.Clone();
                        _silPar.ClearSilTbl();
                        _silPar.ClearRepTbl();
                        _silPar.Par2.OverLapSw = iSw;
                        _silPar.Par2.OverLapTm = iTm;
                        _silPar.Par2.OverLapID = iId;
                    }
                }
                _needsUpdateLTBL = false;
            }
            return iErr;
        }

        /// <summary>
        /// シリアル送液テーブルの設定処理
        /// </summary>
        /// <returns></returns>
        private int DownloadSilPar()
        {
            // The outer lock keeps the "lenv." write and the "ltbl." write together with no other
            // transfer between them. DownloadEnvPar's own lock re-enters.
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = DownloadEnvPar();
                if (iErr == 0)
                {
                    // The table write is skipped when writing "lenv." failed.
                    iErr = _cbmFile.Open("ltbl.", 'W');
                }
                if (iErr == 0)
                {
                    // Passing true writes parameters only: no injection row, and overlap fields
                    // set to 0.
                    var bData = CreateLTBLFile(true);
                    iErr = _cbmFile.Write(bData, 0, bData.Length);
                    _cbmFile.Close();
                }
                // Set regardless of the result, so the next CheckParameter call re-reads the table
                // from the controller.
                _needsUpdateLTBL = true;
            }
            return iErr;
        }

        /// <summary>
        /// 通常注入時のテーブル転送の確認処理
        /// </summary>
        /// <returns></returns>
        private int SetupInjection()
        {
            int iErr = 0;
            bool isSameInjection = false;

            // IDs wrap before reaching 65532. For example, 65531 increments to 65532 and resets to
            // 1. Injection IDs therefore stay within 1 to 65531 and never equal 65532 or the
            // no-overlap value 65535.
            _injectionID++;
            if (_injectionID >= 65532)
            {
                _injectionID = 1;
            }
            // When the downloaded overlap table (now _nextSilTbl) matches the new normal table in
            // ISMP and VOL, DownloadSilTbl is skipped below.
            if (_overlapTableDownloaded
                && _silTbl != null && _nextSilTbl != null
                && _silTbl.ISMP == _nextSilTbl.ISMP
                && _silTbl.VOL == _nextSilTbl.VOL)
            {
                // 通常注入テーブルの内容がオーバーラップ注入のものと等しい場合
                isSameInjection = true;
            }

            // The previous overlap state is reset before the next one is decided, whatever the
            // comparison found.
            _overlapTableDownloaded = false;
            _nextSilTbl = null;

            // This must come before DownloadSilTbl, because CreateLTBLFile reads _overlapID to
            // fill the overlap fields. The 65535 value leaves them at 0.
            if ((_enableOverlapInjection)
                && _silPar.Par2.OverLapSw == 1
                && _silPar.Par2.OverLapID == 65532
                && _ovlTbl != null)
            {
                _overlapID = _injectionID;
            }
            else
            {
                _overlapID = 65535;
            }
            if (!isSameInjection)
            {
                iErr = DownloadSilTbl();
            }

            // The table is used once. Without a new one, the next DownloadSilTbl writes the
            // default row (ISMP and FSMP 65535, INJ 1).
            if (_silTbl != null)
            {
                _silTbl = null;
            }
            return iErr;
        }

        /// <summary>
        /// プレビュー用各種テーブル転送の確認処理
        /// </summary>
        /// <returns></returns>
        private int SetupPreviewRun()
        {
            // Writes "ltbl." from _silPar with its tables cleared, overlap fields at 0 and one
            // default injection row. This ignores _silTbl and _overlapID, unlike DownloadSilTbl.
            int iErr = 0;

            LTBL ltbl = _silPar.Clone();
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();

            ltbl.Par2.OverLapSw = 0;
            ltbl.Par2.OverLapTm = 0;
            ltbl.Par2.OverLapID = 0;

            //通常注入
            SilTbl sil = new SilTbl();
            sil.ISMP = 65535;
            sil.FSMP = 65535;
            sil.INJ = 1;
            ltbl.AddSilTbl(sil);

            // The table is serialized before the lock is taken, so only the file transfer holds
            // it.
            byte[] bTmp = ltbl.ToByteArray();

            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("ltbl.", 'W');
                if (iErr == 0)
                {
                    iErr = _cbmFile.Write(bTmp, 0, bTmp.Length);
                    _cbmFile.Close();
                }
                // Set even when the write fails, so CheckParameter re-reads the table the
                // controller holds.
                _needsUpdateLTBL = true;
            }
            return iErr;
        }

        /// <summary>
        /// 通常注入シーケンスのテーブル転送処理
        /// </summary>
        /// <returns></returns>
        private int DownloadSilTbl()
        {
            // Writes the full "ltbl." with the current or default injection row, plus overlap
            // fields when _overlapID is not 65535. The re-read flag is set regardless of the
            // result.
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("ltbl.", 'W');
                if (iErr == 0)
                {
                    var bData = CreateLTBLFile();
                    iErr = _cbmFile.Write(bData, 0, bData.Length);
                    _cbmFile.Close();
                }
                _needsUpdateLTBL = true;
            }
            return iErr;
        }

        /// <summary>
        /// オーバーラップ注入シーケンスのテーブル転送処理
        /// </summary>
        /// <returns></returns>
        private int DownloadOvlTbl()
        {
            // Writes "ltlo." but does not set _needsUpdateLTBL. Its caller, CheckInjection,
            // records success in _overlapTableDownloaded.
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("ltlo.", 'W');
                if (iErr == 0)
                {
                    var bData = CreateLTLOFile();
                    iErr = _cbmFile.Write(bData, 0, bData.Length);
                    _cbmFile.Close();
                }
            }
            return iErr;
        }

        /// <summary>
        /// イベントテーブルの転送処理
        /// </summary>
        /// <returns></returns>
        private int DownloadPreProg(bool preview = false)
        {
            int iErr = 0;

            string sName;
            lock (_cbmDevice)
            {
                // All slots on the controller are cleared first. If that fails, no slot is written
                // and the error is returned.
                iErr = _cbmCommand.Exec("CLPPALL");
            }
            if (iErr != 0)
            {
                return iErr;
            }
            // Null slots are skipped, and each written file is stamped with its slot index before
            // it is serialized.
            for (int i = 0; i < 20; i++)
            {
                sName = string.Format("lprp.{0}", i);
                if (_lprp[i] != null)
                {
                    _lprp[i].FileNo = (byte)i;
                    var bData = _lprp[i].ToByteArray();
                    lock (_cbmDevice)
                    {
                        iErr = _cbmFile.Open(sName, 'W');
                        if (iErr == 0)
                        {
                            iErr = _cbmFile.Write(bData, 0, bData.Length);
                            _cbmFile.Close();
                        }
                    }
                }
            }
            // Holds the result of the last slot written, and the 0 from CLPPALL when every slot is
            // null.
            return iErr;
        }

        /// <summary>
        /// オーバーラップ注入のキャンセル用処理
        /// </summary>
        /// <returns></returns>
        private int CancelOverlap()
        {
            // CLRLTLO is sent whenever the device is open, and its result is not checked.
            if (_cbmDevice.Opened)
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec("CLRLTLO");
                }
                // The running sequence is stopped only if the overlap table may already be in use:
                // either the controller reports this overlap ID, or the controller holds no ID and
                // bit 0x00080000 of STATUS2 shows the internal timer starting.
                if (_overlapTableDownloaded)
                {
                    ushort ovlId = _lmon.OVERLAPID;
                    uint iStatus = _lmon.STATUS2;
                    if (ovlId == _overlapID
                        || (ovlId == 65535
                            && (iStatus & 0x00080000) == 0x00080000))
                    {
                        // オーバーラップIDが一致した場合またはオーバーラップテーブルの
                        // ダウンロード成功により内部注入タイマ開始処理中の場合
                        lock (_cbmDevice)
                        {    // オーバーラップ中のテーブルを変更するために停止する
                            _cbmCommand.Exec("STOP");
                        }
                        _lmon.WaitCount = 2;    // 2回モニタのステータス確認を無視する(4s)
                    }
                }
            }
            // Local overlap state is cleared even when the device is closed, and the method always
            // returns 0.
            ClearOverlapInjection();
            return 0;
        }

        /// <summary>
        /// オーバーラップ注入フラグのクリア処理
        /// </summary>
        private void ClearOverlapInjection()
        {
            // Setting 65535 makes CheckInjection return early and makes CreateLTBLFile leave the
            // overlap fields at 0.
            _overlapID = 65535;
            _overlapTableDownloaded = false;
            _nextSilTbl = null;
        }

        /// <summary>
        /// グラジエントプログラムの転送処理
        /// </summary>
        /// <returns></returns>
        private int DownloadProgram(bool preview = false)
        {
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lprg.0", 'W');
                if (iErr == 0)
                {
                    byte[] bTmp;
                    // A preview writes a one-step program that only stops at GetStopTime(true).
                    // Otherwise the merged method program is written. Both go to "lprg.0".
                    if (preview)
                    {
                        LPRG lprg = new LPRG();
                        lprg.AddStep(new LprgStep((uint)GetStopTime(true), LPRG.StopCode, 0.0f));
                        bTmp = lprg.ToByteArray();
                    }
                    else
                    {
                        bTmp = CreateLPRGFile();
                    }
                    iErr = _cbmFile.Write(bTmp, 0, bTmp.Length);
                    _cbmFile.Close();
                }
            }
            return iErr;
        }

        /// <summary>
        /// リークチェック設定の転送処理
        /// </summary>
        /// <returns></returns>
        private int DownloadChkPar()
        {
            int iErr = 0;
            lock (_cbmDevice)
            {
                // Works as read-modify-write. The controller's current "lchk." is read so that Set
                // applies _lchk on top of it before the write-back. If the read fails, nothing is
                // written.
                LCHK lchk = new LCHK();
                iErr = _cbmFile.Open("lchk.", 'R');
                if (iErr == 0)
                {
                    iErr = _cbmFile.Read(lchk.Buffer, lchk.Buffer.Length);
                    _cbmFile.Close();
                }
                if (iErr == 0)
                {
                    iErr = _cbmFile.Open("lchk.", 'W');
                    if (iErr == 0)
                    {
                        lchk.Set(_lchk);
                        iErr = _cbmFile.Write(lchk.Buffer, 0, lchk.Buffer.Length);
                        _cbmFile.Close();
                    }
                }
            }
            return iErr;
        }

        /// <summary>
        /// ラック情報の取込み
        /// </summary>
        /// <returns></returns>
        private int UploadRckInf()
        {
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lrck.", 'R');
                if (iErr == 0)
                {
                    byte[] bData;
                    iErr = _cbmFile.Read(out bData);
                    _cbmFile.Close();
                    if (iErr == 0)
                    {
                        // _lrck is replaced only after a successful read. Otherwise the previous
                        // value is kept.
                        _lrck = LRCK.FromByteArray(bData);
                    }
                }
            }
            return iErr;
        }

        /// <summary>
        /// 移動相情報の取込み
        /// </summary>
        /// <returns></returns>
        private int UploadEluCnf()
        {
            int iErr = 0;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lel2.", 'R');
                if (iErr == 0)
                {
                    byte[] bData;
                    iErr = _cbmFile.Read(out bData);
                    _cbmFile.Close();
                    if (iErr == 0)
                    {
                        // _lelu is replaced only after a successful read. DownloadEluCnf uses it
                        // as the base for alarm and name fields.
                        _lelu = LEL2.FromByteArray(bData);
                    }
                }
            }
            return iErr;
        }

        /// <summary>
        /// 移動相情報の送信処理
        /// </summary>
        /// <returns></returns>
        private int DownloadEluCnf()
        {
            int iErr = 0;
            // Does nothing unless a configuration is pending in _eluCnf.
            if (_eluCnf != null)
            {
                LEL2 lel = new LEL2();

                // サンプル情報ツールから設定送信する場合
                if (_lelu != null)
                {
                    // The alarm and name values start from the last uploaded _lelu. Set then
                    // applies _eluCnf on top of them.
                    lel.AlarmA1 = _lelu.AlarmA1;
                    lel.AlarmR0 = _lelu.AlarmR0;
                    lel.NameA1 = _lelu.NameA1;
                    lel.NameA2 = _lelu.NameA2;
                    lel.NameB1 = _lelu.NameB1;
                    lel.NameB2 = _lelu.NameB2;
                    lel.NameC1 = _lelu.NameC1;
                    lel.NameC2 = _lelu.NameC2;
                    lel.NameD1 = _lelu.NameD1;
                    lel.NameD2 = _lelu.NameD2;
                    lel.NameR0 = _lelu.NameR0;
                }

                lel.Set(_eluCnf);

                lock (_cbmDevice)
                {
                    iErr = _cbmFile.Open("lel2.", 'W');
                    if (iErr == 0)
                    {
                        var bData = lel.ToByteArray();
                        int iLen;
                        iErr = _cbmFile.Write(bData, 0, bData.Length, out iLen);
                        _cbmFile.Close();
                    }
                }

                if (iErr == 0)
                {
                    // After a successful write the file is read back to refresh _lelu, and the
                    // result of that read is not returned.
                    UploadEluCnf();
                }
                // The pending configuration is dropped whatever the result, so a failed write is
                // not retried.
                _eluCnf = null;
            }
            return iErr;

        }

        /// <summary>
        /// エラー情報の取込み処理
        /// </summary>
        /// <returns></returns>
        private LERR_LC2030 GetError()
        {
            int iErr = 0;
            LERR_LC2030 lerr = new LERR_LC2030();
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("lerr.", 'R');
                if (iErr == 0)
                {
                    iErr = _cbmFile.Read(lerr.Buffer, lerr.Buffer.Length);
                    _cbmFile.Close();
                }
            }
            // Returns null both when the read fails and when Code is 0. CheckStatus treats null as
            // no error to notify or store.
            if (iErr != 0)
            {
                return null;
            }

            // エラーコードが正常(0)の場合、エラーなし
            if (lerr.Code == 0)
            {
                return null;
            }
            else
            {
                return lerr;
            }
        }

        /// <summary>
        /// キー操作イベント情報の取込み処理
        /// </summary>
        /// <returns></returns>
        private LEVT GetKeyOperationEvent()
        {
            int iErr = 0;
            byte[] bData = null;
            lock (_cbmDevice)
            {
                iErr = _cbmFile.Open("levt.", 'R');
                if (iErr == 0)
                {
                    iErr = _cbmFile.Read(out bData);
                    _cbmFile.Close();
                }
            }
            if (iErr != 0)
            {
                return null;
            }

            // Returns null on a failed read. Otherwise the whole file content is parsed.
            return LEVT.FromByteArray(bData);
        }

        /// <summary>
        /// 装置パラメータファイルを作成する
        /// </summary>
        /// <returns></returns>
        private byte[] CreateLENVFile()
        {
            // Starts from a clone of the last uploaded _lenv, so fields not set below keep the
            // values read from the controller.
            var lenv = _lenv.Clone() as LENV_LC2030;
            if (_envPar != null)
            {
                lenv.Relay1 = _envPar.Relay1;
                lenv.Relay2 = _envPar.Relay2;
                lenv.Relay3 = _envPar.Relay3;
                lenv.Relay4 = _envPar.Relay4;
                lenv.Sprot = _envPar.Sprot;
                lenv.ExtS = _envPar.ExtS;
                lenv.PdErr = _envPar.PdErr;
                lenv.InjIn = _envPar.InjIn;
                lenv.FastLC = _envPar.FastLC;
                lenv.SpMxfl = _envPar.SpMxfl;
                // SpMxml is copied only when SpMxfl is 3. Otherwise the cloned value stays.
                if (lenv.SpMxfl == 3)
                {
                    lenv.SpMxml = _envPar.SpMxml;
                }
            }

            lenv.Press = GetPress();
            // InjIn is set again here from _syncInj, so the value written is always this one
            // rather than the one from _envPar.
            lenv.InjIn = (byte)(_syncInj ? 1 : 0);
            lenv.Ainj = (byte)(_useSIL ? 1 : 0);
            lenv.AutozA = (byte)(_autoZero1 ? 1 : 0);
            lenv.AutozB = (byte)(_autoZero2 ? 1 : 0);
            lenv.AdUse = GetADuse();
            lenv.AdUse2 = GetADuse2();
            lenv.DelayVol = _delayVol;
            lenv.UseSVial = _useSVial;
            lenv.SVialNdstk = _sVialNdstk;
            lenv.Silent = _silent;
            lenv.FastInj = _fastInj;
            // Sample rates are written only for channels in use. Others keep the cloned rate.
            for (int i = 0; i < 11; i++)
            {
                if (_bufUse[i])
                {
                    lenv.SetSmpRate(i, (ushort)_smpRate[i]);
                }
            }
            return lenv.ToByteArray();
        }

        /// <summary>
        /// シリアル送液テーブルファイルを作成する
        /// </summary>
        /// <param name="parameterOnly"></param>
        /// <returns></returns>
        private byte[] CreateLTBLFile(bool parameterOnly = false)
        {
            // The base is _silPar with its injection and repeat tables cleared and the overlap
            // fields zeroed. With parameterOnly, the method returns at this point.
            LTBL ltbl = _silPar.Clone();
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();

            ltbl.Par2.OverLapSw = 0;
            ltbl.Par2.OverLapTm = 0;
            ltbl.Par2.OverLapID = 0;

            if (!parameterOnly)
            {
                SilTbl sil = _silTbl;
                if (sil == null)
                {
                    sil = new SilTbl();
                    sil.ISMP = 65535;
                    sil.FSMP = 65535;
                    sil.INJ = 1;
                }

                ltbl.AddSilTbl(sil);

                // Example: _overlapID 17 copies the switch and time from _silPar and sets
                // OverLapID 17. With 65535 the fields stay 0.
                if (_overlapID != 65535)
                {
                    //オーバーラップ注入
                    ltbl.Par2.OverLapSw = _silPar.Par2.OverLapSw;
                    ltbl.Par2.OverLapTm = _silPar.Par2.OverLapTm;
                    ltbl.Par2.OverLapID = (ushort)_overlapID;
                }

            }
            return ltbl.ToByteArray();
        }

        /// <summary>
        /// オーバーラップ注入テーブルファイルを作成する
        /// </summary>
        /// <returns></returns>
        private byte[] CreateLTLOFile()
        {
            // Unlike CreateLTBLFile, this keeps the overlap switch and time from _silPar and sets
            // only the ID to the current _overlapID.
            LTBL ltbl = _silPar.Clone();
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();

            ltbl.Par2.OverLapID = (ushort)_overlapID;

            // Falls back to the default row (ISMP and FSMP 65535, INJ 1) when no overlap table is
            // set.
            SilTbl sil = _ovlTbl;
            if (sil == null)
            {
                sil = new SilTbl();
                sil.ISMP = 65535;
                sil.FSMP = 65535;
                sil.INJ = 1;
            }

            ltbl.AddSilTbl(sil);

            return ltbl.ToByteArray();
        }

        /// <summary>
        /// グラジエントプログラムファイルを作成する
        /// </summary>
        /// <returns></returns>
        private byte[] CreateLPRGFile()
        {
            LPRG lprgSrc = new LPRG();
            // Programs from every non-null entry of _prgList are merged into one program before
            // the stop step is added.
            foreach (var pair in _prgList)
            {
                if (pair.Program != null)
                {
                    lprgSrc.Merge(pair.Program);
                }
            }
            // メソッド停止時間が無効の場合
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // With the stop-time option off, the stop step is appended and the result is
                // returned without the over-stop check.
                LPRG lprgStop2 = new LPRG();
                lprgStop2.AddStep(new LprgStep((uint)_stopTime, LPRG.StopCode, 0.0f));
                lprgSrc.Merge(lprgStop2);
                return lprgSrc.ToByteArray();
            }
            // メソッド停止時間に応じた新LPRG生成
            LPRG lprgStop = new LPRG();
            lprgStop.AddStep(new LprgStep((uint)_stopTime, LPRG.StopCode, 0.0f));
            lprgSrc.Merge(lprgStop);

            // The file is still returned after this notification, so the program is written even
            // when it runs past the stop time.
            if (lprgSrc.IsOverStopTime())
            {
                // オーバーフローイベントのエラー通知
                NotifyCbmError(CbmError.ERRORCODE_PROGRAM_OVER_STOPTIME, null);
            }
            return lprgSrc.ToByteArray();
        }

        /// <summary>
        /// ThreadSafeAccessorを実装したメソッドから呼び出して、
        /// プレビュー実行開始終了停止時間を取得する。
        /// </summary>
        /// <param name="preview">プレビュー実行開始の場合、true</param>
        /// <returns>プレビュー停止時間、メソッド停止時間、取込み終了時刻の中の最大値</returns>
        private int GetStopTime(bool preview = false)
        {
            // プレビュー実行開始の場合
            if (preview)
            {
                // メソッド停止時間が無効の場合
                if (!OptionalSettings.Settings.MethodStopTimeEnabled)
                {
                    return _stopTime;
                }
                return PREVIEW_STOPTIME;
            }
            // メソッド実行開始の場合
            int iStopTime = _stopTime;
            // 取込み対象のサンプラの最大取込み終了時刻を取得
            int iAcqEndTime = GetAcqEndTime();
            // For a method run, the stop time is the larger of _stopTime and the latest
            // acquisition end. For example, _stopTime 500 and an acquisition end of 800 give 800.
            if (iAcqEndTime > iStopTime)
            {
                iStopTime = iAcqEndTime;
            }
            return iStopTime;
        }

        /// <summary>
        /// 取込み対象のサンプラの最大取込み終了時刻を取得する。
        /// </summary>
        /// <returns>取込み対象のサンプラの最大取込み終了時刻</returns>
        private int GetAcqEndTime()
        {
            // Starts at 3, so the result is never below 3. Only channels in use count, and the
            // monitor index is excluded.
            int iMaxAcqTime = 3;
            for (int i = 0; i < 11; i++)
            {
                if (i != (int)LBUF.INDEX_MONITOR && _bufUse[i])
                {
                    if (_acqEndTime[i] > iMaxAcqTime)
                    {
                        // Example: channels 0 and 2 in use with end times 250 and 400 give 400,
                        // unless the PDA end is later.
                        iMaxAcqTime = _acqEndTime[i];
                    }
                }
            }
            if (_pda != null)
            {// PDAを取込む場合、その取込み終了時刻も取得する
                // The PDA stop time is multiplied by 10 and passed to MSEC2CMIN to put it on the
                // same scale as the channel end times.
                int iAcqPdaEndTime = UnitConverter.MSEC2CMIN(_pda.StopTime * 10);
                if (iAcqPdaEndTime > iMaxAcqTime)
                {
                    iMaxAcqTime = iAcqPdaEndTime;
                }
            }
            return iMaxAcqTime;
        }

        /// <summary>
        /// 送液モードの変換関数 Calvetix.LCDriver.CommonData.EnumSolventDeliveryMode -> byte
        /// </summary>
        /// <returns></returns>
        private byte GetSlvMod()
        {
            byte bSlvMod = 0;

            // Maps ISO to 0, BGE to 1, TGE to 2, LPGE to 3 and BGEx2 to 4. Any other mode yields
            // 0.
            switch (_pumpMode)
            {
                case EnumSolventDeliveryMode.ISO:
                    bSlvMod = 0;
                    break;
                case EnumSolventDeliveryMode.BGE:
                    bSlvMod = 1;
                    break;
                case EnumSolventDeliveryMode.TGE:
                    bSlvMod = 2;
                    break;
                case EnumSolventDeliveryMode.LPGE:
                    bSlvMod = 3;
                    break;
                case EnumSolventDeliveryMode.BGEx2:
                    bSlvMod = 4;
                    break;
            }
            return bSlvMod;
        }

        /// <summary>
        /// 送液モードを再取得
        /// </summary>
        /// <returns></returns>
        private int UploadSlvMod()
        {
            int iErr = 0;
            lock (_cbmDevice)
            {
                int iResult = 0;
                iErr = _cbmCommand.Get("SLVMOD", out iResult);
                if (iErr == 0)
                {
                    // This is the inverse of GetSlvMod. A result outside 0 to 4, or a failed Get,
                    // leaves _pumpMode unchanged.
                    switch (iResult)
                    {
                        case 0:
                            _pumpMode = EnumSolventDeliveryMode.ISO;
                            break;
                        case 1:
                            _pumpMode = EnumSolventDeliveryMode.BGE;
                            break;
                        case 2:
                            _pumpMode = EnumSolventDeliveryMode.TGE;
                            break;
                        case 3:
                            _pumpMode = EnumSolventDeliveryMode.LPGE;
                            break;
                        case 4:
                            _pumpMode = EnumSolventDeliveryMode.BGEx2;
                            break;
                    }
                }
            }
            return iErr;
        }

        /// <summary>
        /// 送液モードの送信処理
        /// </summary>
        /// <returns></returns>
        private int DownloadSlvMod()
        {
            int iErr = 0;
            lock (_cbmDevice)
            {
                // Writes the same "lpar.0" file that UploadLcPar reads, built from the mode code
                // alone, and does not set _needsUpdateLPAR.
                iErr = _cbmFile.Open("lpar.0", 'W');

                // パラメータセットを作成し、送信する
                if (iErr == 0)
                {
                    byte[] data = LPAR.CreateFile((int)GetSlvMod(), null);
                    int iLen;
                    iErr = _cbmFile.Write(data, 0, data.Length, out iLen);
                    _cbmFile.Close();
                }
            }
            return iErr;
        }

        #endregion
    }
}
