/*
 * Moves data between this connection and the unit through a file interface (_cbmFile Open, Read or
 * Write, then Close) and sends text commands through _cbmCommand, holding the _cbmDevice lock for
 * each exchange; device calls return 0 on success and the methods pass that status on.
 * AcquireBufferData pulls the measurement buffers into _dataBuffer and _stLogBuffer and ends the
 * run once no buffer is still running. Upload methods fill fields such as _lenv, _lpar, _silPar
 * and _lrck and clear their _needsUpdate flags. Download methods write files built by the Create
 * helpers from those fields. SetupInjection, DownloadSilTbl and CreateLTBLFile share _silTbl and
 * _overlapID, so _overlapID must be set before the table is built.
 */
using System;

using Calvetix.LCDriver.CbmNet;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    /// <summary>
    ///     各CBM用接続クラス
    /// </summary>
    public partial class CbmConnection : ICbmConnection_CBM20A
    {
        /// <summary>
        ///     最終ASCデータに達しているか監視
        /// </summary>
        private void AcquireBufferData()
        {
            #region 測定停止中は容量をチェックだけする
            // While acquisition is stopped, each of the 11 buffer slots that reports a count above
            // 0 is opened and read into a local array under the device lock. The transfer below
            // still runs on every call.
            if (!_acquisitionRunning)
            {
                for (int ix = 0; ix < 11; ix++)
                {
                    if (_lmon.GetBuffNum(ix) > 0)
                    {
                        byte[] buffData = null;
                        // Each Open, Read and Close sequence runs under the _cbmDevice lock so
                        // that it is not interleaved with other device calls that take the same
                        // lock.
                        lock (_cbmDevice)
                        {
                            int ret = _cbmFile.Open(_lbufName[ix], 'R');
                            if (ret == 0)
                            {
                                ret = _cbmFile.Read(out buffData);
                                _cbmFile.Close();
                            }
                        }
                    }
                }
            }
            #endregion

            // The whole transfer holds _acqData, so _dataBuffer, _stLogBuffer and _bufRunning
            // change as one step. BufferDataReceived handlers also run while this lock is held.
            lock (_acqData)
            {
                // Counts the slots that are still running and have not reached end of data. A
                // count of 0 after both loops ends the run.
                int readyChCount = 0;
                #region ステータスバッファ以外を一括取得
                for (int ix = 0; ix < 11; ix++)
                {
                    // Slot 6 is the status buffer. It is read after all the others, into _lbufSt
                    // and _stLogBuffer instead of _lbuf and _dataBuffer.
                    if (ix == 6) continue;  // statusはここでは取らない
                    if (_lmon.GetBuffNum(ix) > 0)
                    {
                        int ret;
                        int size = 0;
                        lock (_cbmDevice)
                        {
                            ret = _cbmFile.Open(_lbufName[ix], 'R');
                            if (ret == 0)
                            {
                                // Reads into the preallocated _lbuf[ix].Buffer, up to its length.
                                // size receives the byte count and stays 0 when the open fails.
                                ret = _cbmFile.Read(_lbuf[ix].Buffer, _lbuf[ix].Buffer.Length, out size);
                                _cbmFile.Close();
                            }
                        }
                        // Data is passed on only when the read succeeded, the slot is still marked
                        // running and at least one byte arrived. Bytes read from a slot that is no
                        // longer running are not passed on.
                        if (ret == 0 && _bufRunning[ix] && size > 0)
                        {
                            // Update(size) records how many bytes of the array are valid before
                            // SetData takes the data.
                            _lbuf[ix].Update(size);
                            // When SetData returns true, the monitor buffer is told to start.
                            if (this._dataBuffer[ix].SetData(_lbuf[ix]))
                            {
                                _monitorDataBuffer.SetStart();
                            }
                            if (BufferDataReceived != null)
                            {
                                // The event argument is the slot index (0 to 10), so handlers know
                                // which buffer changed.
                                BufferDataReceived(ix);
                            }
                        }
                    }
                    // The end check runs even when nothing was read this call, so a slot whose
                    // buffer has already reached EndOfData is switched off here. Example: with
                    // slots 0 and 1 running and slot 1 now at end of data, slot 1's flag is
                    // cleared and readyChCount gets 1 from slot 0.
                    if (_bufRunning[ix])
                    {
                        if (_dataBuffer[ix].EndOfData)
                        {
                            _bufRunning[ix] = false;
                        }
                        else
                        {
                            readyChCount++;
                        }
                    }
                }
                #endregion
                #region ステータスバッファを一括取得
                // Same open, read and hand-off as the loop above, but using the status buffer's
                // own pair, _lbufSt and _stLogBuffer, and event index 6.
                if (_lmon.GetBuffNum(6) > 0)
                {
                    int ret;
                    int size = 0;
                    lock (_cbmDevice)
                    {
                        ret = _cbmFile.Open(_lbufName[6], 'R');
                        if (ret == 0)
                        {
                            ret = _cbmFile.Read(_lbufSt.Buffer, _lbufSt.Buffer.Length, out size);
                            _cbmFile.Close();
                        }
                    }
                    if (ret == 0 && _bufRunning[6] && size > 0)
                    {
                        _lbufSt.Update(size);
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
                #endregion
                // The status slot counts toward readyChCount like the others, so it must also
                // reach end of data before the run can finish.
                if (_bufRunning[6])
                {
                    if (_stLogBuffer.EndOfData)
                    {
                        _bufRunning[6] = false;
                    }
                    else
                    {
                        readyChCount++;
                    }
                }

                // When no slot is still running, including when none was running at all, BUFEND is
                // sent, _acquisitionRunning is cleared and the monitor buffer is told to end. The
                // next call then takes the stopped path at the top.
                if (readyChCount == 0)
                {
                    lock (_cbmDevice)
                    {
                        _cbmCommand.Exec("BUFEND");
                    }
                    _acquisitionRunning = false;
                    _monitorDataBuffer.SetEnd();
                }
            } // lock End
        }
        #region メソッド
        /// <summary>
        ///     試験環境設定パラメータをチェック
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int CheckLCCnf()
        {
            // Checks units in this order: pumps 0 to 3, the sampler, ovens 0 to 3, detectors 0 and
            // 1, Subcon 0 and 1, then the PDA. It returns -1 at the first mismatch, so later units
            // are not checked or marked in _localTable.
            for (int ix = 0; ix < 4; ix++)
            {
                if (_componentConfig.Pump(ix).UseFlag)
                {
                    // A used unit needs a channel above 0. Otherwise error 5 is reported with an
                    // ID for the unit kind and the unit index in Port.
                    if (_componentConfig.Pump(ix).CH <= 0)
                    {
                        LERR lerr = new LERR();
                        lerr.ID = 0x10;
                        lerr.Port = (byte)ix;
                        NotifyCbmError(5, lerr); // 警告
                        return -1;
                    }
                    // CH is 1-based here, so CH 3 clears _localTable[2]. The check above keeps the
                    // index from going below 0.
                    _localTable[_componentConfig.Pump(ix).CH - 1] = 0;
                }
                else
                {
                    // An unused unit must have no channel. Otherwise error 4 is reported with that
                    // channel number in Port.
                    if (_componentConfig.Pump(ix).CH > 0)
                    {
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Pump(ix).CH;
                        NotifyCbmError(4, lerr); // 警告
                        return -1;
                    }
                }
            }
            // The sampler is a single unit, so its error 5 carries an ID but no Port.
            if (_componentConfig.Sampler.UseFlag)
            {
                if (_componentConfig.Sampler.CH <= 0)
                {
                    LERR lerr = new LERR();
                    lerr.ID = 0x90;
                    NotifyCbmError(5, lerr); // 警告
                    return -1;
                }
                _localTable[_componentConfig.Sampler.CH - 1] = 0;
            }
            else
            {
                if (_componentConfig.Sampler.CH > 0)
                {
                    LERR lerr = new LERR();
                    lerr.Port = (byte)_componentConfig.Sampler.CH;
                    NotifyCbmError(4, lerr); // 警告
                    return -1;
                }
            }
            for (int ix = 0; ix < 4; ix++)
            {
                // Ovens follow the same pattern as the pumps, with ID 0xB0 on the missing-channel
                // error.
                if (_componentConfig.Oven(ix).UseFlag)
                {
                    if (_componentConfig.Oven(ix).CH <= 0)
                    {
                        LERR lerr = new LERR();
                        lerr.ID = 0xB0;
                        lerr.Port = (byte)ix;
                        NotifyCbmError(5, lerr); // 警告
                        return -1;
                    }
                    _localTable[_componentConfig.Oven(ix).CH - 1] = 0;
                }
                else
                {
                    if (_componentConfig.Oven(ix).CH > 0)
                    {
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Oven(ix).CH;
                        NotifyCbmError(4, lerr); // 警告
                        return -1;
                    }
                }
            }
            for (int ix = 0; ix < 2; ix++)
            {
                // Detectors follow the same pattern for two units, with ID 0x20.
                if (_componentConfig.Detector(ix).UseFlag)
                {
                    if (_componentConfig.Detector(ix).CH <= 0)
                    {
                        LERR lerr = new LERR();
                        lerr.ID = 0x20;
                        lerr.Port = (byte)ix;
                        NotifyCbmError(5, lerr); // 警告
                        return -1;
                    }
                    _localTable[_componentConfig.Detector(ix).CH - 1] = 0;
                }
                else
                {
                    if (_componentConfig.Detector(ix).CH > 0)
                    {
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Detector(ix).CH;
                        NotifyCbmError(4, lerr); // 警告
                        return -1;
                    }
                }
            }
            for (int ix = 0; ix < 2; ix++)
            {
                // Subcon units follow the same pattern for two units, with ID 0xC0.
                if (_componentConfig.Subcon(ix).UseFlag)
                {
                    if (_componentConfig.Subcon(ix).CH <= 0)
                    {
                        LERR lerr = new LERR();
                        lerr.ID = 0xC0;
                        lerr.Port = (byte)ix;
                        NotifyCbmError(5, lerr); // 警告
                        return -1;
                    }
                    _localTable[_componentConfig.Subcon(ix).CH - 1] = 0;
                }
                else
                {
                    if (_componentConfig.Subcon(ix).CH > 0)
                    {
                        LERR lerr = new LERR();
                        lerr.Port = (byte)_componentConfig.Subcon(ix).CH;
                        NotifyCbmError(4, lerr); // 警告
                        return -1;
                    }
                }
            }
            // The PDA uses error numbers 10 and 9 instead of 5 and 4. A valid PDA channel does not
            // mark _localTable.
            if (_componentConfig.PDA.UseFlag)
            {
                if (_componentConfig.PDA.CH <= 0)
                {
                    LERR lerr = new LERR();
                    lerr.ID = 0x40;
                    NotifyCbmError(10, lerr); // 警告
                    return -1;
                }
            }
            else
            {
                if (_componentConfig.PDA.CH > 0)
                {
                    LERR lerr = new LERR();
                    lerr.Port = (byte)_componentConfig.PDA.CH;
                    NotifyCbmError(9, lerr); // 警告
                    return -1;
                }
            }

            // 0 means every checked unit's use flag agrees with its channel.
            return 0;
        }
        /// <summary>
        ///     セキュリティコードを設定する
        /// </summary>
        /// <returns>0 : 成功時</returns>
        private int SetupSecurityExtension()
        {
            // ファームウェア情報の取得
            int ret = 0;
            // data stays null if the open or read fails, and it is parsed only when ret is 0.
            byte[] data = null;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lfct.", 'R');
                if (ret == 0)
                {
                    ret = _cbmFile.Read(out data);
                    _cbmFile.Close();
                }
            }
            if (ret == 0)
            {                   // セキュリティコード有効のIXD
                LFCT lfct = LFCT.FromByteArray(data);
                // GETEVNT is set to 1 only when bit 0x80 of Parameter7 is set. Otherwise the
                // method returns 0 without sending a command. A failed file read returns its
                // nonzero status.
                if ((lfct.Parameter7 & 0x80) != 0)
                {
                    lock (_cbmDevice)
                    {
                        ret = _cbmCommand.Set("GETEVNT", 1);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        ///     システム環境設定パラメータをCBMからアップロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int UploadEnvPar()
        {
            // Reads the environment file into _lenv.Buffer in place, so _lenv keeps the same
            // object and only its bytes change.
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lenv.", 'R');
                if (ret == 0)
                {
                    ret = _cbmFile.Read(_lenv.Buffer, _lenv.Buffer.Length);
                    _cbmFile.Close();
                }
            }
            if (ret == 0)
            {
                // The four flags and _needsUpdateLENV change only on success. On failure they keep
                // their earlier values.
                _useSIL = (_lenv.Ainj == 1);
                _useFRC = (_lenv.Frac == 1);
                _autoZero1 = (_lenv.AutozA == 1);
                _autoZero2 = (_lenv.AutozB == 1);
                _needsUpdateLENV = false;
            }
            return (ret);
        }

        /// <summary>
        ///     システム環境設定パラメータをCBMへダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadEnvPar()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // The content comes from CreateLENVFile, which starts from the current _lenv and
                // overlays _envPar and the local flags.
                ret = _cbmFile.Open("lenv.", 'W');
                if (ret == 0)
                {
                    byte[] buf = CreateLENVFile();
                    ret = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
            }
            return (ret);
        }
        /// <summary>
        ///     分析環境設定パラメータをCBMからアップロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int UploadLcPar()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lpar.0", 'R');
                if (ret == 0)
                {
                    // _lpar.Update(true) runs, and _needsUpdateLPAR is cleared, only when both the
                    // open and the read succeed.
                    ret = _cbmFile.Read(_lpar.Buffer, _lpar.Buffer.Length);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        _lpar.Update(true);
                        _needsUpdateLPAR = false;
                    }
                }
            }
            return (ret);
        }
        /// <summary>
        ///     CO/Tの使用欄読込み
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int UploadCtoSel()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                int cto_sel = 0;
                ret = _cbmCommand.Get("CTO.SEL", out cto_sel);
                // On failure of the Get, _ctoSel keeps its earlier values.
                if (ret == 0)
                {
                    // Decodes the low four bits of CTO.SEL into _ctoSel, highest bit first: div 8
                    // sets _ctoSel[3], 4 sets [2], 2 sets [1] and 1 sets [0]. Example: 5 gives
                    // [3]=false, [2]=true (remainder 1), [1]=false, [0]=true.
                    int ix = 4;
                    int div = 8;
                    while (ix > 0)
                    {
                        if (cto_sel >= div)
                        {
                            _ctoSel[ix - 1] = true;
                            cto_sel -= div;
                        }
                        else
                        {
                            _ctoSel[ix - 1] = false;
                        }
                        ix--;
                        div = div / 2;
                    }
                }
            }
            return (ret);
        }
        /// <summary>
        ///     SIL条件読込み
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int UploadSilPar()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("ltbl.", 'R');
                if (ret == 0)
                {
                    byte[] data;
                    ret = _cbmFile.Read(out data);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        // _ltbl keeps the table as read from the unit. _silPar is replaced by a
                        // clone of it with the SIL and repeat rows cleared.
                        _ltbl = LTBL.FromByteArray(data);

                        // The overlap switch, time and ID are saved from the current _silPar
                        // before it is replaced and written back afterwards. An upload therefore
                        // keeps the locally held overlap settings.
                        ushort ovlSW = _silPar.Par2.OverLapSw;
                        uint ovlTm = _silPar.Par2.OverLapTm;
                        ushort ovlId = _silPar.Par2.OverLapID;

                        _silPar = _ltbl.Clone();
                        _silPar.ClearSilTbl();
                        _silPar.ClearRepTbl();

                        _silPar.Par2.OverLapSw = ovlSW;
                        _silPar.Par2.OverLapTm = ovlTm;
                        _silPar.Par2.OverLapID = ovlId;
                    }
                }
                // _needsUpdateLTBL is cleared even when the open or read failed.
                _needsUpdateLTBL = false;
            }
            return (ret);
        }
        /// <summary>
        ///     SILの「単一」条件下へのダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadSilPar()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // DownloadEnvPar takes the same _cbmDevice lock. C# locks are reentrant on one
                // thread, so this nested call does not block. The table is written only if the
                // environment file was written first.
                ret = DownloadEnvPar();
                if( ret == 0 ) ret = _cbmFile.Open("ltbl.", 'W');
                if (ret == 0)
                {
                    // parameterOnly true writes _silPar's parameters with no SIL row and the
                    // overlap fields zeroed.
                    byte[] buf = CreateLTBLFile(true);
                    ret = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
                // Set to true whether or not the write succeeded.
                _needsUpdateLTBL = true; 
            }
            return (ret);
        }
        /// <summary>
        ///     SIL条件をセットアップ
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int SetupInjection()
        {
            int ret = 0;
            bool sameParameter = false;

            // _injectionID counts 1 to 65531 and resets to 1 on reaching 65532, so it never equals
            // 65532 or 65535, the values this file compares overlap IDs against. Example: 65531
            // increments to 65532 and is set to 1.
            _injectionID++;
            if (_injectionID >= 65532)
            {
                _injectionID = 1;
            }

            // The table download is skipped only when an overlap table was already sent and the
            // current and next SIL rows match in ISMP and VOL.
            if (_overlapTableDownloaded && _silTbl != null && _nextSilTbl != null)
            {
                if (_silTbl.ISMP == _nextSilTbl.ISMP && _silTbl.VOL == _nextSilTbl.VOL)
                {
                    sameParameter = true;
                }
            }

            // The previous injection's overlap state is cleared before the next decision, so each
            // call starts with no pending overlap row.
            _overlapTableDownloaded = false;
            _nextSilTbl = null;

            // Overlap is armed only when it is enabled, the parameter switch is 1, the parameter
            // OverLapID is 65532 and an overlap row exists. _overlapID then takes this injection's
            // ID; otherwise it is 65535.
            if (_enableOverlapInjection && _silPar.Par2.OverLapSw == 1 && _silPar.Par2.OverLapID == 65532 && _ovlTbl != null)
            {
                _overlapID = _injectionID;
            }
            else
            {
                _overlapID = 65535;
            }

            // _overlapID must already be set here, because CreateLTBLFile copies the overlap
            // fields only when it is not 65535.
            if (!sameParameter)
            {
                ret = DownloadSilTbl();
            }

            // _silTbl is cleared after each setup, so a later build without a new row writes the
            // placeholder with ISMP and FSMP 65535.
            if (_silTbl != null)
            {
                _silTbl = null;
            }
            return (ret);
        }
        /// <summary>
        ///     プレビュイションラン前のSILの「小数点最大値確認」行へのダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int SetupPreviewRun()
        {
            int ret = 0;
            // Built from _silPar.Clone() with the rows cleared and overlap fields zeroed, plus one
            // row with ISMP and FSMP 65535 and INJ 1. This is the same table CreateLTBLFile(false)
            // builds when _silTbl is null and _overlapID is 65535.
            LTBL ltbl = _silPar.Clone();
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();

            ltbl.Par2.OverLapSw = 0;
            ltbl.Par2.OverLapTm = 0;
            ltbl.Par2.OverLapID = 0;

            SilTbl silTbl = new SilTbl();
            silTbl.ISMP = 65535;
            silTbl.FSMP = 65535;
            silTbl.INJ = 1;

            ltbl.AddSilTbl(silTbl);

            byte[] buf = ltbl.ToByteArray();
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("ltbl.", 'W');
                if (ret == 0)
                {
                    ret = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
                // Set to true whether or not the write succeeded, as in the other ltbl. writers.
                _needsUpdateLTBL = true;
            }
            return (ret);
        }
        /// <summary>
        ///     SIL条件下へのダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadSilTbl()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // Writes the table from CreateLTBLFile(false): the pending _silTbl row or the
                // placeholder row, with overlap fields filled only when _overlapID is not 65535.
                ret = _cbmFile.Open("ltbl.", 'W');
                if (ret == 0)
                {
                    byte[] buf = CreateLTBLFile(false);
                    ret = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
                _needsUpdateLTBL = true; 
            }
            return (ret);
        }
        /// <summary>
        ///     Overlap条件下へのダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadOvlTbl()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // The overlap row goes to a separate file. Its table is built from _overlapID as
                // it stands when this runs.
                ret = _cbmFile.Open("ltlo.", 'W');
                if (ret == 0)
                {
                    byte[] buf = CreateLTLOFile();
                    ret = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
            }
            return (ret);
        }
        /// <summary>
        ///     Pre-programをダウンロード
        /// </summary>
        /// <param name="preview">プレビューランの場合はPreviewIDを付加する</param>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadPreProg(bool preview = false)
        {
            int ret = 0;
            string fileName;
            byte[] buf;

            lock (_cbmDevice)
            {
                // CLPPALL runs first, and its failure stops the method before any file is written.
                ret = _cbmCommand.Exec("CLPPALL");
            }
            if (ret != 0)
            {
                return (ret);
            }

            // Slots 0 to 19 map to files lprp.0 to lprp.19, and null slots are skipped. Each
            // written slot has its FileNo set to its index before being serialised. The return
            // value is the status of the last slot written, or the CLPPALL result if every slot is
            // null.
            for (int ix = 0; ix < 20; ix++)
            {
                fileName = String.Format("lprp.{0}", ix);
                if (_lprp[ix] != null)
                {
                    _lprp[ix].FileNo = (byte)ix;

                    buf = _lprp[ix].ToByteArray();
                    lock (_cbmDevice)
                    {
                        ret = _cbmFile.Open(fileName, 'W');
                        if (ret == 0)
                        {
                            ret = _cbmFile.Write(buf, 0, buf.Length);
                            _cbmFile.Close();
                        }
                    }
                }
            }
            return ret;
        }
        /// <summary>
        ///     オーバーラップ条件をキャンセル
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int CancelOverlap()
        {
            // CLRLTLO is sent on every call made while connected, before the STOP decision.
            if (_cbmDevice.Opened) // 切断中は動かない
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec("CLRLTLO");
                }

                // STOP is considered only when an overlap table had been downloaded.
                if (_overlapTableDownloaded)
                {
                    ushort overlapId = _lmon.OVERLAPID;
                    uint status2 = _lmon.STATUS2;

                    // STOP is sent when the unit reports our overlap ID, or when the unit holds no
                    // overlap ID yet (65535) and STATUS2 has bit 0x00080000 set.
                    if (overlapId == _overlapID || (overlapId == 65535 && (status2 & 0x00080000U) == 0x00080000))
                    {
                        lock (_cbmDevice)
                        {
                            _cbmCommand.Exec("STOP");
                        }
                        // After STOP, the monitor object's WaitCount is set to 2.
                        _lmon.WaitCount = 2;
                    }
                }
            }

            // Local overlap state is cleared even when disconnected, and the method always returns
            // 0.
            ClearOverlapInjection();

            return (0);
        }
        /// <summary>
        ///     Overlap-Inj状態をクリアする
        /// </summary>
        void ClearOverlapInjection()
        {
            // 65535 is the value that CreateLTBLFile and SetupInjection treat as no armed overlap.
            _overlapID = 65535;
            _overlapTableDownloaded = false;
            _nextSilTbl = null;
        }
        /// <summary>
        ///     測定プログラムを下へのダウンロード
        /// </summary>
        /// <param name="preview">プレビューランの場合はtrue</param>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadProgram(bool preview = false)
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lprg.0", 'W');
                if (ret == 0)
                {
                    byte[] buf;
                    // A preview run writes a program with a single stop step at GetStopTime(true).
                    // Otherwise the program is built from _prgList by CreateLPRGFile.
                    if (preview)
                    {
                        LPRG lprg = new LPRG();
                        lprg.AddStep(new LprgStep((uint)GetStopTime(true), LPRG.StopCode, 0));
                        buf = lprg.ToByteArray();
                    }
                    else
                    {
                        buf = CreateLPRGFile();
                    }
                    ret = _cbmFile.Write(buf, 0, buf.Length);
                    _cbmFile.Close();
                }
            }
            return(ret);
        }
        /// <summary>
        ///     シリアル通信による自動機器チェック用パラメータファイルをCBMへダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadChkPar()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                LCHK lchk = new LCHK();
                // Read-modify-write: the current lchk. file is read from the unit, _lchk is
                // applied over it with Set, and the result is written back. Nothing is written if
                // the read fails.
                ret = _cbmFile.Open("lchk.", 'R');
                if (ret == 0)
                {
                    ret = _cbmFile.Read(lchk.Buffer, lchk.Buffer.Length);
                    _cbmFile.Close();
                }
                if (ret == 0)
                {
                    ret = _cbmFile.Open("lchk.", 'W');
                    if (ret == 0)
                    {
                        lchk.Set(_lchk);
                        ret = _cbmFile.Write(lchk.Buffer, 0, lchk.Buffer.Length);
                        _cbmFile.Close();
                    }
                }
            }
            return (ret);
        }


        /// <summary>
        ///     ラック情報ファイルをCBMからアップロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int UploadRckInf()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lrck.", 'R');
                if (ret == 0)
                {
                    byte[] data;
                    ret = _cbmFile.Read(out data);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        // _lrck is replaced only when both the open and the read succeed;
                        // otherwise it keeps its earlier value.
                        _lrck = LRCK.FromByteArray(data);
                    }
                }
            }
            return (ret);
        }
        /// <summary>
        ///     溶離液更新カウント履歴ファイルをCBMからアップロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int UploadEluCnf()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lelu.", 'R');
                if (ret == 0)
                {
                    byte[] data;
                    ret = _cbmFile.Read(out data);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        // _lelu is replaced only after a successful read.
                        _lelu = LELU.FromByteArray(data);
                    }
                }
            }
            return (ret);
        }
        /// <summary>
        ///     溶離液更新カウント履歴ファイルをCBMへダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int DownloadEluCnf()
        {
            // Returns 0 without any device access.
            return (0);
        }

        /// <summary>
        ///     エラー情報の取得
        /// </summary>
        /// <returns>
        /// LERRのインスタンス
        /// </returns>
        /// <remarks>
        ///     Notify用
        ///     通常は AcquireData からの呼び出し
        /// </remarks>
        private LERR GetError()
        {
            int ret = 0;
            LERR lerr = new LERR();
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lerr.", 'R');
                if (ret == 0)
                {
                    ret = _cbmFile.Read(lerr.Buffer, lerr.Buffer.Length);
                    _cbmFile.Close();
                }
            }
            // null is returned both for a failed read and for an error code of 0.
            if (ret != 0)
            {
                return (null);
            }
            if (lerr.Code == 0)
            {
                return (null);
            }
            return (lerr);
        }
        /// <summary>
        ///     コントロールユニット側の操作履歴を取得する
        /// </summary>
        /// <returns>操作履歴</returns>
        private LEVT GetKeyOperationEvent()
        {
            int ret = 0;
            byte[] buf = null;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("levt.", 'R');
                if (ret == 0)
                {
                    ret = _cbmFile.Read(out buf);
                    _cbmFile.Close();
                }
            }
            if (ret != 0)
            {
                return null;
            }
            // buf is parsed only after a successful read, and a failed read returns null.
            return LEVT.FromByteArray(buf);
        }


        /// <summary>
        ///     環境ファイルの内容を生成
        /// </summary>
        /// <returns></returns>
        private byte[] CreateLENVFile()
        {
            // Starts from a clone of the last uploaded _lenv, so fields not set below keep the
            // unit's values.
            LENV lenv = _lenv.Clone();
            if (_envPar != null)
            {
                lenv.Relay1 = _envPar.Relay1;
                lenv.Relay2 = _envPar.Relay2;
                lenv.Relay3 = _envPar.Relay3;
                lenv.Relay4 = _envPar.Relay4;
                lenv.Sprot = _envPar.Sprot; lenv.ExtS = _envPar.ExtS; lenv.PdErr = _envPar.PdErr;
                lenv.InjIn = _envPar.InjIn; lenv.FastLC = _envPar.FastLC;
                lenv.SpMxfl = _envPar.SpMxfl;
                // SpMxml is copied only when SpMxfl is 3. In any other mode the cloned value
                // stays.
                if (lenv.SpMxfl == 3)
                {
                    lenv.SpMxml = _envPar.SpMxml;
                }
            }

            // These assignments run after the _envPar block, so InjIn always ends up taken from
            // _syncInj, even when _envPar supplied one.
            lenv.Press = GetPress();
            lenv.InjIn = (byte)(_syncInj ? 1 : 0);
            lenv.Ainj = (byte)(_useSIL ? 1 : 0);
            lenv.Frac = (byte)(_useFRC ? 1 : 0);
            lenv.AutozA = (byte)(_autoZero1 ? 1 : 0);
            lenv.AutozB = (byte)(_autoZero2 ? 1 : 0);
            // AdUse holds buffers 0 to 6 and AdUse2 holds buffers 7 to 10, each as a bit mask.
            lenv.AdUse = GetADuse();
            lenv.AdUse2 = GetADuse2();

            // Sample rates are written only for buffers in use. Unused buffers keep the rate from
            // the cloned _lenv.
            for (int ix = 0; ix < 11; ix++)
            {
                if (_bufUse[ix])
                {
                    lenv.SetSmpRate(ix, (ushort)_smpRate[ix]);
                }
            }

            return (lenv.ToByteArray());
        }
        /// <summary>
        ///     SIL条件ファイルの内容を生成
        /// </summary>
        /// <returns></returns>
        private byte[] CreateLTBLFile(bool parameterOnly = false)
        {
            // The base table is _silPar's parameters with all rows removed and the overlap switch,
            // time and ID zeroed.
            LTBL ltbl = _silPar.Clone();
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();
            ltbl.Par2.OverLapSw = 0;
            ltbl.Par2.OverLapTm = 0;
            ltbl.Par2.OverLapID = 0;

            if (!parameterOnly)
            {
                // When no row is pending, a placeholder with ISMP and FSMP 65535 and INJ 1 is
                // used, so the table gets exactly one row.
                SilTbl silTbl = _silTbl;
                if (silTbl == null)
                {
                    silTbl = new SilTbl();
                    silTbl.ISMP = 65535;
                    silTbl.FSMP = 65535;
                    silTbl.INJ = 1;
                }

                ltbl.AddSilTbl(silTbl);

                // Overlap fields are restored from _silPar only when SetupInjection armed an
                // overlap. OverLapID is then this injection's ID, not the value held in _silPar.
                if (_overlapID != 65535)
                {
                    ltbl.Par2.OverLapSw = _silPar.Par2.OverLapSw;
                    ltbl.Par2.OverLapTm = _silPar.Par2.OverLapTm;
                    ltbl.Par2.OverLapID = (ushort)_overlapID;
                }
            }

            return (ltbl.ToByteArray());
        }
        /// <summary>
        ///     Overlap条件ファイルの内容を生成
        /// </summary>
        /// <returns></returns>
        private byte[] CreateLTLOFile()
        {
            // Unlike CreateLTBLFile, OverLapSw and OverLapTm keep _silPar's values here; only the
            // ID is replaced with _overlapID.
            LTBL ltbl = _silPar.Clone();
            ltbl.ClearSilTbl();
            ltbl.ClearRepTbl();
            ltbl.Par2.OverLapID = (ushort)_overlapID;

            // _ovlTbl, or the same placeholder row, is added, so the file holds one row.
            SilTbl silTbl = _ovlTbl;
            if (silTbl == null)
            {
                silTbl = new SilTbl();
                silTbl.ISMP = 65535;
                silTbl.FSMP = 65535;
                silTbl.INJ = 1;
            }

            ltbl.AddSilTbl(silTbl);

            return (ltbl.ToByteArray());
        }
        /// <summary>
        ///     測定プログラムファイルの内容を生成
        /// </summary>
        /// <returns></returns>
        private byte[] CreateLPRGFile()
        {
            LPRG lprg = new LPRG();
            // Every pair whose Program is not null is merged into one LPRG, in list order.
            foreach (ProgramPair pp in _prgList)
            {
                if (pp.Program != null)
                {
                    lprg.Merge( pp.Program );
                }
            }
            // When method stop time is not enabled, a stop step at _stopTime is merged in and the
            // result is returned at once, skipping the over-stop-time check.
            if (!OptionalSettings.Settings.MethodStopTimeEnabled)
            {
                // 手動設定状態に有効
                LPRG lprg2 = new LPRG();
                lprg2.AddStep(new LprgStep((uint)_stopTime, LPRG.StopCode, 0));
                lprg.Merge(lprg2);
                return (lprg.ToByteArray());
            }

            // When it is enabled, a program that runs past its stop time raises error 6, but the
            // bytes are still returned.
            if (lprg.IsOverStopTime())
            {
                NotifyCbmError(6, null);
            }
            return (lprg.ToByteArray());
        }
        /// <summary>
        ///     測定停止時刻を計算
        /// </summary>
        /// <returns>測定プログラムに積算されるべき停止時間 (msec)</returns>
        private int GetStopTime(bool preview=false)
        {
            // Preview uses PREVIEW_STOPTIME when method stop time is enabled and _stopTime
            // otherwise, with no acquisition end check.
            if (preview == true) return ( OptionalSettings.Settings.MethodStopTimeEnabled ? PREVIEW_STOPTIME : _stopTime );

            // Otherwise the result is the larger of _stopTime and the acquisition end. Example:
            // _stopTime 500 and GetAcqEndTime 700 give 700.
            int ret = _stopTime;
            int tmp = GetAcqEndTime();
            if (tmp > ret)
            {
                ret = tmp;
            }
            return (ret);
        }
        /// <summary>
        ///     測定プログラムのACQUISITION END時刻を計算
        /// </summary>
        /// <returns></returns>
        private int GetAcqEndTime()
        {
            // Starts at 3, so the result is never below 3. Slot 6 is skipped, and only slots in
            // use count.
            int ret = 3;
            for (int ix = 0; ix < 11; ix++)
            {
                if (ix == 6) continue;
                if (_bufUse[ix] && _acqEndTime[ix] > ret)
                {
                    ret = _acqEndTime[ix];
                }
            }
            if (_pda != null)
            {
                // The PDA stop time is multiplied by 10, converted with MSEC2CMIN and then
                // compared like the buffer times.
                int tmp = UnitConverter.MSEC2CMIN(_pda.StopTime * 10);
                if (tmp > ret)
                {
                    ret = tmp;
                }
            }
            return (ret);
        }
        /// <summary>
        ///     溶媒送液モードをCBMコード値に変換
        /// </summary>
        /// <returns></returns>
        private byte GetSlvMod()
        {
            byte ret = 0;
            // Modes not listed map to 0, the same code as ISO.
            switch (_pumpMode)
            {
                case EnumSolventDeliveryMode.ISO:
                    ret = 0; break;
                case EnumSolventDeliveryMode.BGE:
                    ret = 1; break;
                case EnumSolventDeliveryMode.TGE:
                    ret = 2; break;
                case EnumSolventDeliveryMode.LPGE:
                    ret = 3; break;
                case EnumSolventDeliveryMode.BGEx2:
                    ret = 4; break;
            }
            return (ret);
        }

        /// <summary>
        ///     圧力単位をCBMコード値に変換
        /// </summary>
        /// <returns></returns>
        private byte GetPress()
        {
            // The result becomes lenv.Press in CreateLENVFile.
            byte ret = 0;
            // Units not listed map to 0, the same code as Unit_MPa.
            switch (_pressureUnit)
            {
                case EnumPressureUnit.Unit_MPa:
                    ret = 0; break;
                case EnumPressureUnit.Unit_kgf:
                    ret = 1; break;
                case EnumPressureUnit.Unit_psi:
                    ret = 2; break;
                case EnumPressureUnit.Unit_bar:
                    ret = 3; break;
            }
            return (ret);
        }

        /// <summary>
        ///     使用するAD_ch設定の算出（CH1~7）
        /// </summary>
        /// <returns></returns>
        private byte GetADuse()
        {
            byte ret = 0x00;
            // Bit ix is set when buffer ix is in use. Example: buffers 0, 2 and 6 give 0x45.
            byte power = 0x01;
            for (int ix = 0; ix < 7; ix++)
            {
                if (_bufUse[ix])
                {
                    ret |= power;
                }
                power <<= 1;
            }
            return (ret);
        }
        /// <summary>
        ///     使用するAD_ch2設定の算出（CH8~11）
        /// </summary>
        /// <returns></returns>
        private byte GetADuse2()
        {
            byte ret = 0x00;
            byte power = 0x01;
            // Buffer 7 maps to bit 0, so buffers 8 and 10 in use give 0x0A.
            for (int ix = 7; ix < 11; ix++)
            {
                if (_bufUse[ix])
                {
                    ret |= power;
                }
                power <<= 1;
            }
            return (ret);
        }

        /// <summary>
        ///     ラックイベント待ち設定中ならWAITRCKコマンドを発行
        /// </summary>
        private void StartWaitRack()
        {
            // A negative _waitRackNo means no wait is set, so nothing is sent.
            if (_waitRackNo < 0) return;

            string command = String.Empty;
            // Rack numbers 1, 2 and 3 send arguments 1, 2 and 4. Any other number leaves the
            // command empty and returns.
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
            if (command == String.Empty) return;

            if (_cbmDevice.Opened) // 切断中は動かない
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec(command);
                }
            }
        }/// <summary>
        ///     ラックイベント待ち設定中ならクリアコマンドWAITRCK 0を発行
        /// </summary>
        private void ClearWaitRack()
        {
            // The fields are reset before the connection check, so local state is cleared even
            // when the command cannot be sent.
            _waitRackNo = -1;
            _waitRackCode = -1;
            if (_cbmDevice.Opened) // 切断中は動かない
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec("WAITRCK 0");
                }
            }
        }
        /// <summary>
        /// ポンプ出力ON/OFF
        /// </summary>
        /// <param name="pumpOn">ポンプ出力状態。(ONの場合はtrue)</param>
        /// <returns></returns>
        private int SetPumpOn(bool pumpOn = true)
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // On sends AUXOPE 1 and off sends AUXOPE 2. The command status is returned.
                if (pumpOn)
                {
                    ret = _cbmCommand.Exec("AUXOPE 1");
                }
                else
                {
                    ret = _cbmCommand.Exec("AUXOPE 2");
                }
            }
            return (ret);
        }
        /// <summary>
        /// オーブン出力ON/OFF
        /// </summary>
        /// <param name="ovenOn">オーブン出力状態。(ONの場合はtrue)</param>
        /// <returns></returns>
        private int SetOvenOn(bool ovenOn = true)
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // On sends AUXOPE 4 and off sends AUXOPE 8.
                if (ovenOn)
                {
                    ret = _cbmCommand.Exec("AUXOPE 4");
                }
                else
                {
                    ret = _cbmCommand.Exec("AUXOPE 8");
                }
            }
            return (ret);
        }

        /// <summary>
        /// 制御ユニットの「フロント・パネルのACTIVATEスイッチ」または
        /// パソコンの「機器状態監視画面の「ACT」ボタン」の状態保持
        /// </summary>
        /// <param name="actOn">「ACT」ボタンの状態。(ONの場合はtrue)</param>
        /// <returns></returns>
        private int SetActOn(bool actOn = true)
        {
            int ret = 0;
            // 状態値を取得する
            if ((_lmon.STATUS1 & STATUS1_ACTIVATE) == 0)
            {
                // The ACTIVATE bit is clear here, so ACT 1 or ACT -1 is sent. Switching on also
                // ends Sleep first.
                lock (_cbmDevice)
                {
                    if (actOn)
                    {
                        if (Sleep)//スリープ実行中
                        {
                            Sleep = false;//スリープ終了
                        }

                        ret = _cbmCommand.Exec("ACT 1");
                    }
                    else
                    {
                        ret = _cbmCommand.Exec("ACT -1");
                    }
                }
            }
            else
            {
                // Already active: switching on ends Sleep and turns on the pump and the oven
                // separately, each only if used and off, without sending ACT. ret is the status of
                // the last of those calls, or 0 if none ran.
                if (actOn)
                {
                    if (Sleep)//スリープ実行中
                    {
                        Sleep = false;//スリープ終了
                    }
                    // ACT 状態
                    if (_componentConfig.IsPumpUsed && !this.PumpOn)
                    {
                        // SetPumpOn and SetOvenOn take the _cbmDevice lock themselves, so this
                        // branch calls them outside a lock.
                        ret = SetPumpOn(true);
                    }
                    if (this.IsOvenUsed && !this.OvenOn)
                    {
                        ret = SetOvenOn(true);
                    }
                }
                else
                {
                    // ACT で OFF になるものは 無し
                    lock (_cbmDevice)
                    {
                        // Switching off sends ACT -1 whether or not the unit is already active.
                        ret = _cbmCommand.Exec("ACT -1");
                    }
                }
            }
            return ret;
        }

        /// <summary>
        ///     分析機器情報ファイルをCBMからアップロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int LoadLPIF()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lpif.", 'R');
                if (ret == 0)
                {
                    byte[] data;
                    ret = _cbmFile.Read(out data);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        // _lpif is replaced only after a successful read.
                        _lpif = LPIF.FromByteArray(data);
                    }
                }
            }
            return ret;
        }
        /// <summary>
        ///     分析機器情報ファイルをCBMにダウンロード
        /// </summary>
        /// <returns>
        /// <list type="bullet">
        /// <item><term>0</term><description>正常終了</description></item>
        /// <item><term>-1</term><description>矛盾の指摘</description></item>
        /// </list>
        /// </returns>
        private int SaveLPIF()
        {
            int ret = 0;
            // With no _lpif loaded, nothing is written and 0 is returned.
            if (_lpif != null)
            {
                lock (_cbmDevice)
                {
                    ret = _cbmFile.Open("lpif.", 'W');
                    if (ret == 0)
                    {
                        byte[] buf = _lpif.ToByteArray();
                        int size;
                        ret = _cbmFile.Write(buf, 0, buf.Length, out size);
                        _cbmFile.Close();
                    }
                }
            }

            return ret;
        }
        #endregion

    }
}
