/*
 * Talks to the controller by opening, reading and writing named parameter files through _cbmFile
 * and sending commands through _cbmCommand, with each device call made inside lock(_cbmDevice).
 * CheckStatus is the polling entry point: it reads the "lmon." monitor block into _lmon, reports
 * controller errors, queues key-operation events, refreshes per-port link states and then raises
 * MonitorDataReceived. Key-operation events are handed to a worker thread through
 * _cbmKeyOperationQueue and _cbmKeyOperationThreadEvent, so subscribers run outside the polling
 * path. The Upload methods fill cached copies and clear the matching _needsUpdate flags, while the
 * ltbl downloads set _needsUpdateLTBL so the next CheckParameter re-reads the table. Overlap
 * injection works in steps: SetupInjection assigns _overlapID, CheckInjection writes the overlap
 * table once the monitor allows it, and CancelOverlap or ClearOverlapInjection resets that state.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using Calvetix.BELRARO.CBM20A.CbmNet;


namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
  public partial class CommunicationEngine : ICbmConnection
  {
    #region CBMKeyOperation

    /// <summary>
    /// Worker loop that runs until WaitOne throws. Each wake drains the whole queue into a local
    /// list while holding the queue lock, then raises CbmKeyOperationEvent for each event after the
    /// lock is released, so a slow handler never blocks the code that enqueues.
    /// </summary>
    private void CbmKeyOperationThreadProc()
    {
      while (true)
      {
        try
        {
          _cbmKeyOperationThreadEvent.WaitOne();
        }
        catch (Exception)
        {
          break;
        }

        // Copying out keeps the queue lock short. An event queued after the drain comes with its
        // own Set, so it is delivered on the next wake.
        List<LCEvent> localEvents = new List<LCEvent>();
        lock (_cbmKeyOperationQueue)
        {
          while (_cbmKeyOperationQueue.Count > 0)
          {
            localEvents.Add(_cbmKeyOperationQueue.Dequeue());
          }
        }
        foreach (LCEvent lcevent in localEvents)
        {
          // The handler is re-checked for each event, and exceptions thrown by subscribers are
          // swallowed so one failing handler cannot end the worker thread.
          if (CbmKeyOperationEvent != null)
          {
            try
            {
              CbmKeyOperationEvent(lcevent);
            }
            catch (Exception)
            {
            }
          }
        }
      }
    }
    
    /// <summary>
    /// Queues every event carried by a levt block, but only when N1 is positive. Otherwise the call
    /// does nothing and the worker is not woken.
    /// </summary>
    private void NotifyCbmKeyOperation(LEVT levt)
    {
      if (levt.N1 > 0)
      {
        lock (_cbmKeyOperationQueue)
        {
          foreach (LCEvent lcevent in levt.Events)
          {
            _cbmKeyOperationQueue.Enqueue(lcevent);
          }
        }
        // Signalled after the lock is released, so the woken worker can take the queue lock at
        // once.
        _cbmKeyOperationThreadEvent.Set();
      }
    }

    /// <summary>
    /// Single-event form of the method above, with the same queue-then-signal order.
    /// </summary>
    private void NotifyCbmKeyOperation(LCEvent lcevent)
    {
      lock (_cbmKeyOperationQueue)
      {
        _cbmKeyOperationQueue.Enqueue(lcevent);
      }
      _cbmKeyOperationThreadEvent.Set();
    }
    #endregion

    #region 接続ステータス監視
 
    /// <summary>
    /// Does nothing unless the device is open. The monitor file is read while holding the device
    /// lock, and the decoded fields are processed after the lock is released. If the read fails,
    /// the error check, the events, the link check and MonitorDataReceived are all skipped for this
    /// poll.
    /// </summary>
    private void CheckStatus()
    {
      if (_cbmDevice.Opened)
      {
        int status;
        lock (_cbmDevice)
        {
          status = _cbmFile.Open("lmon.", 'R');
          if (status == (int)NetCommErrorCode.OK)
          {
            status = _cbmFile.Read(_lmon.Buffer, _lmon.Buffer.Length);
            _cbmFile.Close();
          }
        }
        if (status == (int)NetCommErrorCode.OK)
        {
          // The error check below runs only when WaitCount is zero. CancelOverlap sets WaitCount
          // to 2, which holds off error reporting until later polls bring it back to zero.
          _lmon.DecrementWaitCount();
          uint status1 = _lmon.STATUS1;
          uint status4 = _lmon.STATUS4;

          // Error check
          if (_lmon.WaitCount == 0)
          {
            // Runs only when either bit of the 0x10040u mask is set in STATUS1.
            if ((status1 & 0x10040u) != 0)
            {
              // At most one non-warning error is held in _lerr, and while it is held no new error
              // is read. A warning is cleared on the controller and not stored, so later errors
              // can still be picked up. Both kinds are reported to listeners.
              if (_lerr == null)
              {
                LERR lerr = GetError();
                if (lerr != null)
                {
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
            }
          }

          // SSELOGイベント
          if ((status4 & STATUS4_LOGEVENT) != 0)
          {
            // A null result means the levt read failed, and that poll's events are then dropped.
            LEVT levt = GetKeyOperationEvent();
            if (levt != null)
            {
              NotifyCbmKeyOperation(levt);
            }
          }


          // Link ステータスチェック
          CheckLinkStatus();
          // Raised after CheckLinkStatus, so subscribers see up-to-date _notReadyStatus and
          // _errorStatus values.
          if (MonitorDataReceived != null)
          {
            MonitorDataReceived();
          }
        }
      }
    }

    /// <summary>
    /// Compares one monitor byte per port, for 12 ports, against _localTable. Ports with a negative
    /// entry are not watched, and CheckLCCnf sets the ports of configured units to 0. A change to
    /// 0, 1 or 2 raises INSTREMOTE, INSTLOCAL or LINKERROR, while any other value is stored
    /// silently. For example, if a port's entry is 0 and the monitor shows 2, LINKERROR is raised,
    /// the entry becomes 2, and errorStatus becomes 1.
    /// </summary>
    private void CheckLinkStatus()
    {
      int notReadyStatus = 0;
      int errorStatus = 0;
      int offset = IDX_LOCALTBL;
      for (int port = 0; port < 12; port++)
      {
        if (_localTable[port] >= 0)
        {
          int ch = _lmon.GetUI1(offset);
          if (_localTable[port] != ch)
          {
            // CBM状態変化
            if (ch == 0)
            {
              NotifyCbmError(CbmError.ERRORCODE_INSTREMOTE, null);
            }
            else if (ch == 1)
            {
              NotifyCbmError(CbmError.ERRORCODE_INSTLOCAL, null);
            }
            else if (ch == 2)
            {
              NotifyCbmError(CbmError.ERRORCODE_LINKERROR, null);
            }
            _localTable[port] = ch;
          }
          if (_localTable[port] == 1)
          {
            notReadyStatus = 1;
          }
          else if (_localTable[port] == 2)
          {
            errorStatus = 1;
          }
        }
        // The offset advances for skipped ports too, so port n always reads the byte at
        // IDX_LOCALTBL + n.
        offset++;
      }
      // Both flags are rebuilt from scratch on each call and assigned at the end, so a port that
      // recovers clears its flag on the next poll.
      _notReadyStatus = notReadyStatus;
      _errorStatus = errorStatus;
    }

    /// <summary>
    /// Re-reads lpar and/or ltbl when their flags are set. MethodDataReceived fires if at least one
    /// upload succeeded. A failed lpar upload leaves its flag set, so it is retried on the next
    /// call.
    /// </summary>
    private void CheckParameter()
    {
      if (_cbmDevice.Opened)
      {
        int status;
        bool retval = false;
        if (_needsUpdateLPAR)
        {
          lock (_cbmDevice)
          {
            status = UploadLcPar();
          }
          if (status == (int)NetCommErrorCode.OK)
          {
            retval = true;
          }
        }
        if (_needsUpdateLTBL)
        {
          lock (_cbmDevice)
          {
            status = UploadSilPar();
          }
          if (status == (int)NetCommErrorCode.OK)
          {
            retval = true;
          }
        }
        if (retval && MethodDataReceived != null)
        {
          MethodDataReceived();
        }
      }
    }

    /// <summary>
    /// Writes the overlap table at most once per injection. That happens only when an overlap ID is
    /// assigned (not 65535), the table is not yet downloaded, the monitor reports OVERLAPID 65535,
    /// and the STATUS3 bits in 0x600000u are clear.
    /// </summary>
    private void CheckInjection()
    {
      if (_overlapID != 65535)
      {
        if (!_overlapTableDownloaded)
        {
          if (_lmon.OVERLAPID == 65535)
          {
            if ((_lmon.STATUS3 & 0x600000u) == 0)
            {
              int status = DownloadOvlTbl();
              if (status == (int)NetCommErrorCode.OK)
              {
                _overlapTableDownloaded = true;
                // The downloaded table moves into _nextSilTbl. SetupInjection compares it with
                // _silTbl to decide whether the next ltbl download can be skipped.
                _nextSilTbl = _ovlTbl;
                _ovlTbl = null;
              }
            }
          }
        }
      }
    }

    private void AcquireBufferData()
    {
      if (!_acquisitionRunning)
      {
        for (int ch = 0; ch < 11; ch++)
        {
          if (_lmon.GetBuffNum(ch) > 0)
          {
            byte[] buf = null;
            int status;
            lock (_cbmDevice)
            {
              status = _cbmFile.Open(_lbufName[ch], 'R');
              if (status == (int)NetCommErrorCode.OK)
              {
                status = _cbmFile.Read(out buf);
                _cbmFile.Close();
              }
            }
          }
        }
      }
      // Holds _acqData for the whole pass. Channels 0–10, except 6, read into _lbuf[ch] and feed
      // _dataBuffer[ch]. Channel 6 is read afterwards into _lbufSt and _stLogBuffer. totalNum
      // counts channels still running after this pass.
      lock (_acqData)
      {
        int totalNum = 0;
        for (int ch = 0; ch < 11; ch++)
        {
          if (ch == 6) // STはここでは処理しない（別バッファに取り込む）
          {
            continue;
          }
          if (_lmon.GetBuffNum(ch) > 0)
          {
            int actlen = 0;
            int status;
            lock (_cbmDevice)
            {
              status = _cbmFile.Open(_lbufName[ch], 'R');
              if (status == (int)NetCommErrorCode.OK)
              {
                status = _cbmFile.Read(_lbuf[ch].Buffer, _lbuf[ch].Buffer.Length, out actlen);
                _cbmFile.Close();
              }
            }
            // Data is used only when the read succeeded, the channel is still marked running, and
            // at least one byte arrived. Update receives the real length rather than the buffer
            // size.
            if (status == (int)NetCommErrorCode.OK && _bufRunning[ch] && actlen > 0)
            {
              _lbuf[ch].Update(actlen);
              // When SetData returns true, the monitor buffer is told that acquisition has
              // started. This can happen on any channel, including channel 6 below.
              if (_dataBuffer[ch].SetData(_lbuf[ch]))
              {
                _monitorDataBuffer.SetStart();
              }
              if (BufferDataReceived != null)
              {
                BufferDataReceived(ch);
              }
            }
          }
          // Checked even when no data arrived this pass, so a channel whose buffer reached
          // EndOfData stops being counted.
          if (_bufRunning[ch])
          {
            if (_dataBuffer[ch].EndOfData)
            {
              _bufRunning[ch] = false;
            }
            else
            {
              totalNum++;
            }
          }
        }
        if (_lmon.GetBuffNum(6) > 0)
        {
          int actlen = 0;
          int status;
          lock (_cbmDevice)
          {
            status = _cbmFile.Open(_lbufName[6], 'R');
            if (status == (int)NetCommErrorCode.OK)
            {
              status = _cbmFile.Read(_lbufSt.Buffer, _lbufSt.Buffer.Length, out actlen);
              _cbmFile.Close();
            }
          }
          if (status == (int)NetCommErrorCode.OK && _bufRunning[6] && actlen > 0)
          {
            _lbufSt.Update(actlen);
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
            totalNum++;
          }
        }

        // Zero means no channel is still running. For example, with channels 0 and 6 running, if
        // only 0 reaches EndOfData then totalNum is 1 and acquisition goes on; once 6 also ends,
        // BUFEND is sent and the monitor buffer is closed.
        if (totalNum == 0)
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

    /// <summary>
    /// Checks each pump, the sampler, ovens, detectors, subcontrollers and the PDA in that order. A
    /// used unit needs CH &gt; 0 and marks _localTable[CH-1] as 0 so its link is watched. An unused
    /// unit must have CH &lt;= 0. The first mismatch is reported and -1 is returned, and
    /// _localTable entries already set stay set. For example, with Pump(1) used on CH 3,
    /// _localTable[2] becomes 0; an unused Oven(0) with CH 5 reports UNCONFIGUREDUNIT with Port 5.
    /// </summary>
    private int CheckLCCnf()
    {
      for (int i = 0; i < 4; i++)
      {
        if (_componentConfig.Pump(i).UseFlag)
        {
          if (_componentConfig.Pump(i).CH <= 0)
          {
            LERR lerr = new LERR();
            lerr.ID = 16;
            // For a missing unit, Port holds the unit's index within its type and ID identifies
            // the type. For an unconfigured unit, Port holds the channel instead.
            lerr.Port = (byte)i;
            NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, lerr);
            return -1;
          }
          _localTable[_componentConfig.Pump(i).CH - 1] = 0;
        }
        else
        {
          if (_componentConfig.Pump(i).CH > 0)
          {
            LERR lerr = new LERR();
            lerr.Port = (byte)_componentConfig.Pump(i).CH;
            NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDUNIT, lerr);
            return -1;
          }
        }
      }
      if (_componentConfig.Sampler.UseFlag)
      {
        if (_componentConfig.Sampler.CH <= 0)
        {
          LERR lerr = new LERR();
          lerr.ID = 144;
          NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, lerr);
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
          NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDUNIT, lerr);
          return -1;
        }
      }
      for (int i = 0; i < 4; i++)
      {
        if (_componentConfig.Oven(i).UseFlag)
        {
          if (_componentConfig.Oven(i).CH <= 0)
          {
            LERR lerr = new LERR();
            lerr.ID = 176;
            lerr.Port = (byte)i;
            NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, lerr);
            return -1;
          }
          _localTable[_componentConfig.Oven(i).CH - 1] = 0;
        }
        else
        {
          if (_componentConfig.Oven(i).CH > 0)
          {
            LERR lerr = new LERR();
            lerr.Port = (byte)_componentConfig.Oven(i).CH;
            NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDUNIT, lerr);
            return -1;
          }
        }
      }
      for (int i = 0; i < 2; i++)
      {
        if (_componentConfig.Detector(i).UseFlag)
        {
          if (_componentConfig.Detector(i).CH <= 0)
          {
            LERR lerr = new LERR();
            lerr.ID = 32;
            lerr.Port = (byte)i;
            NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, lerr);
            return -1;
          }
          _localTable[_componentConfig.Detector(i).CH - 1] = 0;
        }
        else
        {
          if (_componentConfig.Detector(i).CH > 0)
          {
            LERR lerr = new LERR();
            lerr.Port = (byte)_componentConfig.Detector(i).CH;
            NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDUNIT, lerr);
            return -1;
          }
        }
      }
      for (int i = 0; i < 2; i++)
      {
        if (_componentConfig.Subcon(i).UseFlag)
        {
          if (_componentConfig.Subcon(i).CH <= 0)
          {
            LERR lerr = new LERR();
            lerr.ID = 192;
            lerr.Port = (byte)i;
            NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENT, lerr);
            return -1;
          }
          _localTable[_componentConfig.Subcon(i).CH - 1] = 0;
        }
        else
        {
          if (_componentConfig.Subcon(i).CH > 0)
          {
            LERR lerr = new LERR();
            lerr.Port = (byte)_componentConfig.Subcon(i).CH;
            NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDUNIT, lerr);
            return -1;
          }
        }
      }
      // The PDA is validated the same way but takes no _localTable entry, so CheckLinkStatus never
      // watches its link.
      if (_componentConfig.PDA.UseFlag)
      {
        if (_componentConfig.PDA.CH <= 0)
        {
          LERR lerr = new LERR();
          lerr.ID = 64;
          NotifyCbmError(CbmError.ERRORCODE_UNITNOTPRESENTPDA, lerr);
          return -1;
        }
      }
      else
      {
        if (_componentConfig.PDA.CH > 0)
        {
          LERR lerr = new LERR();
          lerr.Port = (byte)_componentConfig.PDA.CH;
          NotifyCbmError(CbmError.ERRORCODE_UNCONFIGUREDPDA, lerr);
          return -1;
        }
      }
      return (int)NetCommErrorCode.OK;
    }

    /// <summary>
    /// Reads lfct and, when the 0x80 bit of Parameter7 is set, sends GETEVNT 1. The return value is
    /// the status of the last step tried, so it is the read status when the bit is clear.
    /// </summary>
    private int SetupSecurityExtension()
    {
      #region lfct
      int retval = (int)NetCommErrorCode.OK;
      byte[] lfct = null;
      LFCT secu;
      byte opt;

      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lfct.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(out lfct);
          _cbmFile.Close();
        }
      }
      if (retval == (int)NetCommErrorCode.OK)
      {
        secu = LFCT.FromByteArray(lfct);
        opt = secu.Parameter7;
        if ((opt & 0x80) != 0)
        {
          lock (_cbmDevice)
          {
            retval = _cbmCommand.Set("GETEVNT", 1);
          }
        }
      }
      #endregion lfct
      return retval;
    }

    /// <summary>
    /// Only the values exactly 1 turn the cached flags on, and _needsUpdateLENV is cleared only
    /// when the read succeeds.
    /// </summary>
    private int UploadEnvPar()
    {
      int retval = (int)NetCommErrorCode.OK;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lenv.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(_lenv.Buffer, _lenv.Buffer.Length);
          _cbmFile.Close();
        }
      }
      if (retval == (int)NetCommErrorCode.OK)
      {
        _useSIL = (_lenv.Ainj == 1);
        _autoZero1 = (_lenv.AutozA == 1);
        _autoZero2 = (_lenv.AutozB == 1);
        _needsUpdateLENV = false;
      }
      return retval;
    }

    /// <summary>
    /// The file content is built only after Open succeeds, from the current _lenv and the host
    /// settings (see CreateLENVFile).
    /// </summary>
    private int DownloadEnvPar()
    {
      int retval = (int)NetCommErrorCode.OK;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lenv.", 'W');
        if (retval == (int)NetCommErrorCode.OK)
        {
          byte[] buf = CreateLENVFile();
          retval = _cbmFile.Write(buf, 0, buf.Length);
          _cbmFile.Close();
        }
      }
      return retval;
    }

    /// <summary>
    /// After a successful read, Update(true) refreshes the decoded parameters and clears the
    /// re-read flag.
    /// </summary>
    private int UploadLcPar()
    {
      int retval = (int)NetCommErrorCode.OK;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lpar.0", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(_lpar.Buffer, _lpar.Buffer.Length);
          _cbmFile.Close();
          if (retval == (int)NetCommErrorCode.OK)
          {
            _lpar.Update(true);
            _needsUpdateLPAR = false;
          }
        }
      }
      return retval;
    }

    /// <summary>
    /// Splits CTO.SEL into four flags, testing 8, 4, 2 and 1 into _ctoSel[3] down to _ctoSel[0].
    /// For example, 10 gives [3]=true (2 remains), [2]=false, [1]=true (0 remains), [0]=false. A
    /// negative value sets all flags false. A value such as 16 sets all four true, because each
    /// subtraction leaves a remainder at least as large as the next weight.
    /// </summary>
    private int UploadCtoSel()
    {
      int retval = (int)NetCommErrorCode.OK;
      lock (_cbmDevice)
      {
        int ctoSel = 0;
        retval = _cbmCommand.Get("CTO.SEL", out ctoSel);
        if (retval == (int)NetCommErrorCode.OK)
        {
          int i = 4;
          int n = 8;
          while (i > 0)
          {
            if (ctoSel >= n)
            {
              _ctoSel[i - 1] = true;
              ctoSel -= n;
            }
            else
            {
              _ctoSel[i - 1] = false;
            }
            i--;
            n /= 2;
          }
        }
      }
      return retval;
    }

    /// <summary>
    /// The controller table is kept as _ltbl. _silPar is rebuilt from a clone with its injection
    /// and repeat tables emptied, but the previous overlap switch, time and ID are put back, so
    /// local overlap settings survive a re-read. _needsUpdateLTBL is cleared even when Open or Read
    /// fails.
    /// </summary>
    private int UploadSilPar()
    {
      int retval = (int)NetCommErrorCode.OK;
      byte[] ltbl;
      ushort orsw;
      uint ortm;
      ushort orid;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("ltbl.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(out ltbl);
          _cbmFile.Close();
          if (retval == (int)NetCommErrorCode.OK)
          {
            _ltbl = LTBL.FromByteArray(ltbl);
            orsw = _silPar.Par2.OverLapSw;
            ortm = _silPar.Par2.OverLapTm;
            orid = _silPar.Par2.OverLapID;
            _silPar = _ltbl.Clone();
            _silPar.ClearSilTbl();
            _silPar.ClearRepTbl();
            _silPar.Par2.OverLapSw = orsw;
            _silPar.Par2.OverLapTm = ortm;
            _silPar.Par2.OverLapID = orid;
          }
        }
        _needsUpdateLTBL = false;
      }
      return retval;
    }

    /// <summary>
    /// Writes lenv and then ltbl, stopping at the first failure, and always marks ltbl for
    /// re-reading. The nested lock in DownloadEnvPar is allowed because C# locks are re-entrant on
    /// the same thread.
    /// </summary>
    private int DownloadSilPar()
    {
      int retval = (int)NetCommErrorCode.OK;
      lock (_cbmDevice)
      {
        retval = DownloadEnvPar();
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Open("ltbl.", 'W');
        }
        if (retval == (int)NetCommErrorCode.OK)
        {
          byte[] buf = CreateLTBLFile(true);
          retval = _cbmFile.Write(buf, 0, buf.Length);
          _cbmFile.Close();
        }
        _needsUpdateLTBL = true;
      }
      return retval;
    }

    /// <summary>
    /// 次の測定に向けて上位から設定された注入法、そのほかの設定を反映する
    /// </summary>
    /// <returns></returns>
    private int SetupInjection()
    {
      int retval = (int)NetCommErrorCode.OK;

      bool condition = false; // 条件付きで注入テーブルのダウンロードをスキップします

      // After the increment the ID wraps from 65532 back to 1, so from any start below 65532 it
      // stays within 1–65531 and never equals the 65532 or 65535 values used in the overlap
      // checks.
      _injectionID++;
      if (_injectionID >= 65532)
      {
        _injectionID = 1;
      }

      // Skipping is considered only when the overlap table for the previous injection was actually
      // downloaded and both tables exist.
      if (_overlapTableDownloaded)
      {
        if (_silTbl != null &&
            _nextSilTbl != null)
        {
          if (_silTbl.ISMP == _nextSilTbl.ISMP &&
              _silTbl.VOL == _nextSilTbl.VOL)
          {
            // 先行バイアル、注入量が同じであれば、注入テーブルダウンロードの必要はない
            condition = true;
          }
        }
      }

      // Clears the previous injection's overlap state before a new _overlapID is chosen, so
      // CheckInjection can download the table for the new ID.
      _overlapTableDownloaded = false;
      _nextSilTbl = null;

      if (_enableOverlapInjection) // 同時注入対応
      {
        #region ---- In case of overlap injection ----
        if (_silPar.Par2.OverLapSw == 1 &&
            _silPar.Par2.OverLapID == 65532)
        {
          // 同時注入をする場合で、OVERLAP_DATA_IDが正しく設定されている場合
          if (_ovlTbl != null)
          {
            // A real ID here allows CheckInjection to download the overlap table. The 65535 value
            // in the other branches disables it.
            _overlapID = _injectionID;
          }
          else
          {
            // 注入テーブルが正しくない
            _overlapID = 65535;
          }
        }
        else
        {
          // 同時注入自体をしない場合や、OVERLAP_DATA_IDがおかしい場合
          _overlapID = 65535;
        }
        #endregion In case of overlap injection
      }
      else
      {
        _overlapID = 65535;
      }

      if (!condition)
      {
        retval = DownloadSilTbl();
      }

      if (_silTbl != null)
      {
        _silTbl = null;
      }

      return retval;
    }

    /// <summary>
    /// Writes a stand-alone preview table: a clone of _silPar with the injection and repeat tables
    /// emptied, the overlap fields zeroed, and one entry with ISMP and FSMP set to 65535 and INJ
    /// set to 1. The table is then flagged for re-reading.
    /// </summary>
    private int SetupPreviewRun()
    {
      int retval = (int)NetCommErrorCode.OK;

      LTBL ltbl = _silPar.Clone();
      ltbl.ClearSilTbl();
      ltbl.ClearRepTbl();
      ltbl.Par2.OverLapSw = (ushort)0;
      ltbl.Par2.OverLapTm = (uint)0;
      ltbl.Par2.OverLapID = (ushort)0;
      SilTbl silTbl = new SilTbl();
      silTbl.ISMP = (ushort)65535;
      silTbl.FSMP = (ushort)65535;
      silTbl.INJ = (byte)1;
      ltbl.AddSilTbl(silTbl);
      byte[] buf = ltbl.ToByteArray();

      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("ltbl.", 'W');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Write(buf, 0, buf.Length);
          _cbmFile.Close();
        }
        _needsUpdateLTBL = true;
      }

      return retval;
    }

    /// <summary>
    /// Like DownloadSilPar, but without the lenv write and with CreateLTBLFile(false).
    /// </summary>
    private int DownloadSilTbl()
    {
      int retval = (int)NetCommErrorCode.OK;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("ltbl.", 'W');
        if (retval == (int)NetCommErrorCode.OK)
        {
          byte[] buf = CreateLTBLFile(false);
          retval = _cbmFile.Write(buf, 0, buf.Length);
          _cbmFile.Close();
        }
        _needsUpdateLTBL = true;
      }
      return retval;
    }

    /// <summary>
    /// Writes the overlap table to ltlo. No re-read flag is set here; CheckInjection records
    /// success in _overlapTableDownloaded.
    /// </summary>
    private int DownloadOvlTbl()
    {
      int retval = (int)NetCommErrorCode.OK;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("ltlo.", 'W');
        if (retval == (int)NetCommErrorCode.OK)
        {
          byte[] buf = CreateLTLOFile();
          retval = _cbmFile.Write(buf, 0, buf.Length);
          _cbmFile.Close();
        }
      }
      return retval;
    }

    /// <summary>
    /// Clears all pre-programs with CLPPALL and returns early if that fails. Each non-null slot
    /// among the 20 is then written to lprp.&lt;slot&gt;, with FileNo stamped to the slot index.
    /// Only the status of the last write is returned, or CLPPALL's status when every slot is null.
    /// For example, with slots 0 and 5 filled, lprp.0 and lprp.5 are written.
    /// </summary>
    private int DownloadPreProg(bool preview = false)
    {
      int retval = (int)NetCommErrorCode.OK;
      string name;
      byte[] buf;
      int i;

      lock (_cbmDevice)
      {
        retval = _cbmCommand.Exec("CLPPALL");
      }
      if (retval != (int)NetCommErrorCode.OK)
      {
        return retval;
      }

      for (i = 0; i < 20; i++)
      {
        name = string.Format("lprp.{0}", i);
        if (_lprp[i] != null)
        {
          _lprp[i].FileNo = (byte)i;
          buf = _lprp[i].ToByteArray();
          lock (_cbmDevice)
          {
            retval = _cbmFile.Open(name, 'W');
            if (retval == (int)NetCommErrorCode.OK)
            {
              retval = _cbmFile.Write(buf, 0, buf.Length);
              _cbmFile.Close();
            }
          }
        }
      }
      return retval;
    }

    /// <summary>
    /// The controller's overlap table is always cleared. The run is stopped only if the overlap
    /// injection has started: either the monitor shows our overlap ID, or the monitor shows no ID
    /// and the pump-B bit is set. Local overlap state is reset in every case, and success is always
    /// returned.
    /// </summary>
    private int CancelOverlap()
    {
      if (_cbmDevice.Opened)
      {
        lock (_cbmDevice)
        {
          // Clearing the table first means it cannot start after this point, whatever the stop
          // decision below turns out to be.
          _cbmCommand.Exec("CLRLTLO");
        }
        if (_overlapTableDownloaded)
        {
          ushort overlapID = _lmon.OVERLAPID;
          uint status = _lmon.STATUS2;
          if (overlapID == _overlapID ||
              (overlapID == 65535 && (status & STATUS1_PUMPBON) == STATUS1_PUMPBON))
          {
            lock (_cbmDevice)
            {
              _cbmCommand.Exec("STOP");
            }
            _lmon.WaitCount = 2; // Wait for STATUS1_BUSYBIT
          }
        }
      }
      // Local overlap state is reset even when the device is closed.
      ClearOverlapInjection();
      return (int)NetCommErrorCode.OK;
    }

    /// <summary>
    /// Puts overlap tracking back to "none", using 65535 as the no-ID value in the same way as
    /// SetupInjection and CheckInjection.
    /// </summary>
    private void ClearOverlapInjection()
    {
      _overlapID = 65535;
      _overlapTableDownloaded = false;
      _nextSilTbl = null;
    }

    private int DownloadProgram(bool preview = false)
    {
      int retval = (int)NetCommErrorCode.OK;
      byte[] buf;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lprg.0", 'W');
        if (retval == (int)NetCommErrorCode.OK)
        {
          // A preview writes a default-constructed program rather than the configured one.
          if (preview)
          {
            buf = new LPRG().ToByteArray();
          }
          else
          {
            buf = CreateLPRGFile();
          }
          retval = _cbmFile.Write(buf, 0, buf.Length);
          _cbmFile.Close();
        }
      }
      return retval;
    }

    /// <summary>
    /// Rckの乱れチェック時間情報を更新する
    /// </summary>
    /// <returns></returns>
    private int DownloadChkPar()
    {
      int retval = (int)NetCommErrorCode.OK;

      LCHK lchk;
      lock (_cbmDevice)
      {
        lchk = new LCHK();
        // とりあえず、読み出して上書き
        retval = _cbmFile.Open("lchk.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(lchk.Buffer, lchk.Buffer.Length);
          _cbmFile.Close();
        }
        // If the first read fails, nothing is written. Read and write happen under one lock, so no
        // other device access can come between them.
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Open("lchk.", 'W');
          if (retval == (int)NetCommErrorCode.OK)
          {
            lchk.Set(_lchk);
            retval = _cbmFile.Write(lchk.Buffer, 0, lchk.Buffer.Length);
            _cbmFile.Close();
          }
        }
      }
      return retval;
    }
    #endregion 接続ステータス監視

    #region Get Information

    /// <summary>
    /// _lrck is replaced only after a successful read, so on failure the previous value stays.
    /// </summary>
    private int UploadRckInf()
    {
      int retval = (int)NetCommErrorCode.OK;
      byte[] rck;

      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lrck.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(out rck);
          _cbmFile.Close();
          if (retval == (int)NetCommErrorCode.OK)
          {
            _lrck = LRCK.FromByteArray(rck);
          }
        }
      }
      return retval;
    }

    /// <summary>
    /// Same pattern as UploadRckInf: _lelu changes only after a successful read.
    /// </summary>
    private int UploadEluCnf()
    {
      int retval = (int)NetCommErrorCode.OK;
      byte[] res;
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lelu.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(out res);
          _cbmFile.Close();
          if (retval == (int)NetCommErrorCode.OK)
          {
            _lelu = LELU.FromByteArray(res);
          }
        }
      }
      return retval;
    }

    /// <summary>
    /// Returns null both when the read fails and when Code is 0, so callers such as CheckStatus
    /// treat null as "no error to report".
    /// </summary>
    private LERR GetError()
    {
      int retval = (int)NetCommErrorCode.OK;

      LERR lerr = new LERR();
      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("lerr.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(lerr.Buffer, lerr.Buffer.Length);
          _cbmFile.Close();
        }
      }
      if (retval != (int)NetCommErrorCode.OK)
      {
        return null;
      }
      if (lerr.Code == 0)
      {
        return null;
      }
      return lerr;
    }

    /// <summary>
    /// Returns null only when the levt read fails. The bytes are otherwise passed straight to
    /// LEVT.FromByteArray.
    /// </summary>
    private LEVT GetKeyOperationEvent()
    {
      int retval = (int)NetCommErrorCode.OK;
      byte[] buf = null;

      lock (_cbmDevice)
      {
        retval = _cbmFile.Open("levt.", 'R');
        if (retval == (int)NetCommErrorCode.OK)
        {
          retval = _cbmFile.Read(out buf);
          _cbmFile.Close();
        }
      }
      if (retval != (int)NetCommErrorCode.OK)
      {
        return null;
      }
      return LEVT.FromByteArray(buf);
    }
    #endregion Get Information

    #region LENVパラメータ作成

    /// <summary>
    /// 動作環境設定ファイルを作成する
    /// </summary>
    /// <returns></returns>
    private byte[] CreateLENVFile()
    {
      // Starts from a clone of the last uploaded _lenv, so fields not set below keep the
      // controller's values. SpMxml is taken from _envPar only when SpMxfl is 3.
      LENV lenv = _lenv.Clone();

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
        if (lenv.SpMxfl == 3)
        {
          lenv.SpMxml = _envPar.SpMxml;
        }
      }
      lenv.Press = GetPress();
      // Set after the _envPar copy, so _syncInj always overrides any InjIn value coming from
      // _envPar.
      lenv.InjIn = (byte)(_syncInj ? 1 : 0);
      lenv.Ainj = (byte)(_useSIL ? 1 : 0);
      lenv.AutozA = (byte)(_autoZero1 ? 1 : 0);
      lenv.AutozB = (byte)(_autoZero2 ? 1 : 0);
      lenv.AdUse = GetADuse();
      lenv.AdUse2 = GetADuse2();
      // Sample rates are written only for channels with _bufUse set. The other channels keep the
      // rate from the cloned _lenv.
      for (int i = 0; i < 11; i++)
      {
        if (_bufUse[i])
        {
          lenv.SetSmpRate(i, (ushort)_smpRate[i]);
        }
      }
      return lenv.ToByteArray();
    }
    #endregion
  }
}
