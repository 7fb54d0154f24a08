/*
 * Drives one gas-chromatograph detector through text firmware commands: a parameter code or typed
 * call becomes a command string, built from the detector number or from a heater or gas-controller
 * port in the copied configuration, and is passed to the inherited SetValue, GetValue or
 * MonitValue helpers. Sampling rate, acquisition on/off, stop time and delay time are only kept in
 * fields that the parameter switches read and write. Shared on/off registers such as DCON, PCON,
 * DADJ and EFON are changed by a read-modify-write of a single bit, so the bits of other detectors
 * and ports are kept. The constructor reads the SDN channel value once, and the subtract-detector
 * calls depend on it; MonitIntensity works out its command on first use and caches it.
 * Reference-gas and discharge-gas calls are thin aliases onto the H2 and makeup channels of the
 * main port.
 */
using System;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.Comn;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Tools;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    /// <summary>
    /// 検出器
    /// </summary>
    internal class GCDetector : GCUnitBase
                                    , IGCZInstrumentDetector
                                    , IDirectMode
                                    , IGCZInstrumentDetectorMakeupFlow
                                    , IGCZInstrumentDetectorH2Flow
                                    , IGCZInstrumentDetectorAirFlow
                                    , IGCZDetector_ParameterOperationByCode
    {
        /// <summary>Detector No</summary>
        private DetNo _detNo;
        /// <summary>検出器番号</summary>
        private DetNum _detNum;


        /// <summary>
        /// Private copy of the configuration made in the constructor. Its HeaterPort,
        /// PreheaterPort, DetAPCPort, DetAPCPortR and BaseRate values select the command for almost
        /// every heater, flow, readiness and program method, so a wrong port here redirects all of
        /// those calls.
        /// </summary>
        private GCZDetectorConfig _detConfig;

        /// <summary>
        /// Only a local value with no device command. The constructor replaces the default with the
        /// configured BaseRate. It can later be changed through SetParameter(SamplingRate) or
        /// SetSamplingRate, and GetBunchingCount divides it by BaseRate.
        /// </summary>
        private float _samplingRate = 40.0f;
        /// <summary>
        /// Acquisition on/off flag. It is only stored here and reported back:
        /// SetParameter(SignalOn) treats any nonzero value as true, and GetParameter returns it as
        /// 1.0 or 0.0.
        /// </summary>
        private bool _dataAcquire = true;
        /// <summary>
        /// Stop time in the units stored by SetParameter(StopTime), which divides the incoming
        /// value by 60000. SetDataAcqTime, however, stores its argument unchanged, so callers must
        /// agree on which scale they use.
        /// </summary>
        private float _dataAcqTime = 60.0f;
        /// <summary>
        /// Delay time with the same two write paths as the stop time: SetParameter(DelayTime)
        /// divides by 60000, while SetDelayTime stores the raw value.
        /// </summary>
        private float _delayTime = 0.0f;

        /// <summary>
        /// Stays false until the first MonitIntensity call resolves the intensity command. Nothing
        /// in this class resets it, so the command chosen on that first call is used for the
        /// object's whole lifetime.
        /// </summary>
        private bool _initializedMonitIntensity;

        /// <summary>SDN値</summary>
        private SDNValue _sdnValue;

        /// <summary>
        /// Cached monitor command chosen by MonitIntensity. An empty string means no channel is
        /// assigned, and MonitIntensity then returns 0 without reading anything.
        /// </summary>
        private string _monitIntensityCommand = string.Empty;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="gcParam">GCUnitに渡すParameter値</param>
        /// <param name="gcCmd">GalcCmdからアプリケーションコマンドの実行を行う場合はGCCmdオブジェクトを指定する</param>
        public GCDetector(GCMonit gcMonit,
                            GCParam gcParam,
                            GCCmd gcCmd,
                            DetNo detNo,
                            GCZDetectorConfig detConf)
            : base(gcMonit, gcParam, gcCmd)
        {
            // The detector number is used as an integer argument for ZERO and FREE, as a key for
            // GetFwCmd command builders, and in log messages.
            this._detNo = detNo;
            // Converted once to the DetNum value that DetectorOnOff, PowerControlOnOff,
            // FTDAdjustOnOff and the flame check use as a bit mask inside shared 16/32-bit
            // registers.
            this._detNum = NCBMTools.DetNoToDetNum(_detNo);

            // Format Matrix
            this._detConfig = new GCZDetectorConfig(detConf);
            // Starting the sampling rate at BaseRate makes GetBunchingCount return 1 until the
            // rate is changed, for example 40/40 = 1.
            this._samplingRate = detConf.BaseRate;

            // SDN
            string cmd = GetFwCmd.GetDetSignalChannelCommands(this._detNo);
            // The signal-channel value is read once here, through the base GetValue path.
            // SetSubtractDetNo and GetSubtractDetNo depend on the result, and a later change on
            // the device is not reflected in _sdnValue.
            int val = GetValue<int>(cmd);
            // Enum.ToObject does not check that the integer is a defined SDNValue member, so any
            // number read from the device is kept as is.
            this._sdnValue = (SDNValue)Enum.ToObject(typeof(SDNValue), val);
        }

        /// <summary>
        /// Both operands are truncated to int before the integer division. For example,
        /// samplingRate 40 and BaseRate 10 give 4, while 40 and 15 give 2 because the remainder is
        /// dropped.
        /// </summary>
        internal int GetBunchingCount()
        {
            // The exact float comparison catches a BaseRate of 0.0 and returns 1 instead of
            // dividing, which matches the existing note about the caller.
            if(this._detConfig.BaseRate == 0.0f)
            {
                // 0だと返却後DivideByZeroException発生する。
                return 1;
            }
            return (int)this._samplingRate / (int)this._detConfig.BaseRate;
        }

        public bool IsDataAcquire()
        {
            return this._dataAcquire;
        }

        /// <summary>
        /// Returns the field in whatever scale it was written with: divided by 60000 when set
        /// through SetParameter(StopTime), raw when set through SetDataAcqTime.
        /// </summary>
        public float GetDataAcqTime()
        {
            return this._dataAcqTime;
        }

        /// <summary>
        /// 遅延時間を取得する。
        /// </summary>
        /// <returns></returns>
        public float GetDelayTime()
        {
            // Same scale rule as the stop time: SetParameter(DelayTime) stores value/60000, and
            // SetDelayTime stores the raw value.
            return this._delayTime;
        }

        /// <summary>
        /// 指定したパラメータのデータアクセス用のコマンドを取得する。
        /// </summary>
        /// <param name="id">データアクセスしたいパラメータの種類</param>
        /// <returns></returns>
        private string GetCommand(ParamCodeGCDet id)
        {
            // Stays empty for the codes that this class handles locally and for codes without a
            // case. SetParameter, GetParameter and MonitParameter treat the empty result as
            // "nothing to send" and return early.
            string command = string.Empty;

            switch (id)
            {
                case ParamCodeGCDet.Range:
                    // Range, Polarity, Current, FTD and signal commands are keyed by the detector
                    // number. Temperature and flow commands are keyed by a port from the
                    // configuration instead.
                    command = GetFwCmd.GetDetRangeCommand(_detNo);
                    break;
                case ParamCodeGCDet.Polarity:
                    command = GetFwCmd.GetDetPolarityCommand(_detNo);
                    break;
                case ParamCodeGCDet.Current:
                    command = GetFwCmd.GetDetCurrentCommand(_detNo);
                    break;
                case ParamCodeGCDet.FTDMode:
                    command = GetFwCmd.GetDetFTDModeCommand(_detNo);
                    break;
                case ParamCodeGCDet.FTDVoltage:
                    command = GetFwCmd.GetDetFTDVoltageCommand(_detNo);
                    break;
                case ParamCodeGCDet.Temperature:
                    // Temperature and PreHeaterTemp use the same builder and differ only in which
                    // heater port from the configuration they pass. This path does not check for
                    // HeaterPort.None, unlike the typed heater methods.
                    command = GetFwCmd.GetHeaterTemperatureCommand(_detConfig.HeaterPort);
                    break;
                case ParamCodeGCDet.PreHeaterTemp:
                    command = GetFwCmd.GetHeaterTemperatureCommand(_detConfig.PreheaterPort);
                    break;
                case ParamCodeGCDet.MakeupGas:
                    // Makeup, H2, air and their initial program time commands all use DetAPCPort.
                    // There is no None check here, unlike the typed Set/Get/Monit flow methods.
                    command = GetFwCmd.GetDetMakeupGasCommand(_detConfig.DetAPCPort);
                    break;
                case ParamCodeGCDet.MakeupFlow:
                    command = GetFwCmd.GetDetMakeupFlowCommand(_detConfig.DetAPCPort);
                    break;
                case ParamCodeGCDet.HydrogenFlow:
                    command = GetFwCmd.GetDetH2FlowCommand(_detConfig.DetAPCPort);
                    break;
                case ParamCodeGCDet.AirFlow:
                    command = GetFwCmd.GetDetAirFlowCommand(_detConfig.DetAPCPort);
                    break;
                case ParamCodeGCDet.MakeupProgITime:
                    command = GetFwCmd.GetDetMakeupFlowProgramInitTimeCommand(_detConfig.DetAPCPort);
                    break;
                case ParamCodeGCDet.HydrogenProgITime:
                    command = GetFwCmd.GetDetH2FlowProgramInitTimeCommand(_detConfig.DetAPCPort);
                    break;
                case ParamCodeGCDet.AirProgITime:
                    command = GetFwCmd.GetDetAirFlowProgramInitTimeCommand(_detConfig.DetAPCPort);
                    break;
                case ParamCodeGCDet.MakeupFlowR:
                    // The R variants build the same kind of flow command as their plain
                    // counterparts but use the reference port DetAPCPortR.
                    command = GetFwCmd.GetDetMakeupFlowCommand(_detConfig.DetAPCPortR);
                    break;
                case ParamCodeGCDet.HydrogenFlowR:
                    command = GetFwCmd.GetDetH2FlowCommand(_detConfig.DetAPCPortR);
                    break;
                case ParamCodeGCDet.AirFlowR:
                    command = GetFwCmd.GetDetAirFlowCommand(_detConfig.DetAPCPortR);
                    break;
                case ParamCodeGCDet.FPDFilter:
                    command = GetFwCmd.GetDetFPDFilterCommand(_detNo);
                    break;
                case ParamCodeGCDet.TCDPreamp:
                    command = GetFwCmd.GetDetTCDPreampCommand(_detNo);
                    break;
                case ParamCodeGCDet.ColumnMakeupFlowConstantMode:
                    // CMFC is one shared register for all ports, with one bit per port.
                    // SetParameter and GetParameter handle this code through the bit-aware helpers
                    // before they reach GetCommand; only MonitParameter sends the plain CMFC
                    // command.
                    command = "CMFC";
                    break;
                case ParamCodeGCDet.Signal:
                    command = GetFwCmd.GetDetSignalCommand(_detNo);
                    break;
                // These codes deliberately leave the command empty because SetParameter and
                // GetParameter serve them from fields. MonitParameter therefore returns 0 for
                // them.
                case ParamCodeGCDet.SamplingRate:
                    break;
                case ParamCodeGCDet.SignalOn:
                    break;
                case ParamCodeGCDet.StopTime:
                    break;
                case ParamCodeGCDet.DelayTime:
                    break;
                case ParamCodeGCDet.SubDetNo:
                    break;

                default:
                    break;
            }
            return command;
        }


        /// <summary>
        /// 指定したパラメータのユーザ分注データのデータアクセス用のコマンドを取得する。
        /// </summary>
        /// <param name="code">データアクセスしたいパラメータの種類</param>
        /// <param name="row">R, F, T テーブルの行</param>
        /// <returns></returns>
        private string GetCommandForProgram(ParamCodeGCDet code, Int16 row)
        {
            // Builds a program-table command from a per-gas format in which {1} is the port number
            // and {0} is the row character. For example, MakeupProgRate at row 3 with a port whose
            // integer value is 2 gives "M2R3".
            string command = string.Empty;
            string cmdFmt = string.Empty;

            // Only the main port is used. Program commands for the reference port cannot be built
            // here.
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            switch (code)
            {
                case ParamCodeGCDet.MakeupProgRate:
                    cmdFmt = "M{1}R{0}";
                    break;
                case ParamCodeGCDet.MakeupProgFValue:
                    cmdFmt = "M{1}F{0}";
                    break;
                case ParamCodeGCDet.MakeupProgFTime:
                    cmdFmt = "M{1}T{0}";
                    break;
                case ParamCodeGCDet.HydrogenProgRate:
                    cmdFmt = "H{1}R{0}";
                    break;
                case ParamCodeGCDet.HydrogenProgFValue:
                    cmdFmt = "H{1}F{0}";
                    break;
                case ParamCodeGCDet.HydrogenProgFTime:
                    cmdFmt = "H{1}T{0}";
                    break;
                case ParamCodeGCDet.AirProgRate:
                    cmdFmt = "R{1}R{0}";
                    break;
                case ParamCodeGCDet.AirProgFValue:
                    cmdFmt = "R{1}F{0}";
                    break;
                case ParamCodeGCDet.AirProgFTime:
                    cmdFmt = "R{1}T{0}";
                    break;
                default:
                    break;
            }

            // An empty format means the code is not a program code. SetProgram and GetProgram turn
            // this into an ArgumentException.
            if (string.IsNullOrEmpty(cmdFmt))
            {
                // サポートしていないコマンド
                return command;
            }

            string strRow = string.Empty;

            // Rows 1 to 9 are written as a single digit. Row 0 and negative rows match neither
            // branch, so the row part stays empty and a command such as "M2R" is still returned.
            if (1 <= row && row <= 9)
            {
                // 1<->9
                strRow = row.ToString();
            }
            else if (10 <= row)
            {
                // 10<->
                int diffVal = (int)(row - 10);
                // Rows from 10 upward become letters: the row minus 10 is added to the first byte
                // of the bytes of 'A', giving 10 → "A", 11 → "B" and 12 → "C".
                byte[] bt = BitConverter.GetBytes('A');
                bt[0] += (byte)diffVal;
                Char chVal = BitConverter.ToChar(bt, 0);
                strRow = chVal.ToString();
            }

            string strPort = ((int)detAPCPort).ToString();
            // The arguments are passed in the order (row, port) while the format puts {1} first,
            // so the port number comes before the row in the result.
            command = string.Format(cmdFmt, strRow, strPort);

            return command;
        }

        #region IGCZInstrumentDetector メンバ

        /// <summary>
        /// 指定したパラメータをセットする。
        /// </summary>
        /// <param name="id">セットしたいパラメータの種類</param>
        /// <param name="value">パラメータ値</param>
        public void SetParameter(GC2Def.ParamCodeGCDet id, float value)
        {
            string cmd = string.Empty;

            switch (id)
            {
                case ParamCodeGCDet.Range:
                    break;
                case ParamCodeGCDet.Polarity:
                    break;
                case ParamCodeGCDet.Current:
                    break;
                case ParamCodeGCDet.FTDMode:
                    break;
                case ParamCodeGCDet.FTDVoltage:
                    break;
                case ParamCodeGCDet.Temperature:
                    break;
                case ParamCodeGCDet.PreHeaterTemp:
                    break;
                case ParamCodeGCDet.MakeupGas:
                    break;
                case ParamCodeGCDet.MakeupFlow:
                    break;
                case ParamCodeGCDet.HydrogenFlow:
                    break;
                case ParamCodeGCDet.AirFlow:
                    break;
                case ParamCodeGCDet.MakeupProgITime:
                    break;
                case ParamCodeGCDet.HydrogenProgITime:
                    break;
                case ParamCodeGCDet.AirProgITime:
                    break;
                case ParamCodeGCDet.MakeupFlowR:
                    break;
                case ParamCodeGCDet.HydrogenFlowR:
                    break;
                case ParamCodeGCDet.AirFlowR:
                    break;
                case ParamCodeGCDet.FPDFilter:
                    break;
                case ParamCodeGCDet.TCDPreamp:
                    break;
                case ParamCodeGCDet.ColumnMakeupFlowConstantMode:
                    // Any nonzero float turns the mode on. For example, 0.5 counts as on, and only
                    // exactly 0.0 turns it off.
                    this.SetColumnMakeupFlowConstantMode((value == 0.0f) ? false : true);
                    return;
                case ParamCodeGCDet.Signal:
                    break;
                case ParamCodeGCDet.SamplingRate:
                    // The new rate is only stored. It affects GetBunchingCount and GetSamplingRate
                    // but sends nothing to the instrument.
                    this._samplingRate = value;
                    return;
                case ParamCodeGCDet.SignalOn:
                    this._dataAcquire = (value == 0.0f) ? false : true;
                    return;
                case ParamCodeGCDet.StopTime:
                    // The value is divided by 60000 before it is stored. For example, 120000 is
                    // stored as 2.0, and GetParameter multiplies by 60000 to return 120000 again.
                    this._dataAcqTime = value / 60000.0f;
                    return;
                case ParamCodeGCDet.DelayTime:
                    this._delayTime = value / 60000.0f;
                    return;
                case ParamCodeGCDet.SubDetNo:
                    // The float is truncated to int before it becomes a DetNo, so 2.7 selects 2.
                    // SetSubtractDetNo does nothing when the constructor found SDNValue.None.
                    this.SetSubtractDetNo((DetNo)Enum.ToObject(typeof(DetNo), (int)value));
                    return;

                default:
                    break;
            }

            // All codes whose case only breaks reach this point, so their device command comes
            // from the single GetCommand table.
            cmd = GetCommand(id);
            if (string.IsNullOrEmpty(cmd))
            {
                return;
            }

            // Every device-backed parameter is written as a float, including codes such as
            // Polarity and FTDMode that the typed setters send as integers or enum values.
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 指定したパラメータを読み出す。
        /// </summary>
        /// <param name="id">読み出したいパラメータの種類</param>
        /// <returns></returns>
        public float GetParameter(ParamCodeGCDet id)
        {
            string cmd = string.Empty;

            float value = 0;

            switch (id)
            {
                case ParamCodeGCDet.Range:
                    break;
                case ParamCodeGCDet.Polarity:
                    break;
                case ParamCodeGCDet.Current:
                    break;
                case ParamCodeGCDet.FTDMode:
                    break;
                case ParamCodeGCDet.FTDVoltage:
                    break;
                case ParamCodeGCDet.Temperature:
                    break;
                case ParamCodeGCDet.PreHeaterTemp:
                    break;
                case ParamCodeGCDet.MakeupGas:
                    break;
                case ParamCodeGCDet.MakeupFlow:
                    break;
                case ParamCodeGCDet.HydrogenFlow:
                    break;
                case ParamCodeGCDet.AirFlow:
                    break;
                case ParamCodeGCDet.MakeupProgITime:
                    break;
                case ParamCodeGCDet.HydrogenProgITime:
                    break;
                case ParamCodeGCDet.AirProgITime:
                    break;
                case ParamCodeGCDet.MakeupFlowR:
                    break;
                case ParamCodeGCDet.HydrogenFlowR:
                    break;
                case ParamCodeGCDet.AirFlowR:
                    break;
                case ParamCodeGCDet.FPDFilter:
                    break;
                case ParamCodeGCDet.TCDPreamp:
                    break;
                case ParamCodeGCDet.ColumnMakeupFlowConstantMode:
                    // Reads the whole CMFC register and tests only this port's bit, returning 1.0
                    // or 0.0.
                    value = this.GetColumnMakeupFlowConstantMode() ? 1.0f : 0.0f;
                    return value;
                case ParamCodeGCDet.Signal:
                    break;
                case ParamCodeGCDet.SamplingRate:
                    value = this._samplingRate;
                    return value;
                case ParamCodeGCDet.SignalOn:
                    value = this._dataAcquire ? 1.0f : 0.0f;
                    return value;
                case ParamCodeGCDet.StopTime:
                    // Multiplying by 60000 undoes the division done in SetParameter(StopTime), but
                    // not a raw value stored through SetDataAcqTime.
                    value = this._dataAcqTime * 60000.0f;
                    return value;
                case ParamCodeGCDet.DelayTime:
                    value = this._delayTime * 60000.0f;
                    return value;
                case ParamCodeGCDet.SubDetNo:
                    // The DetNo enum's integer value is returned as a float, and DetNo.None comes
                    // back as its own integer value.
                    value = (int)this.GetSubtractDetNo();
                    return value;

                default:
                    break;
            }

            cmd = GetCommand(id);
            if (string.IsNullOrEmpty(cmd))
            {
                // A code with no command returns 0, which looks the same to the caller as a real
                // reading of zero.
                return 0;
            }

            // For codes such as MakeupFlow this returns the value read through GetValue.
            // MonitParameter uses MonitValue with the same command.
            value = GetValue<float>(cmd);

            return value;
        }

        /// <summary>
        /// 指定したパラメータの測定値を読み出す。
        /// </summary>
        /// <param name="id">読み出したいパラメータの種類</param>
        /// <returns></returns>
        public float MonitParameter(GC2Def.ParamCodeGCDet id)
        {
            // 一部ModelのMonitCommandと同じ処理を含んでいるので、一旦ここで直接処理する。
            if(id != ParamCodeGCDet.FTDRdy)
            {
                // 上記以外はそのまま通過させるためだけの処理
            }
            // 一部Model専用処理
            else
            {
                // The DADJ bit of this detector is read from the _monit copy, not through
                // GetValue_ForceDirect as IsFTDAdjustOnOff does.
                if(this.MonitFTDAdjustOnOff())
                {
                    return 1.0f;
                }
                else
                {
                    return 0.0f;
                }
            }

            string cmd = GetCommand(id);
            if (string.IsNullOrEmpty(cmd))
            {
                return 0;
            }

            // Uses the same command table as GetParameter but goes through MonitValue. The locally
            // held codes have no command and return 0.
            float value = MonitValue<float>(cmd);

            return value;
        }

        /// <summary>
        /// 指定したパラメータの準備状態を読み出す。
        /// </summary>
        /// <param name="id">読み出したいパラメータの種類</param>
        /// <returns></returns>
        public bool IsReadyMonitparameter(GC2Def.ParamCodeGCDet id)
        {
            bool onOff = false;

            switch (id)
            {
                case GC2Def.ParamCodeGCDet.Temperature:
                case GC2Def.ParamCodeGCDet.TemperatureRdy:
                    onOff = this.IsReadyHeaterTemperature();
                    break;
                case ParamCodeGCDet.PreHeaterTempRdy:
                case ParamCodeGCDet.PreHeaterTemp:
                    onOff = this.IsReadyPreheaterTemperature();
                    break;
                case ParamCodeGCDet.MakeupRdy:
                case ParamCodeGCDet.MakeupGas:
                case ParamCodeGCDet.MakeupFlow:
                case ParamCodeGCDet.MakeupPFMode:
                    onOff = this.IsReadyMakeup();
                    break;
                case ParamCodeGCDet.HydrogenFlow:
                case ParamCodeGCDet.HydrogenRdy:
                case ParamCodeGCDet.HydrogenPFMode:
                    onOff = this.IsReadyH2();
                    break;
                case ParamCodeGCDet.AirFlow:
                case ParamCodeGCDet.AirRdy:
                case ParamCodeGCDet.AirPFMode:
                    onOff = this.IsReadyAir();
                    break;
                case ParamCodeGCDet.MakeupFlowR:
                case ParamCodeGCDet.MakeupRdyR:
                    onOff = this.IsReadyMakeup_R();
                    break;
                case ParamCodeGCDet.HydrogenFlowR:
                    onOff = this.IsReadyH2_R();
                    break;
                case ParamCodeGCDet.AirFlowR:
                    onOff = this.IsReadyAir_R();
                    break;

                default:
                    // Unlike the other dispatchers, which ignore unknown codes, this one throws
                    // for any code not listed above.
                    throw new IndexOutOfRangeException("IsReadyMonitParameter:" + id.ToString());
            }

            return onOff;
        }

        /// <summary>
        /// 指定したパラメータのユーザ分注データをセットする。
        /// </summary>
        /// <param name="progCode">セットしたいパラメータの種類</param>
        /// <param name="row">R, F, T テーブルの行</param>
        /// <param name="value">パラメータ値</param>
        public void SetProgram(GC2Def.ParamCodeGCDet progCode, Int16 row, float value)
        {
            string cmd = GetCommandForProgram(progCode, row);
            if (string.IsNullOrEmpty(cmd))
            {
                throw new ArgumentException();
            }
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// 指定したパラメータのユーザ分注データを読み出す。
        /// </summary>
        /// <param name="progCode">読み出したいパラメータの種類</param>
        /// <param name="row">R, F, T テーブルの行</param>
        /// <returns></returns>
        public float GetProgram(ParamCodeGCDet progCode, Int16 row)
        {
            string cmd = GetCommandForProgram(progCode, row);
            if (string.IsNullOrEmpty(cmd))
            {
                throw new ArgumentException();
            }

            return GetValue<float>(cmd);
        }

        #endregion


        /// <summary>
        /// 直結モードにする
        /// </summary>
        public void SetDirect()
        {
            SetDirectMode(true);
        }

        /// <summary>
        /// 直結モードを解除する
        /// </summary>
        public void SetUndirect()
        {
            SetDirectMode(false);
        }

        /// <summary>
        /// 直結モード中か返す
        /// </summary>
        /// <returns></returns>
        public bool IsDirect()
        {
            return IsDirectMode();
        }

        /// <summary>
        /// OnOff制御を行う。
        /// </summary>
        /// <param name="code">制御対象のパラメータコード</param>
        /// <param name="on">ON or OFF</param>
        public void SetControlOnOff(ParamCodeGCDet code, bool on)
        {
            switch (code)
            {
                case ParamCodeGCDet.MakeupGas:
                case ParamCodeGCDet.MakeupFlow:
                case ParamCodeGCDet.MakeupPFMode:
                    MakeupGasOnOff(on);
                    break;
                case ParamCodeGCDet.HydrogenFlow:
                case ParamCodeGCDet.HydrogenPFMode:
                    H2OnOff(on);
                    break;
                case ParamCodeGCDet.AirFlow:
                case ParamCodeGCDet.AirPFMode:
                    AirOnOff(on);
                    break;

                case ParamCodeGCDet.Detector_OnOff:
                    DetectorOnOff(on);
                    break;
                case ParamCodeGCDet.Flame_OnOff:
                    FlameOnOff(on);
                    break;
                case ParamCodeGCDet.PowerControl_OnOff:
                    PowerControlOnOff(on);
                    break;
                case ParamCodeGCDet.Adjustment_OnOff:
                    FTDAdjustOnOff(on);
                    break;
                case ParamCodeGCDet.Plasma_OnOff:
                    PlasmaOnOff(on);
                    break;

                default:
                    break;
            }
        }

        /// <summary>
        /// OnOffの状態を取得する。
        /// </summary>
        /// <param name="code">取得対象のパラメータコード</param>
        /// <returns>OnOffの状態</returns>
        public bool IsControlOnOff(ParamCodeGCDet code)
        {
            bool onOff = false;

            DetNum detNum = NCBMTools.DetNoToDetNum(_detNo);

            // Uses the same code grouping as SetControlOnOff. A code with no case returns false,
            // which cannot be told apart from a real off state.
            switch (code)
            {
                case ParamCodeGCDet.MakeupGas:
                case ParamCodeGCDet.MakeupFlow:
                case ParamCodeGCDet.MakeupPFMode:
                    onOff = this.IsMakeupGasOnOff();
                    break;
                case ParamCodeGCDet.HydrogenFlow:
                case ParamCodeGCDet.HydrogenPFMode:
                    onOff = this.IsH2OnOff();
                    break;
                case ParamCodeGCDet.AirFlow:
                case ParamCodeGCDet.AirPFMode:
                    onOff = this.IsAirOnOff();
                    break;

                case ParamCodeGCDet.Detector_OnOff:
                    onOff = this.IsDetectorOnOff();
                    break;
                case ParamCodeGCDet.Flame_OnOff:
                    onOff = this.IsFlameOnOff();
                    break;
                case ParamCodeGCDet.PowerControl_OnOff:
                    onOff = this.IsPowerControlOnOff();
                    break;
                case ParamCodeGCDet.Adjustment_OnOff:
                    onOff = this.IsFTDAdjustOnOff();
                    break;
                case ParamCodeGCDet.Plasma_OnOff:
                    onOff = this.IsPlasmaOnOff();
                    break;

                default:
                    break;
            }

            return onOff;
        }

        /// <summary>
        /// Zero Adjust
        /// </summary>
        public void ZeroAdjust()
        {
            // The log line gets the detector number appended by LogMessage.
            LogMessage(ELogLevel.Info, "ZeroAdjust");
            try
            {
                // Sends ZERO with the detector number as an integer straight through _gcCmd, not
                // through the inherited SetValue path.
                _gcCmd.SetValue<int>("ZERO", (int)_detNo);
            }
            catch (Exception ex)
            {
                // The failure is logged with the detector tag and rethrown, so callers still see
                // the exception.
                LogException(ELogLevel.Error, "ZeroAdjust", ex);
                throw ex;    // ここでの故障コードの確定は利便性から行わない
            }
        }

        /// <summary>
        /// Auto Zero
        /// </summary>
        public void FreeZero()
        {
            LogMessage(ELogLevel.Info, "FreeZero");
            try
            {
                // FREE is sent the same way as ZERO, with the detector number as its integer
                // argument.
                _gcCmd.SetValue<int>("FREE", (int)_detNo);
            }
            catch (Exception ex)
            {
                LogException(ELogLevel.Error, "FreeZero", ex);
                throw ex;    // ここでの故障コードの確定は利便性から行わない
            }
        }

        /// <summary>
        /// 検出器のOnOffを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void DetectorOnOff(bool onOff)
        {
            UInt32 buf = GetValue_ForceDirect<UInt32>("DCON");
            if (onOff)
            {
                buf |= (UInt32)_detNum;
            }
            else
            {
                buf &= ~(UInt32)_detNum;
            }
            SetValue_ForceDirect<UInt32>("DCON", buf);
        }

        /// <summary>
        /// 検出器がOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsDetectorOnOff()
        {
            // The state is read as 16 bits through _param, while DetectorOnOff reads and writes 32
            // bits through the ForceDirect helpers. Only the low 16 bits take part in this check.
            UInt16 buf = _param.GetValue<UInt16>("DCON");
            bool ret = ((buf & (UInt16)_detNum) == 0) ? false : true;
            return ret;
        }

        /// <summary>
        /// 電源制御のOnOffを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void PowerControlOnOff(bool onOff)
        {
            UInt32 buf = GetValue_ForceDirect<UInt32>("PCON");
            if (onOff)
            {
                buf |= (UInt32)_detNum;
            }
            else
            {
                buf &= ~(UInt32)_detNum;
            }
            SetValue_ForceDirect<UInt32>("PCON", buf);
        }

        /// <summary>
        /// 電源制御がOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsPowerControlOnOff()
        {
            // Like IsDetectorOnOff, this reads PCON through _param rather than the ForceDirect
            // path used by the setter.
            UInt16 buf = _param.GetValue<UInt16>("PCON");
            bool ret = ((buf & (UInt16)_detNum) == 0) ? false : true;
            return ret;
        }

        /// <summary>
        /// メイクアップガスのOnOffを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void MakeupGasOnOff(bool onOff)
        {
            // NCBMTools returns the makeup bit for the main port. DetAPCGasOnOff throws
            // InvalidOperationException if that bit value is zero.
            DetAPCGasOnOff(onOff, NCBMTools.GetDetAPCControlFlag_Makeup(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// メイクアップガスがOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsMakeupGasOnOff()
        {
            // Tests the same makeup bit in EFON that MakeupGasOnOff sets, reading it through
            // _param.
            return IsDetAPCGasOnOff(NCBMTools.GetDetAPCControlFlag_Makeup(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// H2ガスのOnOffを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void H2OnOff(bool onOff)
        {
            // The H2 flag for the main port selects a different bit in the same EFON register that
            // makeup and air share.
            DetAPCGasOnOff(onOff, NCBMTools.GetDetAPCControlFlag_H2(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// H2ガスがOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsH2OnOff()
        {
            return IsDetAPCGasOnOff(NCBMTools.GetDetAPCControlFlag_H2(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// Airのガスのを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void AirOnOff(bool onOff)
        {
            // The air flag for the main port is the third gas bit in EFON. Reference-port variants
            // reach the same register through DetAPCPortR.
            DetAPCGasOnOff(onOff, NCBMTools.GetDetAPCControlFlag_Air(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// Airガスがオンかオフかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsAirOnOff()
        {
            return IsDetAPCGasOnOff(NCBMTools.GetDetAPCControlFlag_Air(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// Flameのを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void FlameOnOff(bool onOff)
        {
            // Galcの場合はフレームイオンのオン、オフは点火とパワーのオンオフだけではできなく、、点火した時点でFFLMがOFFでもONの状態にFSOFTWAREから設定すると、実際も遷移状態に遷移する。FFLMを操作するとガスの制御ができるようになっている。ここでもその動きを模擬する。
            _gcCmd.SetValue<int>("IGNT", onOff ? 1 : 0);

            // 0x0F sets the low four bits, so after switching on, any detector whose _detNum falls
            // in those bits reads as lit. Switching off clears all four, including the bits of
            // other detectors.
            _monit.OverwriteValue<UInt16>("FFLM", (UInt16)(onOff ? 0x0F : 0x00));
        }

        /// <summary>
        /// フレームされているか
        /// </summary>
        public bool IsFlameOnOff()
        {
            // Reads FFLM from _monit and tests the _detNum bit, the same value that FlameOnOff and
            // PlasmaOnOff overwrite.
            UInt16 buf = this._monit.GetValue<UInt16>("FFLM");
            bool ret = ((buf & (UInt16)_detNum) == 0) ? false : true;
            return ret;
        }

        /// <summary>
        /// Plasmaのオンオフ
        /// </summary>
        public void PlasmaOnOff(bool onOff)
        {
            // Galcの場合はプラズマオンオフは点火とパワーのオンオフだけではできなく、点火した時点でFFLMもONの状態に遷移、ここでもその動きを模擬する。 
            _gcCmd.SetValue<int>("BPON", onOff ? 1 : 0);

            // Writes the same 0x0F/0x00 pattern as FlameOnOff, so turning plasma off also clears
            // the flame state in _monit.
            _monit.OverwriteValue<UInt16>("FFLM", (UInt16)(onOff ? 0x0F : 0x00));
        }

        public bool IsPlasmaOnOff()
        {
            // Plasma has no separate status bit here; it is reported from FFLM exactly as the
            // flame is.
            return IsFlameOnOff();
        }

        public void FTDAdjustOnOff(bool onOff)
        {
            // Same single-bit read-modify-write as DetectorOnOff, applied to the DADJ register
            // with this detector's _detNum bit.
            var buf = this.GetValue_ForceDirect<UInt32>("DADJ");
            if (onOff)
            {
                buf |= (UInt32)this._detNum;
            }
            else
            {
                buf &= ~(UInt32)this._detNum;
            }

            this.SetValue_ForceDirect<UInt32>("DADJ", buf);
        }

        public bool IsFTDAdjustOnOff()
        {
            // Reads DADJ through the ForceDirect helper, unlike IsDetectorOnOff and
            // IsPowerControlOnOff, which read through _param.
            UInt16 buf = this.GetValue_ForceDirect<UInt16>("DADJ");

            bool ret = (buf & (UInt16)this._detNum) == 0 ? false : true;
            return ret;
        }

        /// <summary>
        /// モニタ情報
        /// </summary>
        /// <returns></returns>
        public bool MonitFTDAdjustOnOff()
        {
            // Reads DADJ from _monit instead. MonitParameter(FTDRdy) reports 1.0 or 0.0 from this
            // bit.
            UInt16 buf = this._monit.GetValue<UInt16>("DADJ");
            bool ret = (buf & (UInt16)this._detNum) == 0 ? false : true;
            return ret;
        }

        /// <summary>
        /// リファレンス側のメイクアップガスを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void MakeupGas_ROnOff(bool onOff)
        {
            // The reference-port variants use the same EFON register, with flags taken from
            // DetAPCPortR instead of DetAPCPort.
            DetAPCGasOnOff(onOff, NCBMTools.GetDetAPCControlFlag_Makeup(_detConfig.DetAPCPortR));
        }

        /// <summary>
        /// リファレンス側のメイクアップガスがOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsMakeupGasROnOff()
        {
            return IsDetAPCGasOnOff(NCBMTools.GetDetAPCControlFlag_Makeup(_detConfig.DetAPCPortR));
        }

        /// <summary>
        /// リファレンス側のH2ガスを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void H2_ROnOff(bool onOff)
        {
            DetAPCGasOnOff(onOff, NCBMTools.GetDetAPCControlFlag_H2(_detConfig.DetAPCPortR));
        }

        /// <summary>
        /// リファレンス側のH2ガスがOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsH2_ROnOff()
        {
            return IsDetAPCGasOnOff(NCBMTools.GetDetAPCControlFlag_H2(_detConfig.DetAPCPortR));
        }
        /// <summary>
        /// リファレンス側のAirガスを制御する
        /// </summary>
        /// <param name="onOff"></param>
        public void Air_ROnOff(bool onOff)
        {
            DetAPCGasOnOff(onOff, NCBMTools.GetDetAPCControlFlag_Air(_detConfig.DetAPCPortR));
        }

        /// <summary>
        /// リファレンス側のAirガスがOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsAir_ROnOff()
        {
            return IsDetAPCGasOnOff(NCBMTools.GetDetAPCControlFlag_Air(_detConfig.DetAPCPortR));
        }

        /// <summary>
        /// DaFlowセレクタのOnOffを制御する
        /// </summary>
        /// <param name="onOff"></param>
        /// <param name="detAPCControlFlag"></param>
        private void DetAPCGasOnOff(bool onOff, DetAPCControlFlag detAPCControlFlag)
        {
            // A zero flag would make the write a no-op or clear nothing, so the call throws
            // instead of writing EFON.
            if ((UInt16)detAPCControlFlag == 0)
            {
                throw new InvalidOperationException("DetAPCControlFlag is None");
            }

            UInt32 buf = GetValue_ForceDirect<UInt32>("EFON");

            // The 16-bit flag is widened with zero upper bits, so ~flag has its upper 16 bits set
            // and clearing keeps any high bits of EFON. For example, buf 0x0000000F with flag
            // 0x0004 gives 0x0000000B.
            UInt32 flag = (UInt16)detAPCControlFlag;

            if (onOff)
            {
                buf |= flag;
            }
            else
            {
                buf &= ~flag;
            }

            SetValue_ForceDirect<UInt32>("EFON", buf);
        }

        /// <summary>
        /// DaFlowセレクタがOnかOffがを調べる
        /// </summary>
        /// <returns></returns>
        private bool IsDetAPCGasOnOff(DetAPCControlFlag detAPCControlFlag)
        {
            // The check reads only 16 bits of EFON through _param, while DetAPCGasOnOff writes 32
            // bits through ForceDirect.
            UInt16 buf = _param.GetValue<UInt16>("EFON");

            UInt16 flag = (UInt16)detAPCControlFlag;

            bool ret = ((buf & flag) == 0) ? false : true;
            return ret;
        }

        /// <summary>
        /// ヒーターが昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyHeaterTemperature()
        {
            // The FRDY bit for the heater port comes from NCBMTools. This path does not reject
            // HeaterPort.None, unlike Set/Get/MonitHeaterTemperature.
            return IsReadyHeater(NCBMTools.GetFRDYFlagValue(_detConfig.HeaterPort));
        }

        /// <summary>
        /// プレヒーターが昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyPreheaterTemperature()
        {
            return IsReadyHeater(NCBMTools.GetFRDYFlagValue(_detConfig.PreheaterPort));
        }

        /// <summary>
        /// メイクアップが昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyMakeup()
        {
            return IsReadyDetAPC(NCBMTools.GetDetAPCControlFlag_Makeup(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// H2が昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyH2()
        {
            return IsReadyDetAPC(NCBMTools.GetDetAPCControlFlag_H2(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// Airが昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyAir()
        {
            return IsReadyDetAPC(NCBMTools.GetDetAPCControlFlag_Air(_detConfig.DetAPCPort));
        }

        /// <summary>
        /// リファレンス側のメイクアップが昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyMakeup_R()
        {
            return IsReadyDetAPC(NCBMTools.GetDetAPCControlFlag_Makeup(_detConfig.DetAPCPortR));
        }

        /// <summary>
        /// リファレンス側のH2が昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyH2_R()
        {
            return IsReadyDetAPC(NCBMTools.GetDetAPCControlFlag_H2(_detConfig.DetAPCPortR));
        }
        /// <summary>
        /// リファレンス側のAirが昇温中からReady状態になったかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsReadyAir_R()
        {
            return IsReadyDetAPC(NCBMTools.GetDetAPCControlFlag_Air(_detConfig.DetAPCPortR));
        }

        /// <summary>
        /// ヒーターのレディーかどうか
        /// </summary>
        private bool IsReadyHeater(FRDYFlag frdyFlag)
        {
            // FRDY is read through MonitValue on every call, and each heater port maps to one bit
            // of it.
            string cmd = "FRDY";
            UInt16 flag = (UInt16)frdyFlag;
            UInt16 buf = this.MonitValue<UInt16>(cmd);
            bool ret = ((buf & flag) == 0) ? false : true;
            return ret;
        }

        /// <summary>
        /// DaFlowセレクタのReady
        /// </summary>
        private bool IsReadyDetAPC(DetAPCControlFlag detAPCControlFlag)
        {
            // OFRD is tested with the same DetAPCControlFlag bits used for EFON, so each gas and
            // port pair has matching on/off and ready bits.
            string cmd = "OFRD";
            UInt16 flag = (UInt16)detAPCControlFlag;
            UInt16 buf = this.MonitValue<UInt16>(cmd);
            bool ret = ((buf & flag) == 0) ? false : true;
            return ret;
        }

        /// <summary>
        /// ヒーター設定温度をセットする。
        /// </summary>
        /// <param name="value"></param>
        public void SetHeaterTemperature(float value)
        {
            // Heater commands need a real port, so HeaterPort.None is rejected with
            // InvalidOperationException before any command is built.
            HeaterPort heaterPort = _detConfig.HeaterPort;
            if (heaterPort == HeaterPort.None)
            {
                throw new InvalidOperationException("HeaterPort is None");
            }

            string cmd = GetFwCmd.GetHeaterTemperatureCommand(heaterPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// ヒーター設定温度を取得する。
        /// </summary>
        /// <returns></returns>
        public float GetHeaterTemperature()
        {
            HeaterPort heaterPort = _detConfig.HeaterPort;
            if (heaterPort == HeaterPort.None)
            {
                throw new InvalidOperationException("HeaterPort is None");
            }

            string cmd = GetFwCmd.GetHeaterTemperatureCommand(heaterPort);
            // Reads the set value through GetValue. MonitHeaterTemperature sends the same command
            // through MonitValue instead.
            return GetValue<float>(cmd);
        }

        /// <summary>
        /// ヒーター温度測定値を取得する。
        /// </summary>
        /// <returns></returns>
        public float MonitHeaterTemperature()
        {
            HeaterPort heaterPort = _detConfig.HeaterPort;
            if (heaterPort == HeaterPort.None)
            {
                throw new InvalidOperationException("HeaterPort is None");
            }

            string cmd = GetFwCmd.GetHeaterTemperatureCommand(heaterPort);
            // The set and measured temperature share one command string; only MonitValue versus
            // GetValue separates them.
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// プレヒーター設定温度をセットする。
        /// </summary>
        /// <param name="value"></param>
        public void SetPreheaterTemperature(float value)
        {
            // The preheater methods repeat the heater pattern with PreheaterPort and a matching
            // error message.
            HeaterPort heaterPort = _detConfig.PreheaterPort;
            if (heaterPort == HeaterPort.None)
            {
                throw new InvalidOperationException("PreheaterPort is None");
            }

            string cmd = GetFwCmd.GetHeaterTemperatureCommand(heaterPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// プレヒーター設定温度を取得する。
        /// </summary>
        /// <returns></returns>
        public float GetPreheaterTemperature()
        {
            HeaterPort heaterPort = _detConfig.PreheaterPort;
            if (heaterPort == HeaterPort.None)
            {
                throw new InvalidOperationException("PreheaterPort is None");
            }

            string cmd = GetFwCmd.GetHeaterTemperatureCommand(heaterPort);
            return GetValue<float>(cmd);
        }

        /// <summary>
        /// プレヒーター温度測定値を取得する。
        /// </summary>
        /// <returns></returns>
        public float MonitPreheaterTemperature()
        {
            HeaterPort heaterPort = _detConfig.PreheaterPort;
            if (heaterPort == HeaterPort.None)
            {
                throw new InvalidOperationException("PreheaterPort is None");
            }

            string cmd = GetFwCmd.GetHeaterTemperatureCommand(heaterPort);
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// メイクアップ流量設定値を設定する。
        /// </summary>
        /// <param name="value"></param>
        public void SetMakeupFlow(float value)
        {
            // Flow setters reject DetAPCNo.None before building a command. The GetCommand path
            // used by SetParameter does not make this check.
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// メイクアップ流量設定値を読み出す。
        /// </summary>
        /// <returns></returns>
        public float GetMakeupFlow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        public float MonitMakeupFlow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowCommand(detAPCPort);
            // The measured flow uses the same makeup command as the setter and getter, read
            // through MonitValue.
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// H2流量設定値を設定する。
        /// </summary>
        /// <param name="value"></param>
        public void SetH2Flow(float value)
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// H2流量設定値を読み出す。
        /// </summary>
        /// <returns></returns>
        public float GetH2Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        public float MonitH2Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowCommand(detAPCPort);
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// Air流量設定値を設定する。
        /// </summary>
        /// <param name="value"></param>
        public void SetAirFlow(float value)
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// Air流量設定値を読み出す。
        /// </summary>
        /// <returns></returns>
        public float GetAirFlow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        public float MonitAirFlow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPort;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowCommand(detAPCPort);
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// リファレンス側のメイクアップ流量設定値を設定する。
        /// </summary>
        /// <param name="value"></param>
        public void SetMakeup_R_Flow(float value)
        {
            // The reference-port flow methods repeat the main-port pattern with DetAPCPortR, and
            // their error messages name DetAPCPortR.
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// リファレンス側のメイクアップ流量設定値を読み出す。
        /// </summary>
        /// <returns></returns>
        public float GetMakeup_R_Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        public float MonitMakeup_R_Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowCommand(detAPCPort);
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// リファレンス側のH2流量設定値を設定する。
        /// </summary>
        /// <param name="value"></param>
        public void SetH2_R_Flow(float value)
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// リファレンス側のH2流量設定値を読み出す。
        /// </summary>
        /// <returns></returns>
        public float GetH2_R_Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        public float MonitH2_R_Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowCommand(detAPCPort);
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// リファレンス側のAir流量設定値を設定する。
        /// </summary>
        /// <param name="value"></param>
        public void SetAir_R_Flow(float value)
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// リファレンス側のAir流量設定値を読み出す。
        /// </summary>
        /// <returns></returns>
        public float GetAir_R_Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        public float MonitAir_R_Flow()
        {
            DetAPCNo detAPCPort = _detConfig.DetAPCPortR;

            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPortR is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowCommand(detAPCPort);
            return MonitValue<float>(cmd);
        }

        /// <summary>
        /// 極性設定値を設定する。
        /// </summary>
        /// <param name="polarity"></param>
        public void SetPolarity(DetPolarity polarity)
        {
            // The public DetPolarity is mapped onto the command's DetPolarityValue. Negative and
            // any other value, including undefined ones, all send Negative, and the value is
            // written as Int32.
            string cmd = GetFwCmd.GetDetPolarityCommand(_detNo);
            DetPolarityValue val = DetPolarityValue.Positive;
            switch (polarity)
            {
                case DetPolarity.Positive:
                    val = DetPolarityValue.Positive;
                    break;
                case DetPolarity.Negative:
                default:
                    val = DetPolarityValue.Negative;
                    break;
            }
            SetValue<Int32>(cmd, (int)val);
        }

        /// <summary>
        /// 極性設定値を読み出す。
        /// </summary>
        /// <returns></returns>
        public DetPolarity GetPolarity()
        {
            string cmd = GetFwCmd.GetDetPolarityCommand(_detNo);
            // The value is read as DetPolarityValue, and the result starts as Negative, so a value
            // that matches neither member is reported as Negative.
            DetPolarityValue polVal = GetValue<DetPolarityValue>(cmd);
            DetPolarity val = DetPolarity.Negative;
            if (polVal == DetPolarityValue.Positive)
            {
                val = DetPolarity.Positive;
            }
            else if (polVal == DetPolarityValue.Negative)
            {
                val = DetPolarity.Negative;
            }
            return val;
        }

        /// <summary>
        /// TCD+,TCD-電流設定値を設定する
        /// </summary>
        /// <param name="current"></param>
        public void SetCurrent(float current)
        {
            string cmd = GetFwCmd.GetDetCurrentCommand(_detNo);
            SetValue<float>(cmd, current);
        }

        /// <summary>
        /// TCD+,TCD-電流設定値を読み出す
        /// </summary>
        /// <returns></returns>
        public float GetCurrent()
        {
            string cmd = GetFwCmd.GetDetCurrentCommand(_detNo);
            return GetValue<float>(cmd);
        }

        /// <summary>
        /// フィラメント制御モードの設定を行う
        /// </summary>
        /// <param name="ftdMode"></param>
        public void SetFTDMode(FilamentCtrlMode ftdMode)
        {
            string cmd = GetFwCmd.GetDetFTDModeCommand(_detNo);
            // The enum's integer value is sent as a float. GetFTDMode reads it back as Int32.
            float val = (int)ftdMode;
            SetValue<float>(cmd, val);
        }

        /// <summary>
        /// フィラメント制御モードの設定値を取得する
        /// </summary>
        /// <returns></returns>
        public FilamentCtrlMode GetFTDMode()
        {
            string cmd = GetFwCmd.GetDetFTDModeCommand(_detNo);
            Int32 value = GetValue<Int32>(cmd);
            // Enum.ToObject accepts any integer, so an undefined mode number from the device comes
            // back as an unnamed FilamentCtrlMode value.
            FilamentCtrlMode ret = (FilamentCtrlMode)Enum.ToObject(typeof(FilamentCtrlMode), value);
            return ret;
        }

        /// <summary>
        /// FTDバイアス電圧の設定を行う
        /// </summary>
        /// <param name="voltage"></param>
        public void SetFTDVoltage(Int16 voltage)
        {
            string cmd = GetFwCmd.GetDetFTDVoltageCommand(_detNo);
            // The Int16 voltage is widened to float for the write, and GetFTDVoltage reads it back
            // as Int16.
            float val = voltage;
            SetValue<float>(cmd, val);
        }

        /// <summary>
        /// FTDバイアス電圧の設定値を取得する
        /// </summary>
        /// <returns></returns>
        public Int16 GetFTDVoltage()
        {
            string cmd = GetFwCmd.GetDetFTDVoltageCommand(_detNo);
            Int16 ret = GetValue<Int16>(cmd);
            return ret;
        }

        /// <summary>
        /// SDNをセットする
        /// </summary>
        /// <param name="subtDetNo"></param>
        public void SetSubtractDetNo(DetNo subtDetNo)
        {
            // _sdnValue comes from the constructor. When it is None, the call returns without
            // writing, so the subtract detector cannot be set for this detector.
            if (_sdnValue == SDNValue.None)
            {
                // 0は部品としては動かさない。
                return;
            }

            // Both command names are derived from the signal-channel value, not from the detector
            // number.
            string cmdSigType = GetFwCmd.GetDetSignalTypeCommand(_sdnValue);
            string cmdSubtDetNO = GetFwCmd.GetDetSubtractDetNoCommand(_sdnValue);

            int sigType = 0;
            int subtDetNoValue = (int)subtDetNo;

            // Clearing only writes signal type 0. The stored subtract-detector number is left as
            // it was, and GetSubtractDetNo ignores it while the type is 0.
            if (subtDetNo == DetNo.None)
            {
                sigType = 0;
                SetValue<float>(cmdSigType, sigType);
                return;
            }

            // The signal type 2 is written first and then the detector number, both as floats. If
            // the second write throws, the type is already changed.
            sigType = 2;
            SetValue<float>(cmdSigType, sigType);
            SetValue<float>(cmdSubtDetNO, subtDetNoValue);
        }

        /// <summary>
        /// モニタデータSDNをもとに、減算検出器を得る。
        /// </summary>
        public DetNo GetSubtractDetNo()
        {
            DetNo ret = DetNo.None;

            if (_sdnValue == SDNValue.None)
            {
                return DetNo.None;
            }

            string cmdSigType = GetFwCmd.GetDetSignalTypeCommand(_sdnValue);
            string cmdSubtDetNO = GetFwCmd.GetDetSubtractDetNoCommand(_sdnValue);

            // Both values are read as Int32. A type of 0 means None, and any nonzero type, not
            // only 2, returns the stored number as a DetNo.
            int sigType = GetValue<Int32>(cmdSigType);
            int subtDetNo = GetValue<Int32>(cmdSubtDetNO);

            if (sigType == 0)
            {
                ret = DetNo.None;    // SDNがoffの場合
            }
            else
            {
                ret = (DetNo)Enum.ToObject(typeof(DetNo), subtDetNo);
            }

            return ret;
        }

        /// <summary>
        /// カラムメイクアップ局部 定流量制御 On,Off を設定する
        /// </summary>
        /// <param name="onOff"></param>
        public void SetColumnMakeupFlowConstantMode(bool onOff)
        {
            string cmdCMFC = "CMFC";
            float val = 0;

            ushort bit = onOff ? (ushort)0x01 : (ushort)0x00;
            ushort mask = 0xFFFF;

            switch (_detConfig.DetAPCPort)
            {
                case DetAPCNo.DetAPC1:
                    mask = 0xFFFE;
                    break;
                case DetAPCNo.DetAPC2:
                    bit <<= 1;
                    mask = 0xFFFD;
                    break;
                case DetAPCNo.DetAPC3:
                    bit <<= 2;
                    mask = 0xFFFB;
                    break;
                case DetAPCNo.DetAPC4:
                    bit <<= 3;
                    mask = 0xFFF7;
                    break;
            }

            // The current register is read from the device in direct mode, otherwise from a
            // pending download value, so that the bits of other ports are kept.
            if (IsDirectMode())
            {
                UInt16 cmf = GetValue<UInt16>(cmdCMFC);
                cmf &= mask;
                UInt16 buf1 = (UInt16)(cmf | bit);
                val = buf1;
            }
            else if (_param.HasValueForDownload(cmdCMFC))
            {
                UInt16 cmf = _param.GetValueForDownload<UInt16>(cmdCMFC);
                cmf &= mask;
                UInt16 buf1 = (UInt16)(cmf | bit);
                val = buf1;
            }
            else
            {
                // With neither a direct read nor a pending value, only this port's bit is written
                // and all other ports' bits end up as 0.
                val = bit;
            }

            // The combined bit pattern is sent as a float. For example, 0x0007 goes out as 7.0.
            SetValue<float>(cmdCMFC, val);
        }

        /// <summary>
        /// カラムメイクアップ局部 定流量制御 On,Offを取得する
        /// </summary>
        /// <returns></returns>
        public bool GetColumnMakeupFlowConstantMode()
        {
            bool onOff = false;

            string cmdCMFC = "CMFC";
            // Always reads through GetValue, whether or not direct mode is on, unlike the setter.
            UInt16 flag = GetValue<UInt16>(cmdCMFC);
            ushort mask = 0xFFFF;

            // Selects this port's single bit in CMFC. A port outside DetAPC1 to DetAPC4 keeps mask
            // 0xFFFF, so any set bit reads as on.
            switch (_detConfig.DetAPCPort)
            {
                case DetAPCNo.DetAPC1:
                    mask = 0x01;
                    break;
                case DetAPCNo.DetAPC2:
                    mask = 0x02;
                    break;
                case DetAPCNo.DetAPC3:
                    mask = 0x04;
                    break;
                case DetAPCNo.DetAPC4:
                    mask = 0x08;
                    break;
            }

            if ((flag & mask) != 0)
            {
                onOff = true;
            }
            else
            {
                onOff = false;
            }

            return onOff;
        }

        /// <summary>
        /// データ採取時間を設定
        /// </summary>
        public void SetDataAcqTime(float value)
        {
            // The value is stored as given, without the division by 60000 that
            // SetParameter(StopTime) applies.
            this._dataAcqTime = value;
        }

        public void SetSamplingRate(int value)
        {
            // The int is stored in the float field. GetSamplingRate truncates back, so a rate of
            // 12.5 set through SetParameter reads here as 12.
            this._samplingRate = value;
        }

        public int GetSamplingRate()
        {
            return (int)this._samplingRate;
        }

        public void SetDataAcquire(bool onOff)
        {
            this._dataAcquire = onOff;
        }

        public void SetDelayTime(float value)
        {
            // The value is stored raw, like SetDataAcqTime, while SetParameter(DelayTime) divides
            // by 60000.
            this._delayTime = value;
        }

        /// <summary>
        /// メイクアップユーザ分注データ 初期ホールドタイム設定
        /// </summary>
        /// <param name="value"></param>
        public void SetMakeupFlowProgramInitHoldTime(float value)
        {
            // The initial-hold-time methods reject DetAPCNo.None. The row-based
            // Set/Get...FlowProgram methods in the program region do not.
            DetAPCNo detAPCPort = this._detConfig.DetAPCPort;
            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowProgramInitTimeCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// メイクアップユーザ分注データ 初期ホールドタイム取得
        /// </summary>
        /// <returns></returns>
        public float GetMakeupFlowProgramInitHoldTime()
        {
            DetAPCNo detAPCPort = this._detConfig.DetAPCPort;
            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetMakeupFlowProgramInitTimeCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        /// <summary>
        /// H2ユーザ分注データ 初期ホールドタイム設定
        /// </summary>
        /// <param name="value"></param>
        public void SetH2FlowProgramInitHoldTime(float value)
        {
            DetAPCNo detAPCPort = this._detConfig.DetAPCPort;
            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowProgramInitTimeCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// H2ユーザ分注データ 初期ホールドタイム取得
        /// </summary>
        /// <returns></returns>
        public float GetH2FlowProgramInitHoldTime()
        {
            DetAPCNo detAPCPort = this._detConfig.DetAPCPort;
            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetH2FlowProgramInitTimeCommand(detAPCPort);
            return GetValue<float>(cmd);
        }

        /// <summary>
        /// Airユーザ分注データ 初期ホールドタイム設定
        /// </summary>
        /// <param name="value"></param>
        public void SetAirFlowProgramInitHoldTime(float value)
        {
            DetAPCNo detAPCPort = this._detConfig.DetAPCPort;
            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowProgramInitTimeCommand(detAPCPort);
            SetValue<float>(cmd, value);
        }

        /// <summary>
        /// Air ユーザ分注データ 初期ホールドタイム取得
        /// </summary>
        /// <returns></returns>
        public float GetAirFlowProgramInitHoldTime()
        {
            DetAPCNo detAPCPort = this._detConfig.DetAPCPort;
            if (detAPCPort == DetAPCNo.None)
            {
                throw new InvalidOperationException("DetAPCPort is None");
            }

            string cmd = GetFwCmd.GetDetAirFlowProgramInitTimeCommand(detAPCPort);
            return GetValue<float>(cmd);
        }


        #region リファレンスガスの代替処理

        /// <summary>
        /// リファレンスガス流量設定
        /// </summary>
        /// <param name="value"></param>
        public void SetReferenceGasFlow(float value)
        {
            // Reference gas is carried on the main port's H2 channel, so flow, readiness, on/off
            // and program calls in this region all use the H2 commands.
            SetH2Flow(value);
        }

        /// <summary>
        /// リファレンスガス流量設定値取得
        /// </summary>
        /// <returns></returns>
        public float GetReferenceGasFlow()
        {
            return GetH2Flow();
        }

        /// <summary>
        /// リファレンスガス流量測定値取得
        /// </summary>
        /// <returns></returns>
        public float MonitReferenceGasFlow()
        {
            return MonitH2Flow();
        }

        /// <summary>
        /// リファレンスガス流量の昇温完了
        /// </summary>
        /// <returns></returns>
        public bool IsReadyReferenceGas()
        {
            return IsReadyH2();
        }

        /// <summary>
        /// リファレンスガス OnOff
        /// </summary>
        /// <param name="onOff"></param>
        public void ReferenceGasOnOff(bool onOff)
        {
            H2OnOff(onOff);
        }

        /// <summary>
        /// リファレンスガスのOn状態
        /// </summary>
        /// <returns></returns>
        public bool IsReferenceGasOnOff()
        {
            return IsH2OnOff();
        }

        /// <summary>
        /// リファレンスガス（H2流量） ユーザ分注データ 初期ホールドタイム設定
        /// </summary>
        /// <param name="value"></param>
        public void SetReferenceGasFlowProgramInitHoldTime(float value)
        {
            SetH2FlowProgramInitHoldTime(value);
        }

        /// <summary>
        /// リファレンスガス（H2流量） ユーザ分注データ 初期ホールドタイム取得
        /// </summary>
        /// <returns></returns>
        public float GetReferenceGasFlowProgramInitHoldTime()
        {
            return GetH2FlowProgramInitHoldTime();
        }

        /// <summary>
        /// リファレンスガス（H2流量） ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)設定
        /// </summary>
        /// <param name="row"></param>
        /// <param name="rate"></param>
        /// <param name="finalValue"></param>
        /// <param name="holdTime"></param>
        public void SetReferenceGasFlowProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // Writes rate, final value and hold time of an H2 program row, so this shares its rows
            // with SetH2FlowProgram.
            SetH2FlowProgram(row, rate, finalValue, holdTime);
        }

        /// <summary>
        /// リファレンスガス（H2流量） ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)取得
        /// </summary>
        /// <param name="row"></param>
        /// <param name="rate"></param>
        /// <param name="finalValue"></param>
        /// <param name="holdTime"></param>
        public void GetReferenceGasFlowProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            GetH2FlowProgram(row, out rate, out finalValue, out holdTime);
        }

        #endregion

        #region 放出ガスの代替処理

        /// <summary>
        /// 放出ガスのガス流量を設定する
        /// </summary>
        /// <param name="value"></param>
        public void SetDischargeGasFlow(float value)
        {
            // Discharge gas is carried on the main port's makeup channel, so every call in this
            // region uses a makeup method.
            SetMakeupFlow(value);
        }

        /// <summary>
        /// 放出ガスのガス流量を取得する
        /// </summary>
        /// <returns></returns>
        public float GetDischargeGasFlow()
        {
            return GetMakeupFlow();
        }

        /// <summary>
        /// 放出ガスのガス流量を取得する
        /// </summary>
        /// <returns></returns>
        public float MonitDischargeGasFlow()
        {
            return MonitMakeupFlow();
        }

        /// <summary>
        /// 放出ガスのガス流量の昇温が完了しているか取得する
        /// </summary>
        /// <returns></returns>
        public bool IsReadyDischargeGas()
        {
            return IsReadyMakeup();
        }

        /// <summary>
        /// 放出ガスガスのOnOff制御
        /// </summary>
        /// <param name="onOff"></param>
        public void DischargeGasOnOff(bool onOff)
        {
            MakeupGasOnOff(onOff);
        }

        /// <summary>
        /// 放出ガスガスがOnかOffかを調べる
        /// </summary>
        /// <returns></returns>
        public bool IsDischargeGasOnOff()
        {
            return IsMakeupGasOnOff();
        }

        /// <summary>
        /// 放出ガス ユーザ分注データ 初期ホールドタイム設定
        /// </summary>
        /// <param name="value"></param>
        public void SetDischargeGasFlowProgramInitHoldTime(float value)
        {
            SetMakeupFlowProgramInitHoldTime(value);
        }

        /// <summary>
        /// 放出ガス ユーザ分注データ 初期ホールドタイム取得
        /// </summary>
        /// <returns></returns>
        public float GetDischargeGasFlowProgramInitHoldTime()
        {
            return GetMakeupFlowProgramInitHoldTime();
        }

        /// <summary>
        /// 放出ガス ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)設定
        /// </summary>
        /// <param name="row"></param>
        /// <param name="rate"></param>
        /// <param name="finalValue"></param>
        /// <param name="holdTime"></param>
        public void SetDischargeGasFlowProgram(Int16 row, float rate, float finalValue, float holdTime)
        {
            // Writes rate, final value and hold time of a makeup program row, sharing rows with
            // SetMakeupFlowProgram.
            SetMakeupFlowProgram(row, rate, finalValue, holdTime);
        }

        /// <summary>
        /// 放出ガス ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)取得
        /// </summary>
        /// <param name="row"></param>
        /// <param name="rate"></param>
        /// <param name="finalValue"></param>
        /// <param name="holdTime"></param>
        public void GetDischargeGasFlowProgram(Int16 row, out float rate, out float finalValue, out float holdTime)
        {
            GetMakeupFlowProgram(row, out rate, out finalValue, out holdTime);
        }

        #endregion

        #region ユーザ分注データ

        /// <summary>
        /// FlowProgram用の文字列フォーマットコマンドを作成する。
        /// </summary>
        /// <param name="fmt">フォーマット文字列</param>
        /// <param name="row">行</param>
        /// <param name="detAPCNo">DetAPC No</param>
        private string FormatProgramCommand(string fmt, short row, DetAPCNo detAPCNo)
        {
            string strRow = string.Empty;
            if (1 <= row && row <= 9)
            {
                // 1～9
                strRow = row.ToString();
            }
            else if (10 <= row)
            {
                // 10～
                int diffVal = (int)(row - 0x0A);
                byte[] bt = BitConverter.GetBytes('A');
                bt[0] += (byte)diffVal;
                Char chVal = BitConverter.ToChar(bt, 0);
                strRow = chVal.ToString();
            }

            string strDetAPC = ((int)detAPCNo).ToString();
            // {0} receives the row text and {1} the port number. For example, "H{1}T{0}" with row
            // 10 and port integer value 1 gives "H1TA".
            return string.Format(fmt, strRow, strDetAPC);
        }

        /// <summary>
        /// メイクアップのユーザ分注データ用コマンドを作成する
        /// </summary>
        /// <param name="valueType">値の種類</param>
        /// <param name="row">行</param>
        /// <param name="detAPCPort">DetAPC Port</param>
        /// <returns></returns>
        private string GetMakeupFlowProgramCommand(MethodProgramValueType valueType, short row, DetAPCNo detAPCPort)
        {
            // Callers in this class only pass Rate, FinalValue or HoldTime, so a format is always
            // chosen.
            string cmdFmt = string.Empty;
            switch (valueType)
            {
                case MethodProgramValueType.Rate:
                    cmdFmt = "M{1}R{0}";
                    break;
                case MethodProgramValueType.FinalValue:
                    cmdFmt = "M{1}F{0}";
                    break;
                case MethodProgramValueType.HoldTime:
                    cmdFmt = "M{1}T{0}";
                    break;
            }

            string cmd = this.FormatProgramCommand(cmdFmt, row, detAPCPort);

            return cmd;
        }

        /// <summary>
        /// H2のユーザ分注データ用コマンドを作成する
        /// </summary>
        /// <param name="valueType">値の種類</param>
        /// <param name="row">行</param>
        /// <param name="detAPCPort">DetAPC Port</param>
        /// <returns></returns>
        private string GetH2FlowProgramCommand(MethodProgramValueType valueType, short row, DetAPCNo detAPCPort)
        {
            string cmdFmt = string.Empty;
            switch (valueType)
            {
                case MethodProgramValueType.Rate:
                    cmdFmt = "H{1}R{0}";
                    break;
                case MethodProgramValueType.FinalValue:
                    cmdFmt = "H{1}F{0}";
                    break;
                case MethodProgramValueType.HoldTime:
                    cmdFmt = "H{1}T{0}";
                    break;
            }

            string cmd = this.FormatProgramCommand(cmdFmt, row, detAPCPort);

            return cmd;
        }

        /// <summary>
        /// Airのユーザ分注データ用コマンドを作成する
        /// </summary>
        /// <param name="valueType">値の種類</param>
        /// <param name="row">行</param>
        /// <param name="detAPCPort">DetAPC Port</param>
        /// <returns></returns>
        private string GetAirFlowProgramCommand(MethodProgramValueType valueType, short row, DetAPCNo detAPCPort)
        {
            string cmdFmt = string.Empty;
            switch (valueType)
            {
                case MethodProgramValueType.Rate:
                    // Air programs use the prefix "R" followed by the port number, so both air and
                    // rate tokens start with that letter, as in "R1R2".
                    cmdFmt = "R{1}R{0}";
                    break;
                case MethodProgramValueType.FinalValue:
                    cmdFmt = "R{1}F{0}";
                    break;
                case MethodProgramValueType.HoldTime:
                    cmdFmt = "R{1}T{0}";
                    break;
            }

            string cmd = this.FormatProgramCommand(cmdFmt, row, detAPCPort);

            return cmd;
        }

        /// <summary>
        /// メイクアップ ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)設定
        /// </summary>
        public void SetMakeupFlowProgram(short row, float rate, float finalValue, float holdTime)
        {
            string cmd = string.Empty;
            DetAPCNo dapc = this._detConfig.DetAPCPort;

            cmd = GetMakeupFlowProgramCommand(MethodProgramValueType.Rate, row, dapc);
            this.SetValue<float>(cmd, rate);

            cmd = GetMakeupFlowProgramCommand(MethodProgramValueType.FinalValue, row, dapc);
            this.SetValue<float>(cmd, finalValue);

            cmd = GetMakeupFlowProgramCommand(MethodProgramValueType.HoldTime, row, dapc);
            this.SetValue<float>(cmd, holdTime);
        }

        /// <summary>
        /// メイクアップ ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)取得
        /// </summary>
        public void GetMakeupFlowProgram(short row, out float rate, out float finalValue, out float holdTime)
        {
            // The out parameters are set to zero first, as C# requires, and each is then replaced
            // by its GetValue result.
            rate = 0;
            finalValue = 0;
            holdTime = 0;

            string cmd = string.Empty;
            DetAPCNo dapc = this._detConfig.DetAPCPort;

            cmd = GetMakeupFlowProgramCommand(MethodProgramValueType.Rate, row, dapc);
            rate = this.GetValue<float>(cmd);

            cmd = GetMakeupFlowProgramCommand(MethodProgramValueType.FinalValue, row, dapc);
            finalValue = this.GetValue<float>(cmd);

            cmd = GetMakeupFlowProgramCommand(MethodProgramValueType.HoldTime, row, dapc);
            holdTime = this.GetValue<float>(cmd);
        }

        /// <summary>
        /// H2 ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)設定
        /// </summary>
        public void SetH2FlowProgram(short row, float rate, float finalValue, float holdTime)
        {
            // Same three-write sequence as the makeup program, using the H2 formats. The
            // reference-gas alias also reaches this method.
            string cmd = string.Empty;
            DetAPCNo dapc = this._detConfig.DetAPCPort;

            cmd = GetH2FlowProgramCommand(MethodProgramValueType.Rate, row, dapc);
            this.SetValue<float>(cmd, rate);

            cmd = GetH2FlowProgramCommand(MethodProgramValueType.FinalValue, row, dapc);
            this.SetValue<float>(cmd, finalValue);

            cmd = GetH2FlowProgramCommand(MethodProgramValueType.HoldTime, row, dapc);
            this.SetValue<float>(cmd, holdTime);
        }

        /// <summary>
        /// H2 ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)取得
        /// </summary>
        public void GetH2FlowProgram(short row, out float rate, out float finalValue, out float holdTime)
        {
            rate = 0;
            finalValue = 0;
            holdTime = 0;

            string cmd = string.Empty;
            DetAPCNo dapc = this._detConfig.DetAPCPort;

            cmd = GetH2FlowProgramCommand(MethodProgramValueType.Rate, row, dapc);
            rate = this.GetValue<float>(cmd);

            cmd = GetH2FlowProgramCommand(MethodProgramValueType.FinalValue, row, dapc);
            finalValue = this.GetValue<float>(cmd);

            cmd = GetH2FlowProgramCommand(MethodProgramValueType.HoldTime, row, dapc);
            holdTime = this.GetValue<float>(cmd);
        }

        /// <summary>
        /// Air ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)設定
        /// </summary>
        public void SetAirFlowProgram(short row, float rate, float finalValue, float holdTime)
        {
            // Same three-write sequence, using the air formats that begin with "R" and the port
            // number.
            string cmd = string.Empty;
            DetAPCNo dapc = this._detConfig.DetAPCPort;

            cmd = GetAirFlowProgramCommand(MethodProgramValueType.Rate, row, dapc);
            this.SetValue<float>(cmd, rate);

            cmd = GetAirFlowProgramCommand(MethodProgramValueType.FinalValue, row, dapc);
            this.SetValue<float>(cmd, finalValue);

            cmd = GetAirFlowProgramCommand(MethodProgramValueType.HoldTime, row, dapc);
            this.SetValue<float>(cmd, holdTime);
        }

        /// <summary>
        /// Air ユーザ分注データ 流量変化率(R),最終流量(F),ホールドタイム(T)取得
        /// </summary>
        public void GetAirFlowProgram(short row, out float rate, out float finalValue, out float holdTime)
        {
            rate = 0;
            finalValue = 0;
            holdTime = 0;

            string cmd = string.Empty;
            DetAPCNo dapc = this._detConfig.DetAPCPort;

            cmd = GetAirFlowProgramCommand(MethodProgramValueType.Rate, row, dapc);
            rate = this.GetValue<float>(cmd);

            cmd = GetAirFlowProgramCommand(MethodProgramValueType.FinalValue, row, dapc);
            finalValue = this.GetValue<float>(cmd);

            cmd = GetAirFlowProgramCommand(MethodProgramValueType.HoldTime, row, dapc);
            holdTime = this.GetValue<float>(cmd);
        }

        #endregion

        #region インテンシティ

        /// <summary>
        /// On the first call this resolves the signal channel to one of SCC1 to SCC4 and caches the
        /// command. Every call then reads that command from _monit, or returns 0 when no channel
        /// was found.
        /// </summary>
        public float MonitIntensity()
        {
            float ret = 0.0f;

            if (!this._initializedMonitIntensity)
            {
                string cmd = GetFwCmd.GetDetSignalChannelCommands(this._detNo);
                // Reads the channel value through _param here, while the constructor used GetValue
                // for the same command to fill _sdnValue.
                SDNValue sdnVal = this._param.GetValue<SDNValue>(cmd);
                if (sdnVal == SDNValue.None)
                {
                    this._monitIntensityCommand = string.Empty;
                }
                else
                {
                    // The table maps the SDN value to a chromatogram channel. Any channel other
                    // than Ch1 to Ch4 matches no case and leaves the command empty.
                    EChromDataChannel Ch = DetNoChromChannelConversionTable.GetChromDataChannelFromSDNValue(sdnVal);
                    switch (Ch)
                    {
                        case EChromDataChannel.Ch1:
                            this._monitIntensityCommand = "SCC1";
                            break;
                        case EChromDataChannel.Ch2:
                            this._monitIntensityCommand = "SCC2";
                            break;
                        case EChromDataChannel.Ch3:
                            this._monitIntensityCommand = "SCC3";
                            break;
                        case EChromDataChannel.Ch4:
                            this._monitIntensityCommand = "SCC4";
                            break;
                    }
                }

                // Set even when no command was found, so a detector without a channel is never
                // looked up again and keeps returning 0.
                this._initializedMonitIntensity = true;
            }

            if (string.IsNullOrEmpty(this._monitIntensityCommand))
            {
                return ret;
            }

            // Each call reads the current value from _monit; only the command name is cached, not
            // the reading.
            ret = this._monit.GetValue<float>(this._monitIntensityCommand);

            return ret;
        }

        #endregion

        #region Log

        /// <summary>
        /// ログを記録する
        /// </summary>
        /// <param name="logLevel_"></param>
        /// <param name="message_"></param>
        private void LogMessage(ELogLevel logLevel_, string message_)
        {
            // The detector number's enum name is appended in brackets, so "ZeroAdjust" is logged
            // as "ZeroAdjust[" + that name + "]".
            string message = string.Format("{0}[{1}]", message_, this._detNo.ToString());
            NCBMLogger.Logger.LogMessage(logLevel_, message);
        }

        /// <summary>
        /// ログを記録する
        /// </summary>
        /// <param name="logLevel_"></param>
        /// <param name="message_"></param>
        /// <param name="ex"></param>
        private void LogException(ELogLevel logLevel_, string message_, Exception ex)
        {
            string message = string.Format("{0}[{1}]", message_, this._detNo.ToString());
            // Uses the same tag format as LogMessage and passes the exception on to the logger
            // with the chosen level.
            NCBMLogger.Logger.LogException(logLevel_, message, ex);
        }

        #endregion
    }
}
