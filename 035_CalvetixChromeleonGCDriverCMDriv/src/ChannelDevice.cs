/*
 * Wraps one DDK data channel built from a signal's settings and ties it to acquisition commands
 * and a logger for that channel. The constructor builds the channel first, because the logger and
 * both the on and off commands are created from it. The channel's acquisition-on command sets
 * CanUpdateData to true and its data-finished event sets it back to false. The finished event also
 * clears the acquisition flag of the current AcquisitionInfo. SetAcquisitionInfo sets the channel
 * step from the sampling frequency, and NoMoreData logs the call and then forwards it to the DDK
 * channel.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMInfrastructure;
using Calvetix.ChromeleonGCDriver.DeviceControl;
using Calvetix.ChromeleonGCDriver.Infrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// ログ記録に対応したチャンネル
    /// </summary>
    public class ChannelDevice : ICMChannel , ICMDeviceLoggingService
    {
        private readonly ISignalSettings _signal;

        private readonly DriverLogger _logger;
        private readonly IChannel _channel;
        /// <summary>
        /// Built once in the constructor from the channel's own DDK on and off commands, so each
        /// pair carries this signal's ID.
        /// </summary>
        private ICMCommand _acqOnCommand;
        private ICMCommand _acqOffCommand;
        private AcquisitionInfo _acquisitionInfo;

        /// <summary>
        /// Set to true by the acquisition-on handler and to false by the data-finished handler.
        /// </summary>
        private bool _canUpdateData;
        /// <summary>
        /// Cleared when acquisition info with run info arrives, so a new run does not keep a point
        /// from the previous one.
        /// </summary>
        private DataPointEx _lastDataPoint;

        protected ISignalSettings Signal { get { return _signal; } }
        protected IChannel Channel { get { return _channel; } }
        protected DataPointEx LastDataPoint { get { return _lastDataPoint; } set { _lastDataPoint = value; } }


        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="instrumentName"></param>
        /// <param name="parentDevice"></param>
        /// <param name="control"> </param>
        /// <param name="signal"></param>
        public ChannelDevice(IDDK ddk, string instrumentName, IDevice parentDevice, IDeviceControl control,
            ISignalSettings signal)
        {
            _signal = signal;

            // This must come first, because the logger's audit action and both commands are built
            // from members of this channel.
            _channel = CreateChannel(ddk, parentDevice, signal);
            // The logger receives this object before the commands are assigned, and the commands
            // created next take the logger.
            _logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(_channel));
            _acqOnCommand = AcqOnCommand.Create(_signal.SignalID, _channel.AcquisitionOnCommand, control, _logger);
            _acqOffCommand = AcqOffCommand.Create(_signal.SignalID, _channel.AcquisitionOffCommand, control, _logger);
        }

        /// <summary>
        /// チャンネルを生成し、その他のプロパティを生成する
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="parentDevice"></param>
        /// <param name="signal"></param>
        /// <returns></returns>
        private IChannel CreateChannel(IDDK ddk, IDevice parentDevice, ISignalSettings signal)
        {
            SignalInfo signalData = new SignalInfo(signal);
            var channelType = ddk.CreateDouble(signalData.MinValue, signalData.MaxValue, signalData.Digit);
            channelType.Unit = signal.Unit;

            var ddkChannel = ddk.CreateChannel(signal.Name, signal.Name, channelType);
            // The factor property ends up as Factor / 1000: for a Factor of 10, 1000 / 10 = 100
            // and 1.0 / 100 = 0.01.
            ddkChannel.SignalFactorProperty.Update(1.0 / ((double)1000 / signal.Factor));
            ddkChannel.SetOwner(parentDevice);

            // These handlers use _logger, which is only assigned after this method returns; they
            // run when the DDK raises the events later.
            ddkChannel.OnDataFinished += Channel_OnDataFinished;
            ddkChannel.AcquisitionOnCommand.OnCommand += new CommandEventHandler(AcquisitionOnCommand_OnCommand);

            CraeteInternalProperties(ddk, parentDevice, signal, ddkChannel);
            return ddkChannel;
        }


        /// <summary>
        /// 内部用のプロパティを作る
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="parentDevice"></param>
        /// <param name="signal"></param>
        /// <param name="channel"></param>
        private void CraeteInternalProperties(IDDK ddk, IDevice parentDevice, ISignalSettings signal, IChannel channel)
        {
            var id = channel.CreateProperty("_SignalID", "", ddk.CreateString(signal.SignalID.Length));
            id.Update(signal.SignalID);
            id.AuditLevel = AuditLevel.ConfigAndData;

            int signaltype = (int)signal.Type;
            var type = channel.CreateProperty("_SignalType", "", ddk.CreateInt(signaltype, signaltype));
            type.Update(signaltype);
            type.AuditLevel = AuditLevel.ConfigAndData;

            var ownerDevice = channel.CreateProperty("_OwnerDeviceName", "", ddk.CreateString(parentDevice.Name.Length));
            ownerDevice.Update(parentDevice.Name);
            ownerDevice.AuditLevel = AuditLevel.ConfigAndData;
        }


        public string Name
        {
            get { return _signal.Name; }
        }

        public string SignalID
        {
            get { return _signal.SignalID; }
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

        public SignalType SignalType
        {
            get
            {
                return _signal.Type;
            }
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
        /// The info is stored even when it is null, but the step and the last point change only
        /// when run info is present.
        /// </summary>
        public void SetAcquisitionInfo(AcquisitionInfo acquisitionInfo)
        {
            _acquisitionInfo = acquisitionInfo;

            //サンプリング周波数からStepプロパティを更新
            if (acquisitionInfo == null || acquisitionInfo.RunInfo == null)
                return;
            // The step is the sampling period, so a SampleFreq of 10 gives 1.0 / 10 = 0.1.
            _channel.StepProperty.Update(1.0 / acquisitionInfo.RunInfo.SampleFreq);
            _lastDataPoint = null;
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
        /// Startが呼ばれたとき(Observeモードでのデータ取得領域開始もここを通る)
        /// </summary>
        /// <param name="args"></param>
        private void AcquisitionOnCommand_OnCommand(CommandEventArgs args)
        {
            _canUpdateData = true;
            _logger.Trace("channel_OnDataStarted called channel = " + _channel.Name);
        }

        /// <summary>
        /// OnDataFinishedが呼ばれたとき(Observeモードでのデータ取得領域終了もここを通る)
        /// </summary>
        /// <param name="args"></param>
        private void Channel_OnDataFinished(DataFinishedEventArgs args)
        {
            // This is cleared before the null check, so CanUpdateData turns false even when no
            // acquisition info was ever set.
            _canUpdateData = false;

            _logger.Trace("channel_OnDataFinished called channel = " + _channel.Name);

            if (AcquisitionInfo == null)
                return;

            // The flag is cleared on the shared AcquisitionInfo object, so it no longer reads true
            // after this channel's data ends.
            if (AcquisitionInfo.AcquisitionFlag)
            {
                AcquisitionInfo.AcquisitionFlag = false;
            }
        }
    }
}
