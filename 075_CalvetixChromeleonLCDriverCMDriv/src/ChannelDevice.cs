/*
 * Wraps one enabled signal as a Chromeleon channel and tracks whether that channel is acquiring.
 * The constructor builds the DDK channel with its value range, unit, signal factor and hidden
 * identification properties, then builds a logger and acquisition on/off commands tied to that
 * channel. Chromeleon's acquisition-on event sets the CanUpdateData flag and the data-finished
 * event clears it. SetAcquisitionInfo stores the current run, sets the channel's time step from
 * its sample rate and resets the last data point. LastDataPoint and the Signal and Channel
 * accessors are protected for use by derived channel types.
 */
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Dionex.Chromeleon.Symbols;
using Dionex.Chromeleon.DDK;

namespace Calvetix.ChromeleonLCDriver.CMDriver
{
    /// <summary>
    /// チャンネルデバイス
    /// </summary>
    public class ChannelDevice : ICMChannel, ICMDeviceLoggingService
    {
        private readonly ISignalSettings _signal;
        private readonly DriverLogger _logger;
        private readonly IChannel _channel;
        private ICMCommand _acqOnCommand;
        private ICMCommand _acqOffCommand;
        private AcquisitionInfo _acquisitionInfo;
        private bool _canUpdateData;
        /// <summary>
        /// Holds the most recent data point for this channel; SetAcquisitionInfo sets it back to
        /// null whenever a run with RunInfo is applied.
        /// </summary>
        private DataPointEx _lastDataPoint;

        /// <summary>
        /// 信号の情報
        /// </summary>
        protected ISignalSettings Signal
        {
            get { return _signal; }
        }

        /// <summary>
        /// ChromeleonのChannleクラスのインスタンス
        /// </summary>
        protected IChannel Channel
        {
            get { return _channel; }
        }

        /// <summary>
        /// 最後に受け取ったデータのポイント
        /// </summary>
        protected DataPointEx LastDataPoint
        {
            get { return _lastDataPoint; }
            set { _lastDataPoint = value; }
        }

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddk">DDKオブジェクト</param>
        /// <param name="instrumentName">デバイスの名称</param>
        /// <param name="parentDevice">親デバイス</param>
        /// <param name="control">デバイスとのやりとり用のデバイスコントロール</param>
        /// <param name="signal">信号情報設定</param>
        public ChannelDevice(IDDK ddk, string instrumentName, IDevice parentDevice, DeviceControl.IDeviceControl control, ISignalSettings signal)
        {
            _signal = signal;
            // The channel is created first because the logger and both acquisition commands below
            // are built from it.
            _channel = CreateChannel(ddk, parentDevice, signal);

            _logger = new DriverLogger(this, instrumentName, new DeviceAuditActionBeforeLogging(_channel));
            // Both commands take the signal ID and the channel's DDK command, so each command is
            // bound to this one signal.
            _acqOnCommand = AcqOnCommand.Create(_signal.SignalID, _channel.AcquisitionOnCommand, control, _logger);
            _acqOffCommand = AcqOffCommand.Create(_signal.SignalID, _channel.AcquisitionOffCommand, control, _logger);
        }

        private IChannel CreateChannel(IDDK ddk, IDevice parentDevice, ISignalSettings signal)
        {
            SignalInfo info = new SignalInfo(signal);

            // The double type sets the range and the number of digits that Chromeleon accepts for
            // this channel's values, taken from the signal settings through SignalInfo.
            ITypeDouble doubleType = ddk.CreateDouble(info.MinValue, info.MaxValue, info.Digit);
            doubleType.Unit = signal.Unit;
            IChannel channel = ddk.CreateChannel(signal.Name, signal.Name, doubleType);
            // Equals Factor/1000 when the division is exact; for example a Factor of 1000 gives
            // 1000/1000 = 1 and a factor of 1.0, and a Factor of 1 gives 1.0/1000 = 0.001.
            channel.SignalFactorProperty.Update(1.0 / (1000 / signal.Factor));
            channel.SetOwner(parentDevice);

            // These two handlers drive CanUpdateData: acquisition on sets it, data finished clears
            // it.
            channel.OnDataFinished += new DataFinishedEventHandler(Channel_OnDataFinished);
            channel.AcquisitionOnCommand.OnCommand += new CommandEventHandler(AcquisitionOnCommand_OnCommand);

            CraeteInternalProperties(ddk, parentDevice, signal, channel);

            return channel;
        }

        /// <summary>
        /// Adds three hidden, unaudited properties holding the signal ID, the numeric signal type
        /// and the owner device name. Each string type is sized to the exact length of its value,
        /// and the int type has the same minimum and maximum, so each property holds only the value
        /// written here.
        /// </summary>
        private void CraeteInternalProperties(IDDK ddk, IDevice parentDevice, ISignalSettings signal, IChannel channel)
        {
            IStringProperty signalIDProperty = channel.CreateProperty("_SignalID", "", ddk.CreateString(signal.SignalID.Length));
            signalIDProperty.Update(signal.SignalID);
            signalIDProperty.AuditLevel = AuditLevel.None;

            int SignalType = (int)signal.Type;
            IIntProperty signalTypeProperty = channel.CreateProperty("_SignalType", "", ddk.CreateInt(SignalType, SignalType));
            signalTypeProperty.Update(SignalType);
            signalTypeProperty.AuditLevel = AuditLevel.None;

            IStringProperty ownerDeviceNameProperty = channel.CreateProperty("_OwnerDeviceName", "", ddk.CreateString(parentDevice.Name.Length));
            ownerDeviceNameProperty.Update(parentDevice.Name);
            ownerDeviceNameProperty.AuditLevel = AuditLevel.None;
        }

        #region ICMChannel メンバ

        /// <summary>
        /// 名称が取得できるようにする
        /// </summary>
        public string Name
        {
            get { return _signal.Name; }
        }

        /// <summary>
        /// 信号を識別するID
        /// </summary>
        public string SignalID
        {
            get { return _signal.SignalID; }
        }

        /// <summary>
        /// Chromeleonに通知するためのIDeviceを返す
        /// </summary>
        /// <returns>IDeviceインスタンス</returns>
        public IDevice AsIDevice()
        {
            return _channel;
        }

        /// <summary>
        /// 計測開始コマンド
        /// </summary>
        public ICMCommand AcquisitionOnCommand
        {
            get { return _acqOnCommand; }
        }

        /// <summary>
        /// 計測停止コマンド
        /// </summary>
        public ICMCommand AcquisitionOffCommand
        {
            get { return _acqOffCommand; }
        }

        /// <summary>
        /// トレース数
        /// </summary>
        public int TraceNum
        {
            get { return _signal.TraceNum; }
        }

        /// <summary>
        /// 信号の種類
        /// </summary>
        public SignalType SignalType
        {
            get { return _signal.Type; }
        }

        /// <summary>
        /// 取得中の計測情報
        /// </summary>
        public AcquisitionInfo AcquisitionInfo
        {
            get { return _acquisitionInfo; }
        }

        /// <summary>
        /// データ更新の可否
        /// </summary>
        public bool CanUpdateData
        {
            get { return _canUpdateData; }
        }

        /// <summary>
        /// 計測情報の設定
        /// </summary>
        /// <param name="acquisitionInfo">セットする<see cref="AcquisitionInfo" />クラスのインスタンス</param>
        public void SetAcquisitionInfo(AcquisitionInfo acquisitionInfo)
        {
            // The info is stored even when it is null or has no RunInfo; in that case the step and
            // the last data point are left unchanged.
            _acquisitionInfo = acquisitionInfo;

            if ((acquisitionInfo == null) || (acquisitionInfo.RunInfo == null)) { return; }

            // The step is the time between samples; for example a SampleFreq of 10 gives a step of
            // 0.1.
            _channel.StepProperty.Update(1.0 / acquisitionInfo.RunInfo.SampleFreq);
            _lastDataPoint = null;
        }

        /// <summary>
        /// 次のデータは無いことを通知する
        /// </summary>
        public void NoMoreData()
        {
            _logger.Trace("NoMoreData called at " + _channel.Name);
            // Tells Chromeleon that this channel will receive no further data.
            _channel.NoMoreData();
        }

        #endregion

        #region ICMDeviceLoggingService メンバ

        /// <summary>
        /// ロガー
        /// </summary>
        public DriverLogger Logger
        {
            get { return _logger; }
        }

        #endregion

        /// <summary>
        /// Runs when Chromeleon issues the acquisition-on command; from then on CanUpdateData
        /// reports true until data finishes.
        /// </summary>
        private void AcquisitionOnCommand_OnCommand(CommandEventArgs args)
        {
            _canUpdateData = true;
            _logger.Trace("channel_OnDataStarted called channel = " + _channel.Name);
        }

        private void Channel_OnDataFinished(DataFinishedEventArgs args)
        {
            // The flag is cleared before anything else, so the channel stops accepting data even
            // when no acquisition info is set.
            _canUpdateData = false;
            _logger.Trace("channel_OnDataFinished called channel = " + _channel.Name);

            if (this.AcquisitionInfo == null) { return; }

            //複数回計測開始があった場合に、停止でクリアするように変更した
            if (this.AcquisitionInfo.AcquisitionFlag)
            {
                this.AcquisitionInfo.AcquisitionFlag = false;
            }
        }
    }
}
