/*
 * Exposes one spectrum signal as a Chromeleon DDK PDA channel. Construction creates the channel
 * and attaches a logger to it. It then wraps the channel's minimum wavelength, maximum wavelength
 * and bunch width properties and its acquisition on and off commands. Switching acquisition on
 * clears the stored spectrum and opens the gate for UpdateData, and the channel's data-finished
 * event closes it. SetAcquisitionInfo turns the run's sampling frequency into the channel's time
 * step. UpdateData uses that step to turn each spectrum's run time into a timestamp and scales its
 * points to integers.
 */
using System;
using System.Linq;
using Calvetix.UniversalControl.DataInterfaces;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.CMDriver;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA.Driver.DDKProperties;
using Calvetix.ChromeleonDriver.PDA.Driver.Resources;

namespace Calvetix.ChromeleonDriver.PDA.Driver
{
    internal class SpectrumChannelDevice : ICMPDAChannel, ICMSpectrumTrace, ICMDeviceLoggingService
    {
        /// <summary>
        /// Help ID pattern filled with the signal ID; signal ID 2, for example, gives "Channel_2".
        /// </summary>
        private static readonly string _formatChannelHelpID = "Channel_{0}";
        /// <summary>
        /// Each DDK ID serves as the wrapped property's ID and as the key for its help text. The
        /// paired RC ID is handed to PDAMethodProperty together with it.
        /// </summary>
        private static readonly string MinWavelengthDDKID = "@Signal#Spectrum.MinWavelength";
        private static readonly string MinWavelengthRCID = "FromWavelength3D";
        private static readonly string MaxWavelengthDDKID = "@Signal#Spectrum.MaxWavelength";
        private static readonly string MaxWavelengthRCID = "ToWavelength3D";
        private static readonly string BunchWidthDDKID = "@Signal#Spectrum.BunchWidth";
        private static readonly string BunchWidthRCID = "Step";
        /// <summary>
        /// Timestamp step added for each repeated spectrum in UpdateDummyData.
        /// </summary>
        private static readonly int DummyInterval = 1;

        private readonly IDDK _ddk;
        private readonly string _instrumentName;
        private readonly IDevice _pdaDevice;
        private readonly SignalSettings _signal;
        private readonly IPDACMControl _control;

        private readonly DriverLogger _logger;

        private readonly IPDAChannel _channel;

        private ICMProperty _minWavelengthProperty;
        private ICMProperty _maxWavelengthProperty;
        private ICMProperty _bunchWidthProperty;
        private ICMCommand _acqOnCommand;
        private ICMCommand _acqOffCommand;
        /// <summary>
        /// Gate for UpdateData. It is set when the acquisition on command fires and cleared when
        /// the channel reports its data finished.
        /// </summary>
        private bool _canUpdateData;
        private AcquisitionInfo _acquisitionInfo;

        /// <summary>
        /// The last timestamp and point array sent to the channel. UpdateDummyData repeats them,
        /// and switching acquisition on resets them.
        /// </summary>
        private int _lastTimeStamp;
        private int[] _lastSpectra;

        public SpectrumChannelDevice(IDDK ddk,
            string instrumentName,
            IDevice pdaDevice,
            SignalSettings signal,
            PDAChannelPropertyTypeFactory factory,
            IPDACMControl control)
        {
            // _signal must be assigned before CreateChannel, which reads its Factor.
            _ddk = ddk;
            _instrumentName = instrumentName;
            _pdaDevice = pdaDevice;
            _signal = signal;
            _control = control;

            _channel = CreateChannel(ddk, signal, factory);
            // The logger needs the channel for auditing, so it is made after CreateChannel. It
            // must exist before Initialize, which passes it to the wrapped properties and
            // commands.
            _logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(_channel));

            Initialize();
        }

        /// <summary>
        /// Creates the DDK channel, then lets the factory overwrite the default values of its
        /// wavelength range and step. It also sets the channel's signal factor from the signal
        /// settings.
        /// </summary>
        private IPDAChannel CreateChannel(IDDK ddk, SignalSettings signal, PDAChannelPropertyTypeFactory factory)
        {
            var helpID = string.Format(_formatChannelHelpID, signal.SignalID);
            var waveLengthType = factory.CreateWavelengthType();
            var bunchWidthType = factory.CreateBunchWidthType();

            var channel = ddk.CreatePDAChannel(signal.Name,
                helpID,
                waveLengthType,
                waveLengthType,
                waveLengthType,
                bunchWidthType,
                GetMaxDataPoint(waveLengthType),
                PDAWriteMode.GenericChannel);

            factory.UpdateDefaultValueFromWavelength(channel.MinimumWavelengthProperty);
            factory.UpdateDefaultValueToWavelength(channel.MaximumWavelengthProperty);
            factory.UpdateDefaultValueStep(channel.BunchWidthProperty);
            channel.SignalFactorProperty.Update(_signal.Factor);

            return channel;
        }

        /// <summary>
        /// One point per 0.5 step across the wavelength type's range, plus one for the end point.
        /// For example, a range of 190 to 800 gives 610 / 0.5 + 1 = 1221.
        /// </summary>
        private int GetMaxDataPoint(ITypeDouble wavelengthType)
        {
            var difference = wavelengthType.Maximum - wavelengthType.Minimum;
            var pointsIn200 = difference / .5d;
            return (int) pointsIn200.Value + 1;
        }

        private void Initialize()
        {
            _channel.SetOwner(_pdaDevice);
            _channel.OnDataFinished += Channel_OnDataFinished;

            _channel.MinimumWavelengthProperty.HelpText = PropertyHelper.GetHelpText(Resources.PropertyHelp.ResourceManager, MinWavelengthDDKID);
            _minWavelengthProperty = new PDAMethodProperty(MinWavelengthDDKID, _channel.MinimumWavelengthProperty,
                MinWavelengthRCID, _logger, _control);

            _channel.MaximumWavelengthProperty.HelpText = PropertyHelper.GetHelpText(Resources.PropertyHelp.ResourceManager, MaxWavelengthDDKID);
            _maxWavelengthProperty = new PDAMethodProperty(MaxWavelengthDDKID, _channel.MaximumWavelengthProperty,
                MaxWavelengthRCID, _logger, _control);

            _channel.BunchWidthProperty.HelpText = PropertyHelper.GetHelpText(Resources.PropertyHelp.ResourceManager, BunchWidthDDKID);
            _bunchWidthProperty = new PDAMethodProperty(BunchWidthDDKID, _channel.BunchWidthProperty,
                BunchWidthRCID, _logger, _control);

            _acqOnCommand = AcqOnCommand.Create(_signal.SignalID, _channel.AcquisitionOnCommand, _control, _logger);
            // This handler resets the stored spectrum and opens the UpdateData gate each time
            // acquisition is switched on.
            _channel.AcquisitionOnCommand.OnCommand += AcquisitionOnCommand_OnCommand;
            
            _acqOffCommand = AcqOffCommand.Create(_signal.SignalID, _channel.AcquisitionOffCommand, _control, _logger);
            // Changes to the reference bandwidth and reference wavelength are not audited.
            _channel.ReferenceBandwidthProperty.AuditLevel = AuditLevel.None;
            _channel.ReferenceWavelengthProperty.AuditLevel = AuditLevel.None;
        }

        public ICMProperty MinWavelengthProperty
        {
            get { return _minWavelengthProperty; }
        }

        public ICMProperty MaxWavelengthProperty
        {
            get { return _maxWavelengthProperty; }
        }

        public ICMProperty BunchWidthProperty
        {
            get { return _bunchWidthProperty; }
        }

        private void AcquisitionOnCommand_OnCommand(CommandEventArgs args)
        {
            _lastSpectra = null;
            _lastTimeStamp = 0;
            _canUpdateData = true;
        }

        /// <summary>
        /// Closes the gate first, then clears the acquisition flag of the current AcquisitionInfo
        /// if it is set; with no info, nothing more happens.
        /// </summary>
        private void Channel_OnDataFinished(DataFinishedEventArgs args)
        {
            _canUpdateData = false;
            _logger.Trace("channel_OnDataFinished called channel = " + _channel.Name);

            if (AcquisitionInfo == null)
            {
                return;
            }

            if (AcquisitionInfo.AcquisitionFlag)
            {
                AcquisitionInfo.AcquisitionFlag = false;
            }
        }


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
            return _channel;
        }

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

        /// <summary>
        /// Stores the info even when it is null. Time scaling is updated only when RunInfo is a
        /// spectrum trace run info. Otherwise a message is logged and the previous scaling stays.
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
                _logger.LogMessage(EAuditLevel.Message, Message.ERROR_InvalidSpectrumRunInfo);
                return;
            }

            UpdateTimeScaling(runInfo);
        }

        /// <summary>
        /// Sets factor and divisor so that factor / divisor = sampling time / 10. Thus 5 gives 1/2,
        /// 25 gives 5/2, 10 gives 1/1 and 330 gives 33/1. The two special cases need a divisor of 2
        /// because 5 and 25 are not multiples of 10.
        /// </summary>
        private void UpdateTimeScaling(IUCUVSpectrumTraceRunInfo runInfo)
        {
            var sampleTime = GetSamplingTime(runInfo.SampleFreq);
            if (sampleTime == 5)
            {
                _channel.TimeStepFactorProperty.Update(1);
                _channel.TimeStepDivisorProperty.Update(2);
                return;
            }

            if (sampleTime == 25)
            {
                _channel.TimeStepFactorProperty.Update(5);
                _channel.TimeStepDivisorProperty.Update(2);
                return;
            }

            _channel.TimeStepFactorProperty.Update(sampleTime / 10);
            _channel.TimeStepDivisorProperty.Update(1);
        }

        /// <summary>
        /// Converts the frequency to a period of 1000 / frequency, then snaps it. Below 9 gives 5,
        /// below 20 gives 10, below 50 gives 25, and anything else becomes the nearest multiple of
        /// 10. For example, frequency 80 gives 12.5 and so 10; frequency 3 gives 333.3 and so 330.
        /// </summary>
        private int GetSamplingTime(double frequency)
        {
            const int minSamplingTime = 5;

            var time = 1000d / frequency;
            
            if (time < 9d)
            {
                return minSamplingTime;
            }
            if (time < 20d)
            {
                return minSamplingTime * 2;
            }
            if (time < 50d)
            {
                return minSamplingTime * 5;
            }

            // Math.Round rounds halves to even, so a period of 75 becomes 80 and a period of 85
            // also becomes 80.
            time = Math.Round(time / (minSamplingTime * 2d)) * (minSamplingTime * 2d);
            return (int)time;
        }

        /// <summary>
        /// Resends the last spectrum with its timestamp advanced by DummyInterval. This happens
        /// only when the acquisition state is neither NonReady nor Ready and a spectrum has been
        /// sent since acquisition was last switched on.
        /// </summary>
        public void UpdateDummyData()
        {
            if (_channel.AcquisitionStateProperty.Value == (int)AcquisitionState.NonReady)
            {
                return;    
            }
            if (_channel.AcquisitionStateProperty.Value == (int)AcquisitionState.Ready)
            {
                return;
            }
            if (_lastSpectra == null)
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

        public DriverLogger Logger
        {
            get { return _logger; }
        }

        /// <summary>
        /// Input is dropped silently while the gate is closed. While it is open, AcquisitionInfo
        /// and its RunInfo are used without a null check, so they must already be set.
        /// </summary>
        public void UpdateData(IUCUVSpectra[] uvSpectraArray, IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            if (_canUpdateData == false)
            {
                return;
            }
   
            // The scale is the run's Y multiplier divided by the signal factor, times the
            // channel's OneAU over 1000. Each point is multiplied by it, then rounded to int by
            // Convert.ToInt32, to the nearest value with ties to even.
            var userFactorY = AcquisitionInfo.RunInfo.YAxisMult / _signal.Factor * (_channel.OneAU / 1000.0);
            // divisor / 10 / factor is the reciprocal of the sampling time set by
            // UpdateTimeScaling, so timestamps count sampling periods. At 10 (1/1) it is 0.1, and
            // a spectrum at 250 ms gets 25. At 5 (1/2) it is 0.2, giving 50.
            var sampleTime = _channel.TimeStepDivisorProperty.Value.Value / 10d / _channel.TimeStepFactorProperty.Value.Value;

            foreach (var spectra in uvSpectraArray)
            {
                // Overwritten on each pass, so the array's last spectrum is the one
                // UpdateDummyData repeats.
                _lastTimeStamp = (int)(spectra.MillisecondsSinceStartOfRun * sampleTime);
                _lastSpectra = spectra.DataStream.Select(point => Convert.ToInt32(point * userFactorY)).ToArray();
                _channel.UpdateData(false, _lastTimeStamp, _lastSpectra);
            }
        }
    }
}
