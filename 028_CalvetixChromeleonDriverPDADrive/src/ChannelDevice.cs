/*
 * Exposes one PDA detector signal as a Chromeleon DDK channel and feeds acquired trace data into
 * it. The constructor builds the DDK channel from the signal settings and wraps it in a
 * DriverLogger. Initialize then attaches the AcqOn/AcqOff commands and the data-finished handler.
 * An AcqOn command opens a gate (_canUpdateData), and the channel's data-finished event closes it
 * again. While the gate is open and the acquisition info set by SetAcquisitionInfo has its flag
 * raised, UpdateData scales time and signal values to 64-bit points and pushes them to the
 * channel, and UpdateDummyData repeats the last pushed value at later retention steps.
 */
using System;
using System.Linq;

using Calvetix.UniversalControl.DataInterfaces;

using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal class ChannelDevice : ICMChannel, ICMChromTrace, ICMDeviceLoggingService
    {
        private readonly IDDK _ddk;

        private readonly string _instrumentName;

        private readonly IDevice _pdaDevice;

        private readonly SignalSettings _signal;

        private readonly IPDACMControl _control;

        private readonly DriverLogger _logger;

        private readonly IChannel _channel;

        private static readonly string _formatChannelHelpID = "Channel_{0}";

        /// <summary>
        /// Retention step added for each dummy point, in the same integer time units that
        /// UpdateData produces.
        /// </summary>
        private static readonly long _dummyInterval = 3L;

        /// <summary>
        /// Set by the AcqOn command handler and cleared when the channel reports its data finished;
        /// UpdateData drops every call while it is false.
        /// </summary>
        private bool _canUpdateData;

        private ICMCommand _acqOnCommand;

        private ICMCommand _acqOffCommand;

        private AcquisitionInfo _acquisitionInfo;

        /// <summary>
        /// Last point written to the channel and the base that UpdateDummyData extends; it is null
        /// until the first non-empty UpdateData after SetAcquisitionInfo.
        /// </summary>
        private DataPointInt64 _lastDataPoint;

        public ChannelDevice(IDDK ddk, string instrumentName, IDevice pdaDevice, SignalSettings signal, IPDACMControl control)
        {
            _ddk = ddk;
            _instrumentName = instrumentName;
            _pdaDevice = pdaDevice;
            _signal = signal;
            _control = control;
            // The channel must exist before the logger, because the logger's audit action is bound
            // to it, and Initialize needs both.
            _channel = CreateChannel(ddk, signal);
            _logger = new DriverLogger(this,
                                       instrumentName,
                                       new DeviceAuditActionBeforeLogging(_channel));

            Initialize();
        }

        private IChannel CreateChannel(IDDK ddk, SignalSettings signal)
        {
            var type = CreateSignalType(ddk, signal);
            var id = string.Format(_formatChannelHelpID, signal.SignalID);

            return ddk.CreateChannel(signal.Name, id, type);
        }

        private ITypeDouble CreateSignalType(IDDK ddk, SignalSettings signal)
        {
            // The value range and the number of digits of the channel's double type come from
            // PDASignalInfo for this signal's factor.
            var info = new PDASignalInfo(signal.Factor);
            return ddk.CreateDouble(info.MinValue, info.MaxValue, info.Digit);
        }

        private void Initialize()
        {
            // Execがキャッシュ利用できなくなるためチャンネルのオーナを生成元としない
            _channel.SetOwner(_pdaDevice);

            // Create also hooks its own action and preflight handlers onto the channel's AcqOn
            // command; the handler added next runs as a further subscriber on the same event.
            _acqOnCommand = AcqOnCommand.Create(_signal.SignalID, _channel.AcquisitionOnCommand, _control, _logger);
            _channel.AcquisitionOnCommand.OnCommand += AcquisitionOnCommand_OnCommand;

            _acqOffCommand = AcqOffCommand.Create(_signal.SignalID, _channel.AcquisitionOffCommand, _control, _logger);

            _channel.OnDataFinished += Channel_OnDataFinished;
            // The channel's signal factor is Factor times the internal factor, and UpdateData
            // divides by this same product, so changing one without the other changes the stored
            // scale.
            _channel.SignalFactorProperty.Update(_signal.Factor * PDASignalInfo.InternalSignalFacotr);
        }

        private void AcquisitionOnCommand_OnCommand(CommandEventArgs args)
        {
            _canUpdateData = true;
        }

        private void Channel_OnDataFinished(DataFinishedEventArgs args)
        {
            // The gate is closed first, so later UpdateData calls return early even when
            // AcquisitionInfo is null.
            _canUpdateData = false;
            _logger.Trace($"channel_OnDataFinished called channel = {_channel.Name}");
            if (AcquisitionInfo == null)
            {
                return;
            }

            // Clearing the run's flag also makes UpdateData refuse data until the flag is raised
            // again.
            if (AcquisitionInfo.AcquisitionFlag)
            {
                AcquisitionInfo.AcquisitionFlag = false;
            }
        }

        #region ICMChannel Member

        public string Name
        {
            get { return _signal.Name; }
        }

        public SignalType SignalType
        {
            get { return _signal.Type; }
        }

        public IDevice AsIDevice()
        {
            // Hands out the underlying DDK channel, the same object that owns the AcqOn and AcqOff
            // commands.
            return _channel;
        }

        public void SetupProcessIF(string methodXml)
        {
        }

        #endregion

        #region ICMChromTrace Member

        public ICMCommand AcquisitionOnCommand
        {
            get { return _acqOnCommand; }
        }

        public ICMCommand AcquisitionOffCommand
        {
            get { return _acqOffCommand; }
        }

        public int TraceNum
        {
            get { return _signal.TraceNum; }
        }

        public AcquisitionInfo AcquisitionInfo
        {
            get { return _acquisitionInfo; }
        }

        public bool CanUpdateData
        {
            get { return _canUpdateData; }
        }

        public void NoMoreData()
        {
            _logger.Trace($"NoMoreData called at {_channel.Name}");
            _channel.NoMoreData();
        }

        public void SetAcquisitionInfo(AcquisitionInfo info)
        {
            // The info is stored even when it is null or lacks RunInfo; in that case the step and
            // the last point are left as they were.
            _acquisitionInfo = info;

            if (info == null || info.RunInfo == null)
            {
                return;
            }

            // Step is the reciprocal of SampleFreq, e.g. a SampleFreq of 20 gives 0.05.
            _channel.StepProperty.Update(1.0 / info.RunInfo.SampleFreq);

            // Forgetting the last point stops UpdateDummyData from extending the previous run
            // until this run delivers real data.
            _lastDataPoint = null;
        }

        public void UpdateData(double[] time, double[] traceData, IUCChromTraceDataInfo traceDataInfo)
        {
            if (!_canUpdateData)
            {
                return;
            }

            // Data is accepted only while both the AcqOn gate is open and the current run's
            // AcquisitionFlag is set.
            if (AcquisitionInfo == null || !AcquisitionInfo.AcquisitionFlag)
            {
                _logger.Trace("AcquisitionInfo == null || AcquisitionInfo.AcquisitionFlag == false at UpdateData");
                return;
            }

            // A null traceDataInfo or null data arrays end the call here, after the check has
            // logged an error.
            if (!CheckUpdateDataArguments(time, traceData, traceDataInfo))
            {
                if(traceDataInfo == null)
                {
                    _logger.Trace("CheckUpdateDataArguments is false and traceDataInfo == null at UpdateData");
                    return;
                }
                _logger.Trace("CheckUpdateDataArguments is false and traceDataInfo.EndOfData at UpdateData");
                return;
            }

            var pointNumber = time.Length;
            var tempData = new DataPointInt64[pointNumber];

            // Signal values are multiplied by YAxisMult and divided by the factor product given to
            // SignalFactorProperty; with a product of 0.001 and a YAxisMult of 1, a value of 0.25
            // becomes 250.
            var tempFactor = AcquisitionInfo.RunInfo.YAxisMult / (_signal.Factor * PDASignalInfo.InternalSignalFacotr);
            for (var i = 0; i < pointNumber; i++)
            {
                // Times are scaled by TimeFacotr2D. Convert.ToInt64 rounds to the nearest integer
                // with ties to even, and it throws OverflowException outside the Int64 range. Only
                // time.Length sets the count, so traceData must hold at least as many entries.
                tempData[i] = new DataPointInt64(Convert.ToInt64(time[i]*PDASignalInfo.TimeFacotr2D),
                                                Convert.ToInt64(traceData[i]*tempFactor));
            }

            _channel.UpdateDataEx(tempData);

            // An empty batch leaves the previous last point in place.
            if (0 < tempData.Length)
            {
                _lastDataPoint = new DataPointInt64(tempData.Last().Retention, tempData.Last().Data);
            }

            _logger.Trace($"UpdateData AcquisitionFlag = {AcquisitionInfo.AcquisitionFlag}");
        }

        /// <summary>
        /// Returns false, after logging an error, when the channel or the signal is missing, when
        /// traceDataInfo is null, or when either array is null; traceDataInfo is only tested for
        /// null.
        /// </summary>
        private bool CheckUpdateDataArguments(double[] time, double[] traceData, object traceDataInfo)
        {
            if (_channel == null || _signal == null)
            {
                _logger.LogMessage(
                    EAuditLevel.Error,
                    $"There are invalid arguments in UpdateData.(trace number = {_signal.TraceNum})");

                return false;
            }

            if (traceDataInfo == null)
            {
                _logger.LogMessage(
                    EAuditLevel.Error,
                    $"There are invalid arguments in UpdateData).(trace number = {_signal.TraceNum})");

                return false;
            }

            if (time == null || traceData == null)
            {
                _logger.LogMessage(
                    EAuditLevel.Error,
                    $"There are invalid arguments in UpdateData).(trace number = {_signal.TraceNum})");

                return false;
            }

            return true;
        }

        #endregion

        public void UpdateDummyData()
        {
            // No dummy point is written while acquisition is stopped or waiting for the update to
            // complete, and none is written before a real point exists.
            if (_channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Stoped)
            {
                return;
            }

            if (_channel.AcquisitionStateProperty.Value == (int)AcquisitionState.WaitingForUpdateCompleted)
            {
                return;
            }

            if(_lastDataPoint == null)
            {
                return;
            }

            // Each call appends a copy of the last value 3 units later and moves the base forward,
            // so repeated calls from 1000 write 1003, then 1006, forming a flat line.
            _channel.UpdateDataEx(new[] { new DataPointInt64(_lastDataPoint.Retention + _dummyInterval, _lastDataPoint.Data) });
            _lastDataPoint = new DataPointInt64(_lastDataPoint.Retention + _dummyInterval, _lastDataPoint.Data);
        }

        ///<summary>ポーリングログ出力制御用ログ出力部品</summary>
        public DriverLogger Logger
        {
            get
            {
                return _logger;
            }
        }
    }
}
