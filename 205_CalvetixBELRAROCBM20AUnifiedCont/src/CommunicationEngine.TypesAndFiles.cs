/*
 * Builds and exchanges the controller's device files (program, check parameters, environment,
 * table, rack, eluent, error, event and lpif data) and sends the short text commands for overlap,
 * rack wait, pump, oven and activation control. Every file transfer opens, reads or writes, and
 * closes inside one lock on _cbmDevice, so other code locking the same object cannot interleave
 * with the sequence. Uploads replace a cached field only on a zero result and otherwise keep the
 * old value. The Create methods clone cached objects and overlay current engine settings before
 * serialising them. Overlap state shared by CancelOverlap, ClearOverlapInjection and the table
 * builders uses 0xffff in _overlapID to mean no overlap ID, and small nested classes hold program
 * pairs, queued errors and the state behind the system-check, auto-purge and auxiliary
 * configuration interfaces.
 */
using System;
using Calvetix.BELRARO.RapidControlIF;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.LCBase;


namespace Calvetix.BELRARO.CBM20A.UnifiedControl
{
    public partial class CommunicationEngine : ICbmConnection
    {
        #region ====ñcÏo[====

        /// <summary>
        /// One file name per buffer index 0 to 10, eleven entries, matching the 0..10 range that
        /// the loops over _bufUse below iterate.
        /// </summary>
        private static readonly string[] _lbufName = new string[] { "lbuf.0", "lbuf.1", "lbuf.2", 
            "lbuf.3", "lbuf.4", "lbuf.5", "lbuf.6", "lbuf.7", "lbuf.8", "lbuf.9", "lbuf.10" };

        /// <summary>
        /// Four codes; OVENONMASKS also has four entries, so one shared index can address both
        /// arrays.
        /// </summary>
        private static readonly short[] OVENTCODES = new short[] 
        {
            0x31, 0xB0, 0xB1, 0xB2
        };
        /// <summary>
        /// Single-bit masks in ascending order, bits 26 to 29 (0x04000000 is 1 &lt;&lt; 26).
        /// </summary>
        private static readonly uint[] OVENONMASKS = new uint[] 
        {
            0x04000000,
            0x08000000,
            0x10000000,
            0x20000000
        };

        #endregion ====ñcÏo[====

        #region ====mr[gp am[g====

        #region ---CancelOverlap---

        /// <summary>
        /// Cancels a pending overlap injection on the device, then resets the local overlap state
        /// in every case, even when the device is closed. The result is 0 on every path.
        /// </summary>
        private int CancelOverlap()
        {
            int ret = 0;
            if (_cbmDevice.Opened)
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec("CLRLTLO");
                }
                // Only after an overlap table was downloaded is the device's current overlap ID
                // compared with the stored one.
                if (_overlapTableDownloaded)
                {
                    ushort overlapID = _lmon.OVERLAPID;
                    uint s1 = _lmon.STATUS2;
                    // STOP is sent when the monitored ID matches the stored one, or when no ID is
                    // stored (0xffff) and the STATUS1_PUMPBON bit is set in the monitored word.
                    // Example: _overlapID 5 with OVERLAPID 5 sends STOP; _overlapID 5 with
                    // OVERLAPID 7 does not.
                    if (overlapID == _overlapID ||
                        (_overlapID == 0xffff && (s1 & STATUS1_PUMPBON) == STATUS1_PUMPBON))
                    {
                        lock (_cbmDevice)
                        {
                            _cbmCommand.Exec("STOP");
                        }
                        _lmon.WaitCount = 2;
                    }
                }
            }
            // Runs unconditionally, so a later table build sees no overlap even when the device
            // calls were skipped.
            ClearOverlapInjection();
            return ret;
        }

        #endregion ---CancelOverlap---

        #region ---ClearOverlapInjection---

        /// <summary>
        /// Resets the overlap ID to 0xffff, the no-overlap value that CreateLTBLFile and
        /// CancelOverlap test for, and drops the downloaded flag and _nextSilTbl.
        /// </summary>
        private void ClearOverlapInjection()
        {
            _overlapID = 0xffff;
            _overlapTableDownloaded = false;
            _nextSilTbl = null;
        }

        #endregion ---ClearOverlapInjection---

        #region ---DownloadProgram---

        /// <summary>
        /// Download program data to lprg.0.
        /// </summary>
        /// <param name="preview">true: download an empty program for preview.</param>
        /// <returns>0: successful, other: failed.</returns>
        private int DownloadProgram(bool preview = false)
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // The whole open-write-close sequence runs under one lock. On an Open failure its
                // nonzero code is returned and nothing is written.
                ret = _cbmFile.Open("lprg.0", 'W');
                if (0 == ret)
                {
                    byte[] lprgData;
                    if (preview)
                    {
                        // In preview the shared empty program is written instead of merging
                        // _prgList.
                        lprgData = LPRG.Empty;
                    }
                    else
                    {
                        lprgData = CreateLPRGFile();
                    }
                    ret = _cbmFile.Write(lprgData, 0, lprgData.Length);
                    // Close runs whether or not Write succeeded; the Write result is what the
                    // method returns.
                    _cbmFile.Close();
                }
            }
            return ret;
        }
        #endregion ---DownloadProgram---

        #region ---DownloadChkPar---

        /// <summary>
        /// Read-modify-write of the check-parameter file. The device's current lchk. content is
        /// read into a fresh LCHK, _lchk is applied on top with Set, and the result is written
        /// back. A failed read skips the write, so the file is never written from a buffer that was
        /// not filled.
        /// </summary>
        private int DownloadChkPar()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                LCHK lchk = new LCHK();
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
            return ret;
        }

        #endregion ---DownloadChkPar---

        #region ---UploadRckInf---

        /// <summary>
        /// Replaces _lrck with the parsed lrck. content only when both Open and Read return 0. On
        /// failure the previous _lrck stays and the error code is returned.
        /// </summary>
        private int UploadRckInf()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lrck.", 'R');
                if (ret == 0)
                {
                    byte[] temp;
                    ret = _cbmFile.Read(out temp);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        _lrck = LRCK.FromByteArray(temp);
                    }
                }
            }
            return ret;
        }

        #endregion ---UploadRckInf---

        #region ---UploadEluCnf---

        /// <summary>
        /// Same pattern as UploadRckInf, reading lelu. into _lelu.
        /// </summary>
        private int UploadEluCnf()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lelu.", 'R');
                if (ret == 0)
                {
                    byte[] temp;
                    ret = _cbmFile.Read(out temp);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        _lelu = LELU.FromByteArray(temp);
                    }
                }
            }
            return ret;
        }        
        #endregion ---UploadEluCnf---

        #region ---GetError---

        /// <summary>
        /// Returns null both when the lerr. read fails and when the record read has Code 0, so
        /// callers cannot tell a transfer failure from no error. Otherwise it returns the filled
        /// LERR.
        /// </summary>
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
            if (ret != 0)
            {
                return null;
            }
            if (lerr.Code == 0)
            {
                return null;
            }
            return lerr;
        }

        #endregion ---GetError---

        #region ---GetKeyOperationEvent---

        /// <summary>
        /// Returns null only when Open or Read fails; every successful read is passed to
        /// LEVT.FromByteArray.
        /// </summary>
        private LEVT GetKeyOperationEvent()
        {
            int ret = 0;
            byte[] temp = null;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("levt.", 'R');
                if (ret == 0)
                {
                    ret = _cbmFile.Read(out temp);
                    _cbmFile.Close();
                }
            }
            if (ret != 0)
            {
                return null;
            }
            return LEVT.FromByteArray(temp);
        }

        #endregion ---GetKeyOperationEvent---

        #region ---CreateLENVFile---

        /// <summary>
        /// Builds environment bytes from a clone of _lenv, leaving the cached copy unchanged.
        /// Fields from _envPar are copied first when it is set. The values assigned after that come
        /// from engine state and take precedence, InjIn included, which _syncInj decides even when
        /// _envPar supplies one.
        /// </summary>
        private byte[] CreateLENVFile()
        {
            LENV lenvData = _lenv.Clone();
            if (_envPar != null)
            {
                lenvData.Relay1 = _envPar.Relay1;
                lenvData.Relay2 = _envPar.Relay2;
                lenvData.Relay3 = _envPar.Relay3;
                lenvData.Relay4 = _envPar.Relay4;
                lenvData.Sprot = _envPar.Sprot;
                lenvData.ExtS = _envPar.ExtS;
                lenvData.PdErr = _envPar.PdErr;
                lenvData.InjIn = _envPar.InjIn;
                lenvData.FastLC = _envPar.FastLC;
                lenvData.SpMxfl = _envPar.SpMxfl;
                // SpMxml is taken from _envPar only when SpMxfl is 3; otherwise the clone keeps
                // _lenv's value.
                if (lenvData.SpMxfl == 3)
                {
                    lenvData.SpMxml = _envPar.SpMxml;
                }
            }
            lenvData.Press = GetPress();
            lenvData.InjIn = (byte)(_syncInj ? 1 : 0);
            lenvData.Ainj = (byte)(_useSIL ? 1 : 0);
            lenvData.AutozA = (byte)(_autoZero1 ? 1 : 0);
            lenvData.AutozB = (byte)(_autoZero2 ? 1 : 0);
            lenvData.AdUse = GetADuse();
            lenvData.AdUse2 = GetADuse2();
            // Only buffers marked in _bufUse get a new sample rate; unused indexes keep the rate
            // cloned from _lenv. Example: with only _bufUse[2] true, only SetSmpRate(2, ...) is
            // called.
            for (int idx = 0; idx < 11; idx++)
            {
                if (_bufUse[idx])
                {
                    lenvData.SetSmpRate(idx, (ushort)_smpRate[idx]);
                }
            }
            return lenvData.ToByteArray();
        }

        #endregion ---CreateLENVFile---

        #region ---CreateLTBLFile---

        /// <summary>
        /// Builds table bytes from a clone of _silPar with all rows and overlap fields cleared.
        /// With parameterOnly true, only parameters remain. Otherwise one row is added: _silTbl, or
        /// a placeholder with ISMP and FSMP 0xffff and INJ 1 when _silTbl is null. The overlap
        /// switch, time and ID are restored only when an overlap ID is set (not 0xffff).
        /// </summary>
        private byte[] CreateLTBLFile(bool parameterOnly = false)
        {
            /// clone original silPar to keep parameter value.
            LTBL silParCopy = _silPar.Clone();
            silParCopy.ClearSilTbl();
            silParCopy.ClearRepTbl();
            // The overlap fields are zeroed so that they appear in the output only if the branch
            // below restores them.
            silParCopy.Par2.OverLapSw = 0;
            silParCopy.Par2.OverLapTm = 0;
            silParCopy.Par2.OverLapID = 0;
            if (!parameterOnly)
            {
                SilTbl silTbl = _silTbl;
                if (silTbl == null)
                {
                    silTbl = new SilTbl();
                    silTbl.ISMP = 0xffff;
                    silTbl.FSMP = 0xffff;
                    silTbl.INJ = 1;
                }
                silParCopy.AddSilTbl(silTbl);
                // Example: after ClearOverlapInjection, _overlapID is 0xffff, so all three overlap
                // fields stay 0 in the output.
                if (_overlapID != 0xffff)
                {
                    silParCopy.Par2.OverLapSw = _silPar.Par2.OverLapSw;
                    silParCopy.Par2.OverLapTm = _silPar.Par2.OverLapTm;
                    silParCopy.Par2.OverLapID = (ushort)_overlapID;
                }
            }
            return silParCopy.ToByteArray();
        }

        /// <summary>
        /// Uses the same cloning and clearing as CreateLTBLFile, but the single row is _ovlTbl (or
        /// the same placeholder). OverLapID is always set from _overlapID, while OverLapSw and
        /// OverLapTm keep the values cloned from _silPar.
        /// </summary>
        private byte[] CreateLTLOFile()
        {
            /// clone original silPar to keep parameter value.
            LTBL silParCopy = _silPar.Clone();
            silParCopy.ClearSilTbl();
            silParCopy.ClearRepTbl();
            silParCopy.Par2.OverLapID = (ushort)_overlapID;
            SilTbl silTbl = _ovlTbl;
            if (silTbl == null)
            {
                silTbl = new SilTbl();
                silTbl.ISMP = 0xffff;
                silTbl.FSMP = 0xffff;
                silTbl.INJ = 1;
            }
            silParCopy.AddSilTbl(silTbl);
            return silParCopy.ToByteArray();
        }

        #endregion ---CreateLTBLFile---

        #region ---CreateLPRGFile---

        /// <summary>
        /// Create lprg.0 file.
        /// </summary>
        /// <returns>LPRG data in byte array ptype.</returns>
        private byte[] CreateLPRGFile()
        {
            LPRG lprgData = new LPRG();
            // Programs are merged in _prgList order, and pairs with a null Program are skipped. An
            // empty list therefore yields the bytes of a fresh LPRG.
            foreach (ProgramPair p in _prgList)
            {
                if (p.Program != null)
                {
                    lprgData.Merge(p.Program);
                }
            }            
            // The over-stop-time check only reports code 6 through NotifyCbmError; the bytes are
            // still returned and written.
            if (lprgData.IsOverStopTime())
            {
                /// Warning parameter Over Stoptime
                NotifyCbmError(6, null);
            }
            return lprgData.ToByteArray();
        }

        #endregion ---CreateLPRGFile---

        #region ---GetStopTime---

        /// <summary>
        /// Preview returns PREVIEW_STOPTIME unchanged. Otherwise the result is the larger of
        /// _stopTime and GetAcqEndTime. Example: _stopTime 5 with a latest used acquisition end of
        /// 12 gives 12; _stopTime 20 gives 20.
        /// </summary>
        private int GetStopTime(bool preview = false)
        {
            if (preview)
            {
                /// Preview Dummy Run
                return PREVIEW_STOPTIME;
            }
            int stopTime = _stopTime;
            int acqEndTime = GetAcqEndTime();
            if (acqEndTime > stopTime)
            {
                stopTime = acqEndTime;
            }
            return stopTime;
        }

        /// <summary>
        /// Finds the latest acquisition end time over used buffers 0 to 10, except index 6, with 3
        /// as the floor. Example: buffer 1 is used and ends at 10, buffer 6 is used and ends at 30,
        /// and buffer 3 is unused at 50, so the result is 10. With no used buffers the result is 3.
        /// </summary>
        private int GetAcqEndTime()
        {
            int acqEndTime = 3;
            for (int idx = 0; idx < 11; idx++)
            {
                if (idx != 6 && _bufUse[idx]
                    && _acqEndTime[idx] > acqEndTime)
                {
                    acqEndTime = _acqEndTime[idx];
                }
            }
            return acqEndTime;
        }

        #endregion ---GetStopTime---

        #region ---GetMode, GetSlvMod---

        /// <summary>
        /// Maps _pumpMode to codes 0 to 4 in the listed order; any other value falls to 0, the same
        /// code as Even.
        /// </summary>
        private byte GetSlvMod()
        {
            byte slvMod = 0;
            switch (_pumpMode)
            {
                case PumpMode.Even:
                    slvMod = 0;
                    break;
                case PumpMode.PeakFull:
                    slvMod = 1;
                    break;
                case PumpMode.PeakAll:
                    slvMod = 2;
                    break;
                case PumpMode.ESI:
                    slvMod = 3;
                    break;
                case PumpMode.APCI:
                    slvMod = 4;
                    break;
                default:
                    slvMod = 0;
                    break;
            }
            return slvMod;
        }

        /// <summary>
        /// Maps _pressureUnit to 0 to 3; an unlisted unit leaves 0, the same code as kgf_cm2.
        /// </summary>
        private byte GetPress()
        {
            byte press = 0;
            switch (_pressureUnit)
            {
                case EnumPressureUnitType.kgf_cm2:
                    press = 0;
                    break;
                case EnumPressureUnitType.psi:
                    press = 1;
                    break;
                case EnumPressureUnitType.bar:
                    press = 2;
                    break;
                case EnumPressureUnitType.MPa:
                    press = 3;
                    break;
                default:
                    break;
            }
            return press;
        }

        /// <summary>
        /// Packs _bufUse[0..6] into bits 0 to 6, with buffer i at bit i. Example: buffers 0 and 2
        /// used gives 0x05. Bit 7 is never set.
        /// </summary>
        private byte GetADuse()
        {
            byte adUse = 0;
            byte bit = 0x01;
            for (int i = 0; i < 7; i++)
            {
                if (_bufUse[i])
                {
                    adUse |= bit;
                }
                bit <<= 1;
            }
            return adUse;
        }

        /// <summary>
        /// Packs _bufUse[7..10] into bits 0 to 3, so buffer 7 is bit 0. Example: buffers 7 and 9
        /// used gives 0x05, and bits 4 to 7 stay clear. Together with GetADuse this covers all
        /// eleven buffers.
        /// </summary>
        private byte GetADuse2()
        {
            byte adUse = 0;
            byte bit = 0x01;
            for (int i = 7; i < 11; i++)
            {
                if (_bufUse[i])
                {
                    adUse |= bit;
                }
                bit <<= 1;
            }
            return adUse;
        }

        #endregion ---GetMode, GetSlvMod---

        #region ---StartWaitRack, ClearWaitRack---

        /// <summary>
        /// Sends a rack-wait command for _waitRackNo 1, 2 or 3, which become arguments 1, 2 and 4;
        /// for example, 3 sends "WAITRCK 4". Negative numbers, zero and values above 3 send
        /// nothing, and nothing is sent while the device is closed.
        /// </summary>
        private void StartWaitRack()
        {
            if (_waitRackNo < 0)
            {
                return;
            }
            string waitRackCommand = string.Empty;
            switch (_waitRackNo)
            {
                case 1:
                    waitRackCommand = "WAITRCK 1";
                    break;
                case 2:
                    waitRackCommand = "WAITRCK 2";
                    break;
                case 3:
                    waitRackCommand = "WAITRCK 4";
                    break;
                default:
                    break;
            }
            if (waitRackCommand == string.Empty)
            {
                return;
            }
            if (_cbmDevice.Opened)
            {
                lock (_cbmDevice)
                {
                    _cbmCommand.Exec(waitRackCommand);
                }
            }
        }

        /// <summary>
        /// Clears both rack fields to -1 even when the device is closed, then sends "WAITRCK 0"
        /// only if the device is open.
        /// </summary>
        private void ClearWaitRack()
        {
            _waitRackNo = -1;
            _waitRackCode = -1;
            if (_cbmDevice.Opened)
            {
                lock (_cbmDevice)
                {                    
                    _cbmCommand.Exec("WAITRCK 0");
                }
            }
        }

        /// <summary>
        /// Returns the Exec result of "AUXOPE 1" for on or "AUXOPE 2" for off.
        /// </summary>
        private int SetPumpOn(bool pumpOn = true)
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                if (pumpOn)
                {
                    ret = _cbmCommand.Exec("AUXOPE 1");
                }
                else
                {
                    ret = _cbmCommand.Exec("AUXOPE 2");
                }
            }
            return ret;
        }

        /// <summary>
        /// Same shape as SetPumpOn, using "AUXOPE 4" and "AUXOPE 8".
        /// </summary>
        private int SetOvenOn(bool ovenOn = true)
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                if (ovenOn)
                {
                    ret = _cbmCommand.Exec("AUXOPE 4");
                }
                else
                {
                    ret = _cbmCommand.Exec("AUXOPE 8");
                }
            }
            return ret;
        }

        /// <summary>
        /// Reads STATUS1 from _lmon once to choose a path. When the STATUS1_ACTIVATE bit is clear,
        /// an ACT command is sent directly. When the bit is set, activation only switches on the
        /// pump or oven that is in use but currently off, through SetPumpOn and SetOvenOn, which
        /// take the lock themselves; deactivation still sends "ACT -1". Sleep is cleared before any
        /// activation.
        /// </summary>
        private int SetActOn(bool actOn = true)
        {
            int ret = 0;
            uint s1 = _lmon.STATUS1;
            if ((s1 & STATUS1_ACTIVATE) == 0x00)
            { 
                lock (_cbmDevice)
                {
                    if (actOn)
                    {
                        if (Sleep)
                        {
                            Sleep = false;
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
                if (actOn)
                {
                    if (Sleep)
                    {
                        Sleep = false;
                    }
                    if (_componentConfig.IsPumpUsed && !PumpOn)
                    {
                        ret = SetPumpOn(true);
                    }
                    if (IsOvenUsed && !OvenOn)
                    {
                        ret = SetOvenOn(true);
                    }
                }
                else
                {
                    lock (_cbmDevice)
                    {
                        ret = _cbmCommand.Exec("ACT -1");
                    }
                }
            }
            return ret;
        }
        #endregion ---StartWaitRack, ClearWaitRack---

        #region ---LoadLPIF, SaveLPIF---

        /// <summary>
        /// Same pattern as the other uploads: _lpif is replaced only when the lpif. read succeeds.
        /// </summary>
        private int LoadLPIF()
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                ret = _cbmFile.Open("lpif.", 'R');
                if (ret == 0)
                {
                    byte[] temp;
                    ret = _cbmFile.Read(out temp);
                    _cbmFile.Close();
                    if (ret == 0)
                    {
                        _lpif = LPIF.FromByteArray(temp);
                    }
                }
            }
            return ret;
        }

        /// <summary>
        /// With no _lpif loaded, nothing is written and 0 is returned. Otherwise the serialised
        /// _lpif is written and the Write result is returned.
        /// </summary>
        private int SaveLPIF()
        {
            int ret = 0;
            if (_lpif != null)
            {
                lock (_cbmDevice)
                {
                    ret = _cbmFile.Open("lpif.", 'W');
                    if (ret == 0)
                    {
                        byte[] temp = _lpif.ToByteArray();
                        int written;
                        ret = _cbmFile.Write(temp, 0, temp.Length, out written);
                        _cbmFile.Close();
                    }
                }
            }
            return ret;
        }

        #endregion ---LoadLPIF, SaveLPIF---

        #region ---LoadSystemCheckLastResult, SaveSystemCheckLastResult---

        /// <summary>
        /// Translates the stored byte: 0x01 is pass and 0x02 is fail. Any other value, or a missing
        /// _lpif, means not run with an empty date. The date is formatted only for pass or fail.
        /// </summary>
        private void LoadSystemCheckLastResult()
        {
            if (_lpif == null)
            {
                _systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN;
                _systemCheckLastDateChecked = string.Empty;
                return;
            }
            switch (_lpif.SystemCheckLastResult)
            {
                case 0x01:
                    _systemCheckLastResult = SystemCheckSummary.RESULT_PASS;
                    _systemCheckLastDateChecked = VPReport.FormatDateChecked(_lpif.SystemCheckLastDate);
                    break;
                case 0x02:
                    _systemCheckLastResult = SystemCheckSummary.RESULT_FAIL;
                    _systemCheckLastDateChecked = VPReport.FormatDateChecked(_lpif.SystemCheckLastDate);
                    break;
                case 0x00:
                default:
                    _systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN;
                    _systemCheckLastDateChecked = string.Empty;
                    break;
            }
        }

        /// <summary>
        /// Only pass or fail is stored; any other result returns before _lpif is touched. The date
        /// is replaced only when _systemCheckLastDateChecked parses, so an unparsable string keeps
        /// the previous date. The whole record is then written back through SaveLPIF.
        /// </summary>
        private void SaveSystemCheckLastResult()
        {
            int result = 0x00;
            if (_systemCheckLastResult == SystemCheckSummary.RESULT_PASS)
            {
                result = 0x01;
            }
            else if (_systemCheckLastResult == SystemCheckSummary.RESULT_FAIL)
            {
                result = 0x02;
            }
            else
            {
                return;
            }
            // Like LoadSystemCheckLastResult, nothing is stored when _lpif was never loaded.
            if (_lpif == null)
            {
                return;
            }
            _lpif.SystemCheckLastResult = (byte)result;
            DateTime dateChecked;
            if (VPReport.TryParseDateChecked(_systemCheckLastDateChecked, out dateChecked))
            {
                _lpif.SystemCheckLastDate = dateChecked;
            }
            SaveLPIF();
        }

        #endregion ---LoadSystemCheckLastResult, SaveSystemCheckLastResult---

        #region ---GetPdaAddress---

        /// <summary>
        /// Queries the link state first and fetches the address only when that state is 1, trimming
        /// the reply. A zero return with an empty address means either the link state was not 1 or
        /// the reply was empty.
        /// </summary>
        private int GetPdaAddress(out string pdaAddress)
        {
            pdaAddress = string.Empty;
            int ret = 0;
            int lnkState;
            ret = _cbmCommand.Monit("SETLNK", out lnkState);
            if (ret == 0 && lnkState == 1)
            {
                string pdaip;
                ret = _cbmCommand.Monit("SETLNK$", out pdaip);
                if (ret == 0 && (!string.IsNullOrEmpty(pdaip)))
                {
                    pdaAddress = pdaip.Trim();
                }
            }
            return ret;
        }

        #endregion ---GetPdaAddress---

        #region ---Proc class---

        /// <summary>
        /// Pairs a program number with its LPRG; CreateLPRGFile merges the Program of each pair and
        /// skips null ones.
        /// </summary>
        private class ProgramPair
        {
            #region ====RXgn^====
            public ProgramPair()
            { }

            public ProgramPair(int number, LPRG program)
            {
                ProgramNumber = number;
                Program = program;
            }
            #endregion ====RXgn^====

            #region ====vp[e B====
            public int ProgramNumber { get; set; }
            public LPRG Program { get; set; }
            #endregion ====vp[e B====
        }

        /// <summary>
        /// Queue entry pairing an error code with an optional LERR; new items hold 0 and null.
        /// </summary>
        private class CbmErrorQueueItem
        {
            private int _code;
            private LERR _err;

            public int Code
            {
                get { return _code; }
                set { _code = value; }
            }

            public LERR Err
            {
                get { return _err; }
                set { _err = value; }
            }

            public CbmErrorQueueItem()
            {
                _code = 0;
                _err = null;
            }
        }

        private class AcqData
        {
            public AcqData()
            { }
        }

        /// <summary>
        /// Holds per-run system-check data in settable properties. The interface members read the
        /// engine's state or forward to engine methods, so State, LastResult and LastDateChecked
        /// reflect the engine at the time of each call.
        /// </summary>
        private class CbmSystemCheck : ICbmSystemCheck
        {
            private CommunicationEngine _parent;

            public EnumSystemCheckMode Mode { get; set; }
            public FlagSystemCheckReportType ReportType { get; set; }
            public SystemCheckReportData Result { get; set; }
            public SystemCheckComponent[] CheckComponents { get; set; }
            public int CurrentIndex { get; set; }
            public int CurrentStartTime { get; set; }
            public SystemCheckResult PdaResult { get; set; }

            public CbmSystemCheck(CommunicationEngine parent)
            {
                this._parent = parent;
                Mode = EnumSystemCheckMode.Normal;
                ReportType = FlagSystemCheckReportType.RPT_DISPLAY;
                Result = null;
                CheckComponents = null;
                CurrentIndex = 0;
                CurrentStartTime = 0;
            }

            #region ===ICbmSystemCheck===

            public EnumSystemCheckState State
            {
                get { return _parent.SystemCheckRunState; }
            }

            public string LastResult
            {
                get { return _parent.SystemCheckLastResult; }
            }

            public string LastDateChecked
            {
                get { return _parent.SystemCheckLastDateChecked; }
            }

            public bool DoSystemCheck(EnumSystemCheckMode mode, FlagSystemCheckReportType reportType)
            {
                return _parent.DoSystemCheck(mode, reportType);
            }

            public void CancelSystemCheck()
            {
                _parent.CancelSystemCheck();
            }

            public SystemCheckReportData GetResult()
            {
                return _parent.GetSystemCheckResult();
            }

            public SystemCheckTimeTable GetTimeTable()
            {
                return _parent.GetSystemCheckTimeTable();
            }

            public SystemCheckProgress GetProgress()
            {
                return _parent.GetSystemCheckProgress();
            }

            #endregion ===ICbmSystemCheck===
        }

        /// <summary>
        /// Keeps auto-purge state locally, starting as Done with new status and method objects.
        /// Only DoAutoPurge and CancelAutoPurge are passed on to the engine.
        /// </summary>
        private class CbmAutoPurge : ICbmAutoPurge
        {
            private CommunicationEngine _parent;

            private EnumAutoPurgeRunState _state;
            private AutoPurgeStatusData _status;
            private AutoPurgeMethodData _method;
            private int _currentStartTime;
            private int _currentElapsedTime;
            private bool _isStandAlone;
            private bool _executeBeforeRun;

            public int CurrentStartTime
            {
                get { return _currentStartTime; }
                set { _currentStartTime = value; }
            }
            public int CurrentElapsedTime
            {
                get { return _currentElapsedTime; }
                set { _currentElapsedTime = value; }
            }
            
            /// <summary>
            /// Zeroes progress and times and sets seven line entries and four sampler entries to
            /// Wait. LineStatus and SamplerStatus must hold at least that many elements, or the
            /// loops throw.
            /// </summary>
            public void InitializeStatus()
            {
                _status.Progress = 0;
                _status.RemainTime = 0;
                _status.TotalTime = 0;
                for (int i = 0; i < 7; i++)
                {
                    _status.LineStatus[i] = EnumAutoPurgeStatus.Wait;
                }
                for (int i = 0; i < 4; i++)
                {
                    _status.SamplerStatus[i] = EnumAutoPurgeStatus.Wait;
                }
            }

            public CbmAutoPurge(CommunicationEngine parent)
            {
                _parent = parent;
                _executeBeforeRun = false;
                _state = EnumAutoPurgeRunState.Done;
                _status = new AutoPurgeStatusData();
                _method = new AutoPurgeMethodData();
            }

            #region ===ICbmAutoPurge===

            public bool DoAutoPurge(bool isStandAlone)
            {
                return _parent.DoAutoPurge(isStandAlone);
            }

            public void CancelAutoPurge(int line)
            {
                _parent.CancelAutoPurge(line);
            }

            public EnumAutoPurgeRunState State
            {
                get { return _state; }
                set { _state = value; }
            }

            public AutoPurgeStatusData Status 
            {
                get { return _status; }
                set { _status = value; }
            }

            public AutoPurgeMethodData Method
            {
                get { return _method; }
                set { _method = value; }
            }

            public bool IsStandAlone
            {
                get { return _isStandAlone; }
                set { _isStandAlone = value; }
            }

            public bool ExecuteBeforeRun
            {
                get { return _executeBeforeRun; }
                set { _executeBeforeRun = value; }
            }
            
            #endregion ===ICbmAutoPurge===
        }

        /// <summary>
        /// Values are read through the interface, but the internal setters limit writes to the same
        /// assembly; all values start at zero.
        /// </summary>
        private class CbmAuxConfig : ICbmAuxConfig
        {
            private double _maximumInjectionVolume;
            private double _needleLoopVolume;
            private double _valveLoopVolume;
            private int _rackOrder;

            #region ---ICbmAuxConfig---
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
            #endregion ---ICbmAuxConfig---

            public CbmAuxConfig()
            {
                _maximumInjectionVolume = 0.0;
                _needleLoopVolume = 0.0;
                _valveLoopVolume = 0.0;
                _rackOrder = 0;
            }
        }

        #endregion ---Proc class---

        #endregion ====mr[gp am[g====
    }
}
