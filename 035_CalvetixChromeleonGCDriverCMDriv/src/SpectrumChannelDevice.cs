/*
 * Models one PDA spectrum channel in Chromeleon. It creates the DDK PDA channel with wavelength
 * and bunch-width types from a factory, wraps its properties and acquisition commands, and feeds
 * spectra from the control into the channel. Acquisition-on resets the stored spectrum and enables
 * data updates; the channel's data-finished event disables them again. SetAcquisitionInfo must
 * come before UpdateData, because the run info supplies the sampling frequency that sets the
 * channel's time step and the Y multiplier used to scale every spectrum. The last spectrum and
 * timestamp are kept so UpdateDummyData can repeat that spectrum at advancing timestamps.
 */
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using System;
using System.Linq;

namespace Calvetix.ChromeleonGCDriver.CMDriver
{
    /// <summary>
    /// This class represents an Spectrum Channel of PDA.
    /// </summary>
    public class SpectrumChannelDevice : ICMPDAChannel, ICMChannel, ICMSpectrumTrace, ICMDeviceLoggingService
    {
        /// <summary>
        /// Filled with the signal ID to form the channel's help ID in CreateChannel.
        /// </summary>
        private static readonly string _formatChannelHelpID = "Channel_{0}";

        /// <summary>
        /// DDKコンフィグ情報保持クラスCalvetix.ChromeleonGCDriver.AbstructInstrument.IInstrumentSettingsが保持するスペックトルの設定情報
        /// </summary>
        private readonly ISignalSettings _signal;
        /// <summary>
        /// スペクトラムチャネルを表すChromeleonのIDevice
        /// </summary>
        private readonly IPDAChannel _channel;
        /// <summary>
        /// コントロールとの通信を司る
        /// </summary>
        private readonly DeviceControl.IDeviceControl _control;
        /// <summary>
        /// ロガー
        /// </summary>
        private readonly Infrastructure.DriverLogger _logger;
        /// <summary>
        /// 推奨波長範囲 開始波長プロパティ
        /// </summary>
        private ICMProperty _minWavelengthProperty;
        /// <summary>
        /// 推奨波長範囲 終了波長プロパティ
        /// </summary>
        private ICMProperty _maxWavelengthProperty;
        /// <summary>
        /// 積算幅プロパティ
        /// </summary>
        private ICMProperty _bunchWidthProperty;
        /// <summary>
        /// データ更新可能フラグ
        /// true：データ更新可能
        /// false:データ更新不可
        /// </summary>
        private bool _canUpdateData;
        /// <summary>
        /// 測定開始コマンド
        /// </summary>
        private ICMCommand _acqOnCommand;
        /// <summary>
        /// 測定終了コマンド
        /// </summary>
        private ICMCommand _acqOffCommand;

        /// <summary>
        /// 推奨波長範囲 開始波長プロパティのDDKID
        /// </summary>
        private static readonly string MinWavelengthDDKID = "@Signal#Spectrum.MinWavelength";
        /// <summary>
        /// 推奨波長範囲 開始波長プロパティのユニパネルKeyId
        /// </summary>
        private static readonly string MinWavelengthUCID = "FromWavelength3D";
        /// <summary>
        /// 推奨波長範囲 終了波長プロパティのDDKID
        /// </summary>
        private static readonly string MaxWavelengthDDKID = "@Signal#Spectrum.MaxWavelength";
        /// <summary>
        /// 推奨波長範囲 終了波長プロパティのユニパネルKeyId
        /// </summary>
        private static readonly string MaxWavelengthUCID = "ToWavelength3D";
        /// <summary>
        /// 積算幅プロパティのDDKID
        /// </summary>
        private static readonly string BunchWidthDDKID = "@Signal#Spectrum.BunchWidth";
        /// <summary>
        /// 積算幅プロパティのユニパネルKeyId
        /// </summary>
        private static readonly string BunchWidthUCID = "Step";

        /// <summary>
        /// 測定情報
        /// </summary>
        private AcquisitionInfo _acquisitionInfo;

        /// <summary>
        /// ダミーデータ更新周期(test)
        /// </summary>
        private static readonly int DummyInterval = 1;
        /// <summary>
        /// Timestamp
        /// </summary>
        private int _lastTimeStamp = 0;

        /// <summary>
        /// Spectra
        /// </summary>
        private int[] _lastSpectra = null; 

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="instrumentName">Driverのインスツルメント名</param>
        /// <param name="parentDevice"></param>
        /// <param name="control"></param>
        /// <param name="factory"></param>
        public SpectrumChannelDevice(IDDK ddk, string instrumentName, IDevice parentDevice, DeviceControl.IDeviceControl control, ISignalSettings signal, IPDAChannelPropertyTypeFactory factory)
        {
            // _signal must be set before CreateChannel, which reads _signal.Factor rather than its
            // own parameter.
            _signal = signal;
            _control = control;
            // The channel is created before the logger, because the logger's pre-logging audit
            // action takes the channel.
            _channel = CreateChannel(ddk, parentDevice, signal, factory);
            _logger = new Infrastructure.DriverLogger(this, instrumentName, new CMInfrastructure.DeviceAuditActionBeforeLogging(_channel));
            // Bunch-width sets are checked in preflight by a method-property action that uses this
            // channel's logger.
            var setBunchWidthAction = new PreflightSetMethodPropertyActionDouble(_logger, true);
            _channel.BunchWidthProperty.OnPreflightSetProperty += setBunchWidthAction.Execute;

            // Initialize runs last because it hands _logger to the property wrappers and the
            // commands.
            Initialize();
        }

        /// <summary>
        /// スペクトラムチャネル作成
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="parentDevice"></param>
        /// <param name="signal"></param>
        /// <param name="factory"></param>
        /// <returns></returns>
        private IPDAChannel CreateChannel(IDDK ddk, IDevice parentDevice, ISignalSettings signal, IPDAChannelPropertyTypeFactory factory)
        {
            var helpID = String.Format(_formatChannelHelpID, signal.SignalID);
            var wavelengthType = factory.CreateWavelengthType();
            var stepType = factory.CreateBunchWidthType();
            // One wavelength type serves all three wavelength parameters, and the data-point count
            // is derived from that type's range.
            var channel = ddk.CreatePDAChannel(signal.Name, helpID, wavelengthType, wavelengthType, wavelengthType, stepType, GetMaxDataPoint(wavelengthType), PDAWriteMode.Standarized);

            // Defaults come from the resource descriptions; a property without a default
            // description keeps its initial value.
            factory.UpdateDefaultValueFromWavelength(channel.MinimumWavelengthProperty);
            factory.UpdateDefaultValueToWavelength(channel.MaximumWavelengthProperty);
            factory.UpdateDefaultValueStep(channel.BunchWidthProperty);
            channel.SignalFactorProperty.Update(_signal.Factor);
            channel.SetOwner(parentDevice);

            //記録目的
            CraeteInternalProperties(ddk, parentDevice, signal, channel);

            return channel;
        }

        /// <summary>
        /// プロパティ作成
        /// </summary>
        /// <param name="ddk"></param>
        /// <param name="channel"></param>
        private void CraeteInternalProperties(IDDK ddk, IDevice parentDevice, ISignalSettings signal, IPDAChannel channel)
        {
            // Each string type is sized to exactly the length of the value it holds.
            var signalIDProp = channel.CreateProperty("_SignalID", string.Empty, ddk.CreateString(signal.SignalID.Length));
            signalIDProp.Update(signal.SignalID);
            signalIDProp.AuditLevel = AuditLevel.Record | AuditLevel.Instrument | AuditLevel.File;

            var typeValue = (int)signal.Type;
            // An int type whose range runs from the type value to itself allows only that one
            // value.
            var typeIdProp = channel.CreateProperty("_SignalType", string.Empty, ddk.CreateInt(typeValue, typeValue));
            typeIdProp.Update(typeValue);
            typeIdProp.AuditLevel = AuditLevel.Record | AuditLevel.Instrument | AuditLevel.File;

            var ownerNameProp = channel.CreateProperty("_OwnerDeviceName", string.Empty, ddk.CreateString(parentDevice.Name.Length));
            ownerNameProp.Update(parentDevice.Name);
            // All three internal properties share the same record, instrument and file audit
            // flags.
            ownerNameProp.AuditLevel = AuditLevel.Record | AuditLevel.Instrument | AuditLevel.File;
        }

        /// <summary>
        /// データポイント
        /// </summary>
        /// <param name="wavelengthType"></param>
        /// <returns></returns>
        private int GetMaxDataPoint(ITypeDouble wavelengthType)
        {
            // Counts points at 0.5 spacing across the wavelength range, plus one for the end
            // point. For example, 190 to 800 gives 610 / 0.5 = 1220, so 1221 points; 190.2 to 800
            // gives 1219.6, which truncates to 1219, so 1220 points.
            double? sub = wavelengthType.Maximum - wavelengthType.Minimum;
            double? div = sub / 0.5;
            return (int)div.Value + 1;
        }

        /// <summary>
        /// 初期化
        /// </summary>
        private void Initialize()
        {
            // Data-finished is the only place that clears _canUpdateData, closing the window
            // opened by the acquisition-on command.
            _channel.OnDataFinished += new DataFinishedEventHandler(Channel_OnDataFinished);

            _channel.MinimumWavelengthProperty.HelpText = Resources.PropertyHelp.Signal_Spectrum_MinWavelength;
            _channel.MinimumWavelengthProperty.Writeable = true;
            // Each wavelength and bunch-width property is made writable and wrapped with its DDK
            // ID and UC key.
            _minWavelengthProperty = new CMMethodProperty(MinWavelengthDDKID, _channel.MinimumWavelengthProperty, MinWavelengthUCID, _logger);

            _channel.MaximumWavelengthProperty.HelpText = Resources.PropertyHelp.Signal_Spectrum_MaxWavelength;
            _channel.MaximumWavelengthProperty.Writeable = true;
            _maxWavelengthProperty = new CMMethodProperty(MaxWavelengthDDKID, _channel.MaximumWavelengthProperty, MaxWavelengthUCID, _logger);

            _channel.BunchWidthProperty.HelpText = Resources.PropertyHelp.Signal_Spectrum_BunchWidth;
            _channel.BunchWidthProperty.Writeable = true;
            _bunchWidthProperty = new CMMethodProperty(BunchWidthDDKID, _channel.BunchWidthProperty, BunchWidthUCID, _logger);

            _acqOnCommand = AcqOnCommand.Create(_signal.SignalID, _channel.AcquisitionOnCommand, _control, _logger);
            // Besides the wrapped command action, this class subscribes its own handler to
            // acquisition-on to reset its data state.
            _channel.AcquisitionOnCommand.OnCommand += this.AcquisitionOnCommand_OnCommand;
            _acqOffCommand = AcqOffCommand.Create(_signal.SignalID, _channel.AcquisitionOffCommand, _control, _logger);

            // Reference bandwidth and wavelength get the same audit flags as the internal
            // properties but are not wrapped.
            _channel.ReferenceBandwidthProperty.AuditLevel = AuditLevel.Record | AuditLevel.Instrument | AuditLevel.File;
            _channel.ReferenceWavelengthProperty.AuditLevel = AuditLevel.Record | AuditLevel.Instrument | AuditLevel.File;
        }

        /// <summary>
        /// 推奨波長範囲 開始波長プロパティ
        /// </summary>
        public ICMProperty MinWavelengthProperty { get { return _minWavelengthProperty; } }

        /// <summary>
        /// 推奨波長範囲 終了波長プロパティ
        /// </summary>
        public ICMProperty MaxWavelengthProperty { get { return _maxWavelengthProperty; } }

        /// <summary>
        /// 積算幅プロパティ
        /// </summary>
        public ICMProperty BunchWidthProperty { get { return _bunchWidthProperty; } }

        /// <summary>
        /// 測定開始コマンド発行時処理
        /// </summary>
        /// <param name="args"></param>
        private void AcquisitionOnCommand_OnCommand(CommandEventArgs args)
        {
            // Clearing the stored spectrum stops UpdateDummyData until real data arrives, and the
            // timestamp restarts at 0 for the new run.
            _lastSpectra = null;
            _lastTimeStamp = 0;
            _canUpdateData = true;
        }

        /// <summary>
        /// データ反映完了通知受信
        /// </summary>
        /// <param name="args"></param>
        private void Channel_OnDataFinished(DataFinishedEventArgs args)
        {
            // The flag is cleared first, so later UpdateData calls are ignored even when
            // AcquisitionInfo is missing.
            _canUpdateData = false;
            _logger.Trace("channel_OnDataFinished called channel = " + _channel.Name);

            if (this.AcquisitionInfo == null)
            {
                return;
            }

            // Only AcquisitionFlag is reset; the AcquisitionInfo object itself stays assigned.
            if (this.AcquisitionInfo.AcquisitionFlag)
            {
                this.AcquisitionInfo.AcquisitionFlag = false;
            }
        }

        /// <summary>
        /// チャネル名（クロマトイベント一覧表示に利用）。
        /// ベースクラスIDevice．Name
        /// </summary>
        public string Name
        {
            // The name comes from the signal settings, not from the channel device.
            get { return _signal.Name; }
        }

        /// <summary>
        /// チャネルID
        /// </summary>
        public string SignalID
        {
            get { return _signal.SignalID; }
        }

        /// <summary>
        /// シグナル種別
        /// </summary>
        public Calvetix.ChromeleonGCDriver.AbstructInstrument.SignalType SignalType
        {
            get { return _signal.Type; }
        }

        /// <summary>
        /// チャネルデバイスを返す
        /// </summary>
        /// <returns></returns>
        public IDevice AsIDevice()
        {
            // Exposes the PDA channel through its IDevice view.
            return (_channel as IDevice);
        }

        /// <summary>
        /// 測定開始コマンド
        /// </summary>
        public ICMCommand AcquisitionOnCommand
        {
            get { return _acqOnCommand; }
        }

        /// <summary>
        /// 測定終了コマンド
        /// </summary>
        public ICMCommand AcquisitionOffCommand
        {
            get { return _acqOffCommand; }
        }

        /// <summary>
        /// トレース番号
        /// </summary>
        public int TraceNum
        {
            get
            {
                return _signal.TraceNum;
            }
        }

        /// <summary>
        /// 測定情報
        /// </summary>
        public AcquisitionInfo AcquisitionInfo
        {
            get
            {
                return _acquisitionInfo;
            }
        }

        /// <summary>
        /// データ更新可能フラグ
        /// </summary>
        public bool CanUpdateData
        {
            get { return _canUpdateData; }
        }

        /// <summary>
        /// 測定情報設定
        /// </summary>
        /// <param name="info"></param>
        public void SetAcquisitionInfo(AcquisitionInfo info)
        {
            _acquisitionInfo = info;

            #region トレース更新処理

            // The info is stored even when it is null or lacks run info; only the time-scaling
            // update is skipped.
            if (info == null || info.RunInfo == null)
            {
                return;
            }

            // Only spectrum-trace run info carries the sampling frequency used below; any other
            // run info type is logged as an error and leaves the time step as it was.
            var spectrumTraceRunInfo = info.RunInfo as UniversalControl.DataInterfaces.IUCUVSpectrumTraceRunInfo;

            if (spectrumTraceRunInfo == null)
            {
                _logger.LogMessage(Infrastructure.EAuditLevel.Error, Resources.Message.ERROR_InvalidSpectrumRunInfo);
                return;
            }
            UpdateTimeScaling(spectrumTraceRunInfo);
            #endregion
        }

        /// <summary>
        /// タイムスケーリング更新
        /// </summary>
        /// <param name="runInfo"></param>
        private void UpdateTimeScaling(UniversalControl.DataInterfaces.IUCUVSpectrumTraceRunInfo runInfo)
        {
            // The sampling period is snapped to 5, 10, 25 or a multiple of 10, then written as a
            // factor over a divisor.
            var sec = GetSamplingTime(runInfo.SampleFreq);

            // 更新時間設定
            if (sec == 5)
            {
                // 5 is written as 1/2, since it is not a whole multiple of 10.
                _channel.TimeStepFactorProperty.Update(1);
                _channel.TimeStepDivisorProperty.Update(2);
            }
            else if (sec == 25)
            {
                // 25 is written as 5/2.
                _channel.TimeStepFactorProperty.Update(5);
                _channel.TimeStepDivisorProperty.Update(2);
            }
            else
            {
                // Other values are multiples of 10; for example, 10 gives 1/1 and 500 gives 50/1.
                _channel.TimeStepFactorProperty.Update(sec / 10);
                _channel.TimeStepDivisorProperty.Update(1);
            }
        }

        /// <summary>
        /// サンプリング周期（s）取得
        /// </summary>
        /// <param name="frequency">Hz</param>
        /// <returns>s</returns>
        private int GetSamplingTime(double frequency)
        {
            // Computes 1000 / frequency; for example, 40 gives 25 and 2 gives 500.
            double sec = ((double)1000 / frequency);

            // Periods under 9 snap to 5, under 20 to 10 and under 50 to 25; for example, 12.5
            // gives 10.
            if (sec < 9)
            {
                return 5;
            }
            else if (sec < 20)
            {
                return 10;
            }
            else if (sec < 50)
            {
                return 25;
            }
            else
            {
                // Larger periods round to the nearest 10 with Math.Round's default
                // round-half-to-even. For example, 66.7 gives 70, and 125 gives 12.5, which rounds
                // to 12, so 120.
                sec = Math.Round(sec / 10, 0) * 10;
                return (int)sec;
            }
        }

        /// <summary>
        /// ダミーデータ更新
        /// ※test
        /// </summary>
        public void UpdateDummyData()
        {
            //AcquisitionStateProperty.Value :	0:Ready	1:NotReady	2:Acquiring	3:Aborted
            if (_channel.AcquisitionStateProperty.Value == 0 &&
                _channel.AcquisitionStateProperty.Value != null)
            {
                // Nothing is emitted while the state is 0 or 1; a null state fails both tests and
                // falls through.
                return;
            }
            else if (_channel.AcquisitionStateProperty.Value == 1 &&
                _channel.AcquisitionStateProperty.Value != null)
            {
                return;
            }

            // No spectrum has arrived since the last acquisition-on, so there is nothing to
            // repeat.
            if (_lastSpectra == null)
            {
                return;
            }
            // Each call advances the timestamp by one and resends the last spectrum unchanged.
            _lastTimeStamp += DummyInterval;

            _channel.UpdateData(false, _lastTimeStamp, _lastSpectra);
        }

        /// <summary>
        /// ダミーデータを止める。
        /// </summary>
        public void NoMoreData()
        {
            _logger.Trace("NoMoreData called at " + _channel.Name);
            _channel.NoMoreData();
        }

        /// <summary>
        /// ログを返す
        /// </summary>
        public Infrastructure.DriverLogger Logger
        {
            get
            {
                return _logger;
            }
        }

        /// <summary>
        /// データ更新
        /// </summary>
        /// <param name="uvSpectraArray"></param>
        /// <param name="traceDataInfo"></param>
        public void UpdateData(UniversalControl.DataInterfaces.IUCUVSpectra[] uvSpectraArray, UniversalControl.DataInterfaces.IUCUVSpectrumTraceDataInfo traceDataInfo)
        {
            // Spectra arriving outside the window opened by acquisition-on and closed by
            // data-finished are dropped.
            if (!_canUpdateData)
            {
                return;
            }
            // Requires AcquisitionInfo with run info to be set. The Y multiplier is scaled by the
            // channel's OneAU divided by 1000 before it is applied to each value.
            double userFactorY = this.AcquisitionInfo.RunInfo.YAxisMult * (_channel.OneAU / 1000);
            var stepDiv = _channel.TimeStepDivisorProperty.Value;
            // timeScaling turns elapsed milliseconds into counts of sampling periods. Factor 5 and
            // divisor 2 give 0.2 / 5 = 0.04, so 1000 ms becomes 40 (1000 / 25). Factor 1 and
            // divisor 1 give 0.1, so 1000 ms becomes 100.
            double timeScaling = ((double)stepDiv / 10) / _channel.TimeStepFactorProperty.Value.Value;

            foreach (var point in uvSpectraArray)
            {
                // The cast truncates; for example, 1010 ms at 0.04 gives 40.4, stored as 40.
                _lastTimeStamp = (int)(point.MillisecondsSinceStartOfRun * timeScaling);
                // Convert.ToInt32 rounds each scaled value to the nearest integer with halves
                // going to even, and throws OverflowException when the value is outside the Int32
                // range.
                _lastSpectra = point.DataStream.Select(p => Convert.ToInt32(p * userFactorY)).ToArray();
                // Each point is sent on its own, and the stored timestamp and spectrum are what
                // UpdateDummyData later repeats.
                _channel.UpdateData(false, _lastTimeStamp, _lastSpectra);
            }
        }
    }
}
