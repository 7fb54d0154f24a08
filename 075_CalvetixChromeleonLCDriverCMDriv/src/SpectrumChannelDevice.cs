/*
 * Presents one spectrum signal as a Chromeleon DDK PDA channel and feeds data into it. The
 * constructor creates the channel with its hidden signal properties, then wraps the wavelength and
 * bunch width properties and the acquisition commands for the rest of the driver. The
 * acquisition-on command clears the last spectrum and enables UpdateData, and the channel's
 * data-finished event disables it again. In between, UpdateData scales each incoming spectrum to
 * channel units and UpdateDummyData can repeat the last one. UpdateData reads the run info and the
 * time step properties that SetAcquisitionInfo sets, so SetAcquisitionInfo must be called before
 * data arrives.
 */
using System;
using System.Linq;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    public class SpectrumChannelDevice : ICMPDAChannel
    {
        private static readonly string _formatChannelHelpID = "Channel_{0}";

        private readonly ISignalSettings _signal;
        private readonly IPDAChannel _channel;
        private readonly IDeviceControl _control;
        private readonly DriverLogger _logger;
        private ICMProperty _minWavelengthProperty;
        private ICMProperty _maxWavelengthProperty;
        private ICMProperty _bunchWidthProperty;
        /// <summary>
        /// Each wrapped property pairs its DDK ID with its UC ID in a CMMethodProperty.
        /// </summary>
        private static readonly string MinWavelengthDDKID = "@Signal#Spectrum.MinWavelength";
        private static readonly string MinWavelengthUCID = "FromWavelength3D";
        private static readonly string MaxWavelengthDDKID = "@Signal#Spectrum.MaxWavelength";
        private static readonly string MaxWavelengthUCID = "ToWavelength3D";
        private static readonly string BunchWidthDDKID = "@Signal#Spectrum.BunchWidth";
        private static readonly string BunchWidthUCID = "Step";
        /// <summary>
        /// True from acquisition-on until data-finished; UpdateData sends nothing while it is
        /// false.
        /// </summary>
        private bool _canUpdateData;
        private ICMCommand _acqOnCommand;
        private ICMCommand _acqOffCommand;
        private AcquisitionInfo _acquisitionInfo;
        /// <summary>
        /// Hold the last timestamp and spectrum sent, so UpdateDummyData can repeat them;
        /// acquisition-on resets both.
        /// </summary>
        private int _lastTimeStamp;
        private int[] _lastSpectra;

        public SpectrumChannelDevice(IDDK ddk, string instrumentName, IDevice parentDevice, IDeviceControl control, ISignalSettings signal, IPDAChannelPropertyTypeFactory factory)
        {
            // _signal must be set before CreateChannel, which reads _signal.Factor. The channel
            // must exist before the logger, whose audit action wraps it.
            _signal = signal;
            _control = control;
            _channel = CreateChannel(ddk, parentDevice, signal, factory);
            _logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(_channel));
            // Hooks a preflight check onto changes of the bunch width.
            var action = new PreflightSetMethodPropertyActionDouble(_logger, true);
            _channel.BunchWidthProperty.OnPreflightSetProperty += action.Execute;
            Initialize();
        }

        private IPDAChannel CreateChannel(IDDK ddk, IDevice parentDevice, ISignalSettings signal, IPDAChannelPropertyTypeFactory factory)
        {
            var helpID = string.Format(_formatChannelHelpID, signal.SignalID);

            var wavelengthType = factory.CreateWavelengthType();
            var bunchWidthType = factory.CreateBunchWidthType();

            // The same wavelength type is passed for three wavelength parameters, and the point
            // count comes from its range.
            var channel = ddk.CreatePDAChannel(signal.Name, helpID
                                , wavelengthType, wavelengthType, wavelengthType, bunchWidthType
                                , GetMaxDataPoint(wavelengthType), PDAWriteMode.UserConsumer);

            factory.UpdateDefaultValueFromWavelength(channel.MinimumWavelengthProperty);
            factory.UpdateDefaultValueToWavelength(channel.MaximumWavelengthProperty);
            factory.UpdateDefaultValueStep(channel.BunchWidthProperty);

            channel.SignalFactorProperty.Update(_signal.Factor);

            channel.SetOwner(parentDevice);

            CraeteInternalProperties(ddk, parentDevice, signal, channel);

            return channel;
        }

        /// <summary>
        /// Adds three channel properties for the signal ID, signal type and owner device name, none
        /// of them audited. Each string type is sized to the exact length of its value, and the int
        /// type allows only the one value it holds.
        /// </summary>
        private void CraeteInternalProperties(IDDK ddk, IDevice parentDevice, ISignalSettings signal, IPDAChannel channel)
        {
            var signalIdTypeProp = channel.CreateProperty("_SignalID", "", ddk.CreateString(signal.SignalID.Length));
            signalIdTypeProp.Update(signal.SignalID);
            signalIdTypeProp.AuditLevel = AuditLevel.NoAuditTrail;

            var signalSignalType = (int)signal.Type;
            var signalTypeProp = channel.CreateProperty("_SignalType", "", ddk.CreateInt(signalSignalType, signalSignalType));
            signalTypeProp.Update(signalSignalType);
            signalTypeProp.AuditLevel = AuditLevel.NoAuditTrail;

            var ownerDeviceNameProp = channel.CreateProperty("_OwnerDeviceName", "", ddk.CreateString(parentDevice.Name.Length));
            ownerDeviceNameProp.Update(parentDevice.Name);
            ownerDeviceNameProp.AuditLevel = AuditLevel.NoAuditTrail;
        }

        /// <summary>
        /// Gives one point per 0.5 of the wavelength range, counting both ends. For example, a
        /// range of 200 to 210 gives 10 / 0.5 + 1 = 21.
        /// </summary>
        private int GetMaxDataPoint(ITypeDouble wavelengthType)
        {
            var maxUL = (wavelengthType.Maximum - wavelengthType.Minimum) / 0.5;
            return (int)maxUL.Value + 1;
        }

        private void Initialize()
        {
            _channel.OnDataFinished += Channel_OnDataFinished;

            _channel.MinimumWavelengthProperty.HelpText = Resources.PropertyHelp.Signal_Spectrum_MinWavelength;
            _channel.MinimumWavelengthProperty.Writeable = true;
            _minWavelengthProperty = new CMMethodProperty(MinWavelengthDDKID, _channel.MinimumWavelengthProperty, MinWavelengthUCID, _logger);

            _channel.MaximumWavelengthProperty.HelpText = Resources.PropertyHelp.Signal_Spectrum_MaxWavelength;
            _channel.MaximumWavelengthProperty.Writeable = true;
            _maxWavelengthProperty = new CMMethodProperty(MaxWavelengthDDKID, _channel.MaximumWavelengthProperty, MaxWavelengthUCID, _logger);

            _channel.BunchWidthProperty.HelpText = Resources.PropertyHelp.Signal_Spectrum_BunchWidth;
            _channel.BunchWidthProperty.Writeable = true;
            _bunchWidthProperty = new CMMethodProperty(BunchWidthDDKID, _channel.BunchWidthProperty, BunchWidthUCID, _logger);

            _acqOnCommand = AcqOnCommand.Create(_signal.SignalID, _channel.AcquisitionOnCommand, _control, _logger);
            // Besides the command wrapper, this handler resets the spectrum state when acquisition
            // starts.
            _channel.AcquisitionOnCommand.OnCommand += AcquisitionOnCommand_OnCommand;

            _acqOffCommand = AcqOffCommand.Create(_signal.SignalID, _channel.AcquisitionOffCommand, _control, _logger);

            // Reference bandwidth and wavelength changes are kept out of the audit trail.
            _channel.ReferenceBandwidthProperty.AuditLevel = AuditLevel.NoAuditTrail;
            _channel.ReferenceWavelengthProperty.AuditLevel = AuditLevel.NoAuditTrail;
        }

        public ICMProperty MinWavelengthProperty { get { return _minWavelengthProperty; } }

        public ICMProperty MaxWavelengthProperty { get { return _maxWavelengthProperty; } }

        public ICMProperty BunchWidthProperty { get { return _bunchWidthProperty; } }

        /// <summary>
        /// Starts a fresh acquisition: no spectrum to repeat, time counted from 0, and data updates
        /// allowed.
        /// </summary>
        private void AcquisitionOnCommand_OnCommand(CommandEventArgs args)
        {
            _lastSpectra = null;
            _lastTimeStamp = 0;
            _canUpdateData = true;
        }

        /// <summary>
        /// Stops data updates first, then clears the acquisition flag when acquisition info exists.
        /// </summary>
        private void Channel_OnDataFinished(DataFinishedEventArgs args)
        {
            _canUpdateData = false;
            _logger.Trace("channel_OnDataFinished called channel = " + _channel.Name);

            if (this.AcquisitionInfo == null)
            {
                return;
            }

            if (this.AcquisitionInfo.AcquisitionFlag)
            {
                this.AcquisitionInfo.AcquisitionFlag = false; // no more data.
            }
        }

        public string Name { get { return _signal.Name; } }

        public SignalType SignalType { get { return _signal.Type; } }

        public IDevice AsIDevice()
        {
            return _channel;
        }

        public ICMCommand AcquisitionOnCommand { get { return _acqOnCommand; } }

        public ICMCommand AcquisitionOffCommand { get { return _acqOffCommand; } }

        public int TraceNum { get { return _signal.TraceNum; } }

        public AcquisitionInfo AcquisitionInfo { get { return _acquisitionInfo; } }

        public bool CanUpdateData { get { return _canUpdateData; } }

        /// <summary>
        /// The info is stored even when it is null. Time scaling is updated only when the run info
        /// is spectrum run info; any other run info is logged as an error.
        /// </summary>
        public void SetAcquisitionInfo(AcquisitionInfo info)
        {
            _acquisitionInfo = info;

            if (info == null || info.RunInfo == null)
            {
                return;
            }

            var runInfo = info.RunInfo as IUCUVSpectrumTraceRunInfo;

            if (runInfo == null)
            {
                _logger.LogMessage(EAuditLevel.Error, Resources.Message.ERROR_InvalidSpectrumRunInfo);
                return;
            }

            UpdateTimeScaling(runInfo);
        }

        /// <summary>
        /// Sets the channel time step as factor over divisor from the sampling time in
        /// milliseconds: 5 gives 1/2, 25 gives 5/2, and any other value gives (time / 10)/1, so 10
        /// gives 1/1 and 400 gives 40/1. The integer division is exact because every other time
        /// GetSamplingTime returns is 10 or a multiple of 10.
        /// </summary>
        private void UpdateTimeScaling(IUCUVSpectrumTraceRunInfo runInfo)
        {
            var samplingTime = GetSamplingTime(runInfo.SampleFreq);

            if (samplingTime == 5)
            {
                _channel.TimeStepFactorProperty.Update(1);
                _channel.TimeStepDivisorProperty.Update(2);
                return;
            }

            if (samplingTime == 25)
            {
                _channel.TimeStepFactorProperty.Update(5);
                _channel.TimeStepDivisorProperty.Update(2);
                return;
            }

            _channel.TimeStepFactorProperty.Update(samplingTime / 10);
            _channel.TimeStepDivisorProperty.Update(1);
        }

        /// <summary>
        /// Turns the sampling frequency into a period in milliseconds and snaps it to 5, 10 or 25
        /// below 50, or to the nearest multiple of 10 from 50 up. For example, 40 gives 25 ms,
        /// which returns 25, and 2.5 gives 400. Math.Round rounds half to even, so 65 ms gives 6.5,
        /// which becomes 6 and then 60.
        /// </summary>
        private int GetSamplingTime(double frequency)
        {
            // msec
            var tempFreq = 1000.0 / frequency;

            if(tempFreq < 9)
            {
                return 5;
            }

            if(tempFreq < 20)
            {
                return 10;
            }

            if(tempFreq < 50)
            {
                return 25;
            }

            tempFreq = Math.Round(tempFreq / 10.0) * 10;
            return (int)tempFreq;
        }

        /// <summary>
        /// Each dummy update advances the timestamp by one channel time step.
        /// </summary>
        private static readonly int DummyInterval = 1;

        /// <summary>
        /// Repeats the last real spectrum at the next time step. It is skipped while the channel is
        /// power saving or busy, and also before any spectrum has arrived since acquisition-on.
        /// </summary>
        public void UpdateDummyData()
        {
            if(_channel.AcquisitionStateProperty.Value == (int)AcquisitionState.PowerSaving)
            {
                return;
            }

            if(_channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Busy)
            {
                return;
            }

            if(_lastSpectra == null)
            {
                return;
            }

            _lastTimeStamp += DummyInterval;
            _channel.UpdateData(false, _lastTimeStamp, _lastSpectra);
        }

        public void NoMoreData()
        {
            _logger.Trace("NoMoreData called at " + _channel.Name);
            _channel.NoMoreData();
        }

        public string SignalID { get { return _signal.SignalID; } }

        public DriverLogger Logger { get { return _logger; } }

        /// <summary>
        /// Requires AcquisitionInfo and its RunInfo to be set whenever updates are enabled. Each
        /// spectrum is sent in order, and the last one is kept for UpdateDummyData.
        /// </summary>
        public void UpdateData(IUCUVSpectra[] uvSpectraArray, IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            if (_canUpdateData == false)
            {
                return;
            }

            // Scales intensities by the run's Y multiplier times a thousandth of the channel's
            // OneAU.
            var userFactorY = this.AcquisitionInfo.RunInfo.YAxisMult * (_channel.OneAU / 1000.0);
            // Converts milliseconds into time steps: 10 ms sampling gives 1 / 10 / 1 = 0.1, and 25
            // ms gives 2 / 10 / 5 = 0.04. So a spectrum at 250 ms gets timestamp 10 in the second
            // case.
            var userFactorX = _channel.TimeStepDivisorProperty.Value.Value / 10.0 / _channel.TimeStepFactorProperty.Value.Value;

            foreach (var one in uvSpectraArray)
            {
                _lastTimeStamp = (int)(one.MillisecondsSinceStartOfRun * userFactorX);
                // Convert.ToInt32 rounds each scaled point to the nearest integer, with halves
                // going to even.
                _lastSpectra = one.DataStream.Select(point => Convert.ToInt32(point * userFactorY)).ToArray();

                _channel.UpdateData(false, _lastTimeStamp, _lastSpectra);
            }
        }
    }
}
