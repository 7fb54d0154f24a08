/*
 * Keeps the connection's helper routines and the small classes it nests. The last system check
 * result moves between a byte code and date in _lpif and the summary string and date fields, in
 * either direction, with SaveLPIF writing it back. Device queries go through _cbmCommand, and
 * device file writes go through _cbmFile while holding a lock on _cbmDevice. The nested
 * CbmSystemCheck and CbmAutoPurge objects forward their actions to the parent CbmConnection.
 * CbmSystemCheck reads its live state from the parent, while CbmAutoPurge keeps its own run data.
 */
namespace Calvetix.LCDriver.CBM20A.CbmNet
{
    using System;
    using Calvetix.LCDriver.CbmNet;
    using Calvetix.LCDriver.CommonData;

    public partial class CbmConnection : ICbmConnection_CBM20A
    {
        #region systemcheck functions
        /// <summary>
        /// Turns the stored byte into a summary string and a display date. Code 1 gives RESULT_PASS
        /// and code 2 gives RESULT_FAIL, each with the formatted date. Any other code, such as 0 or
        /// 3, gives RESULT_NOTRUN with an empty date, so an unknown code never shows an old date.
        /// </summary>
        private void LoadSystemCheckLastResult()
        {
            // Without a loaded _lpif the result reads as not run instead of failing on a null
            // object.
            if (_lpif == null)
            {
                _systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN;
                _systemCheckLastDateChecked = string.Empty;
                return;
            }
            switch (_lpif.SystemCheckLastResult)
            {
                case 1: // pass
                    _systemCheckLastResult = SystemCheckSummary.RESULT_PASS;
                    _systemCheckLastDateChecked = VPReport.FormatDateChecked(_lpif.SystemCheckLastDate);
                    break;
                case 2: // fail
                    _systemCheckLastResult = SystemCheckSummary.RESULT_FAIL;
                    _systemCheckLastDateChecked = VPReport.FormatDateChecked(_lpif.SystemCheckLastDate);
                    break;
                default:
                    _systemCheckLastResult = SystemCheckSummary.RESULT_NOTRUN;
                    _systemCheckLastDateChecked = string.Empty;
                    break;
            }
        }
        /// <summary>
        /// Does the reverse of LoadSystemCheckLastResult: PASS becomes 1 and FAIL becomes 2. Any
        /// other result, such as RESULT_NOTRUN, returns before _lpif is touched, so nothing is
        /// stored or saved.
        /// </summary>
        private void SaveSystemCheckLastResult()
        {
            var v = 0;
            if (_systemCheckLastResult == SystemCheckSummary.RESULT_PASS)
            {
                v = 1;
            }
            else if (_systemCheckLastResult == SystemCheckSummary.RESULT_FAIL)
            {
                v = 2;
            }
            else
            {
                return;
            }
            _lpif.SystemCheckLastResult = (byte)v;

            DateTime dateChecked;
            // The stored date changes only when the date string parses. Otherwise the new result
            // byte is saved next to the previous date.
            if (VPReport.TryParseDateChecked(_systemCheckLastDateChecked, out dateChecked))
            {
                _lpif.SystemCheckLastDate = dateChecked;
            }
            SaveLPIF();
        }
        #endregion

        #region CbmPdaConnect functions
        /// <summary>
        /// Returns the status of the last Monit call made. pdaAddress stays empty unless SETLNK
        /// reports 1 and SETLNK$ returns non-empty text, which is then trimmed. For example, a
        /// result of 0 gives ret 0 and an empty address. A nonzero ret from the first call skips
        /// the second.
        /// </summary>
        private int GetPdaAddress(out string pdaAddress)
        {
            pdaAddress = string.Empty;
            var ret = 0;
            int result;
            // LCNET enable?
            ret = _cbmCommand.Monit("SETLNK", out result);
            if (ret == 0)
            {
                if (result == 1)
                {
                    // get pda ip address
                    string ipaddress;
                    // This overwrites ret, so a failure here is what the caller gets back.
                    ret = _cbmCommand.Monit("SETLNK$", out ipaddress);
                    if (ret == 0 && !string.IsNullOrEmpty(ipaddress))
                    {
                        pdaAddress = ipaddress.Trim();
                    }
                }
            }
            return ret;
        }
        #endregion

        #region IDisposable members
        public void Dispose()
        {
            Dispose(true);
        }
        /// <summary>
        /// Disconnect runs before Terminate, and both run whatever disposing is.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            Disconnect();
            Terminate();
        }
        #endregion

        #region connection key functions
        /// <summary>
        /// Always returns 0, so a key mismatch never stops the connection. A mismatch is only
        /// recorded in _connectKeyInfo for GetConnectKeyMessage. When the ConnectionKey setting is
        /// empty, the device is not queried at all.
        /// </summary>
        private int CheckConnetionKey()
        {
            if (string.IsNullOrEmpty(OptionalSettings.Settings.ConnectionKey))
            {
                return 0;
            }

            var encryptedKeyFromDevice = "";
            var plainTextKeyExpected = "";

            // The return code of MonitText is not checked. The device is read before the _lcnf
            // check, so it is queried even when the check below returns early.
            _cbmCommand.MonitText("PCKEY$", out encryptedKeyFromDevice);
            if (_lcnf == null || _lcnf.SclInf == null)
            {
                // LCNF is not loaded yet
                return 0;
            }

            // The device's encrypted key is checked against the StSerial value from the loaded
            // _lcnf.
            plainTextKeyExpected = _lcnf.SclInf.StSerial;
            var validationResult = "";
            if (!RSAKeyEncryptorWrapper.CheckConnectionKey(encryptedKeyFromDevice, plainTextKeyExpected, out validationResult))
            {
                // This is set only on a failed check, so after a success it keeps whatever it held
                // before.
                _connectKeyInfo = validationResult;
            }
            return 0;
        }

        public string GetConnectKeyMessage()
        {
            return _connectKeyInfo;
        }
        #endregion

        #region FRC functions
        /// <summary>
        /// Sends the bytes of _lfrc to the device file "lfrc.0", opened with 'W'. The lock on
        /// _cbmDevice keeps other device access from coming between open, write and close. Returns
        /// 0 when _lfrc is null. The file is closed only after a successful open, and it is closed
        /// even when Write fails, whose error is returned.
        /// </summary>
        private int DownloadFrcPar()
        {
            int ret = 0;
            if (_lfrc != null)
            {
                lock (_cbmDevice)
                {
                    ret = _cbmFile.Open("lfrc.0", 'W');
                    if (ret == 0)
                    {
                        var buff = _lfrc.ToByteArray();
                        ret = _cbmFile.Write(buff, 0, buff.Length);
                        _cbmFile.Close();
                    }
                }
            }
            return ret;
        }
        /// <summary>
        /// Reads the FRCDRN state (0 off, 1 on) and sends Exec only when it differs from the
        /// request. For example, status 1 with frcOn false sends Exec, while status 1 with frcOn
        /// true does nothing and returns 0. A status other than 0 or 1 leads to no Exec.
        /// </summary>
        private int SetFrcOn(bool frcOn = true)
        {
            int ret = 0;
            lock (_cbmDevice)
            {
                // 0:off 1:on
                int status;
                ret = _cbmCommand.Monit("FRCDRN", out status);
                if (ret == 0)
                {
                    if ((status == 0 && frcOn) || (status == 1 && !frcOn))
                    {
                        ret = _cbmCommand.Exec("FRCDRN");
                    }
                }
            }
            return ret;
        }
        #endregion

        #region Methods for50L
        /// <summary>
        /// Holds eleven names, lbuf.0 through lbuf.10, so an index from 0 to 10 picks a file.
        /// </summary>
        private static readonly string[] _lbufName = { "lbuf.0", "lbuf.1", "lbuf.2", "lbuf.3", "lbuf.4", "lbuf.5", "lbuf.6", "lbuf.7", "lbuf.8", "lbuf.9", "lbuf.10", };
        private static readonly short[] OVENTCODES = new short[] { 49, 176, 177, 178 };
        /// <summary>
        /// Holds four entries, as OVENTCODES does, and each mask has a single bit set, from bit 26
        /// to bit 29.
        /// </summary>
        private static readonly uint[] OVENONMASKS = new uint[] { 0x4000000, 0x8000000, 0x10000000, 0x20000000 };
        private static readonly int DEFAULT_SYSTEMSTOPTIME = 100;
        #endregion

        #region local class
        /// <summary>
        /// The setters are internal, so only this assembly fills in the values. Callers see all
        /// zeros until they are set.
        /// </summary>
        class CbmAuxConfig : ICbmAuxConfig
        {
            private double _maximumInjectionVolume;
            private double _needleLoopVolume;
            private double _valveLoopVolume;
            private int _rackOrder;
            #region properties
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
            #endregion
            public CbmAuxConfig()
            {
                _maximumInjectionVolume = 0.0;
                _needleLoopVolume = 0.0;
                _valveLoopVolume = 0.0;
                _rackOrder = 0;
            }
        }
        /// <summary>
        /// Pairs an error code with its LERR record. Err is null until it is assigned.
        /// </summary>
        class CbmErrorQueueItem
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
        #endregion

        #region class AcqData
        class AcqData
        {
            public AcqData()
            {
            }
        }
        #endregion
        #region class CbmSystemCheck
        /// <summary>
        /// State, LastResult and LastDateChecked are read from the parent on every access, and all
        /// actions are forwarded to the parent. The other properties only hold per-run data that
        /// this object keeps.
        /// </summary>
        class CbmSystemCheck : ICbmSystemCheck
        {
            private CbmConnection _parent;
            public EnumSystemCheckMode Mode { get; set; }
            public FlagSystemCheckReportType ReportType { get; set; }
            public SystemCheckReportData Result { get; set; }
            public SystemCheckComponent[] CheckComponents { get; set; }
            public int CurrentIndex { get; set; }
            public int CurrentStartTime { get; set; }
            public SystemCheckResult PdaResult { get; set; }

            public CbmSystemCheck(CbmConnection parent)
            {
                _parent = parent;
                Mode = EnumSystemCheckMode.Check;
                ReportType = FlagSystemCheckReportType.None;
                Result = null;
                CheckComponents = null;
                CurrentIndex = 0;
                CurrentStartTime = 0;
            }

            #region public functions
            public EnumSystemCheckState State => _parent.SystemCheckRunState;
            public string LastResult => _parent.SystemCheckLastResult;
            public string LastDateChecked => _parent.SystemCheckLastDateChecked;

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
            #endregion
        }
        #endregion
        #region class CbmAutoPurge
        /// <summary>
        /// Actions are forwarded to the parent as in CbmSystemCheck, but the run state, status and
        /// method data live in this object.
        /// </summary>
        class CbmAutoPurge : ICbmAutoPurge
        {
            private CbmConnection _parent;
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
            /// Resets progress and both times to zero, then clears 9 line slots and 4 sampler
            /// slots. The LineStatus and SamplerStatus arrays must hold at least that many entries.
            /// </summary>
            public void InitializeStatus()
            {
                _status.Progress = 0;
                _status.RemainTime = 0.0;
                _status.TotalTime = 0.0;
                for (int line = 0; line < 9; line++)
                    _status.LineStatus[line] = EnumAutoPurgeStatus.None;
                for (int sampler = 0; sampler < 4; sampler++)
                    _status.SamplerStatus[sampler] = EnumAutoPurgeStatus.None;
            }

            /// <summary>
            /// Starts stopped, not set to execute before a run, with new status and method objects.
            /// InitializeStatus is not called here.
            /// </summary>
            public CbmAutoPurge(CbmConnection parent)
            {
                _parent = parent;
                _executeBeforeRun = false;
                _state = EnumAutoPurgeRunState.Stop;
                _status = new AutoPurgeStatusData();
                _method = new AutoPurgeMethodData();
            }
            #region public functions
            public bool DoAutoPurge(bool isStandAlone)
            {
                return _parent.DoAutoPurge(isStandAlone);
            }
            public void CancelAutoPurge(int line)
            {
                _parent.CancelAutoPurge(line);
            }
            #endregion
            #region properties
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
            #endregion
        }
        #endregion
        #region Program related
        /// <summary>
        /// Pairs a program number with its LPRG.
        /// </summary>
        class ProgramPair
        {
            public ProgramPair()
            {
            }
            public ProgramPair(int number, LPRG program)
            {
                ProgramNumber = number;
                Program = program;
            }
            public int ProgramNumber
            {
                get;
                set;
            }
            public LPRG Program
            {
                get;
                set;
            }
        }
        #endregion
    }
}
