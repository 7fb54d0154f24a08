/*
 * Wraps one DDK IChannel for a signal and controls when trace data reaches it. The constructor
 * hooks the channel's AcqOn and data-finished events and registers AcqOn and AcqOff as system
 * commands; other symbols are added later through AddCommandProperty. The AcqOn command opens the
 * _canUpdateData gate and the data-finished event closes it, also asking AcquisitionInfo to end
 * acquisition when its flag is set. NotifyData scales points and forwards them only while the gate
 * is open and the AcquisitionInfo flag is set. NotifyDummyData repeats the last sent value one
 * step later.
 */
using System.Collections.Generic;
using System.Linq;
using Dionex.Chromeleon.Symbols;
using Calvetix.ChromeleonGCDriver.DriverEngine;
using Calvetix.ChromeleonGCDriver.CMDriverProperty;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.PropertyConverter;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
  /// <summary>
  /// Channel 毎のイベントハンドラーを保持し、CM SignalIDの管理の為のクラス
  /// </summary>
  public class ChannelDevice
  {
    public ChannelDevice(DDKChannelId channelID, IChannel chDevice, double factor, DriverLogger logger)
    {
      _channelID = channelID;
      _logger = logger;
      _chDevice = chDevice;
      _factor = factor;
      // These two handlers are what switch _canUpdateData on and off for NotifyData.
      _chDevice.OnDataFinished += new DataFinishedEventHandler(Channel_OnDataFinished);
      _chDevice.AcquisitionOnCommand.OnCommand += new CommandEventHandler(AcquisitionOnCommand_OnCommand);
      LoggingAndSystemAudit audit = new LoggingAndSystemAudit(_logger, _chDevice);
      _acqOffPreflight = new PreflightAcqOffCommand(audit);
      CMPropertyId cmID = new CMPropertyId(channelID.UCIFId, channelID.LogicalDeviceID, channelID.SignalID, true, false, true, "AcqOn", "");
      // AcqOn has no preflight; AcqOff below gets the preflight whose manual mode SetManualAcqMode
      // sets.
      _properties.Add(new SystemCommand(cmID, _chDevice.AcquisitionOnCommand, null));
      CMPropertyId cmID2 = new CMPropertyId(channelID.UCIFId, channelID.LogicalDeviceID, channelID.SignalID,
        true, false, true, "AcqOff", "");
      _properties.Add(new SystemCommand(cmID2, _chDevice.AcquisitionOffCommand, _acqOffPreflight));
    }

    /// <summary>
    /// AcqOn UCID取得
    /// </summary>
    /// <returns></returns>
    public PropertyValueId GetAcqOnInternalID()
    {
      return PropertyValueId.CreateAcqOnID(_channelID.UCIFId, _channelID.LogicalDeviceID, _channelID.SignalID);
    }

    DDKChannelId _channelID;
    /// <summary>
    /// 初期化時に DDKのChannel情報を生成している。
    /// </summary>
    public DDKChannelId ID
    {
      get { return _channelID; }
    }
    /// <summary>
    /// 初期化時 DDKのSignalID を生成している。
    /// </summary>
    public string SignalID
    {
      get { return _channelID.SignalID; }
    }
    public string SignalName
    {
      get { return _chDevice.Name; }
    }

    public bool IsAcquisitionIdle()
    {
      return _chDevice.AcquisitionStateProperty.Value.Value == (int)AcquisitionState.Idle;
    }

    IChannel _chDevice;
    /// <summary>
    /// DDKのChannel オブジェクト取得のみ
    /// </summary>
    public IChannel ChDevice { get { return _chDevice; } }

    /// <summary>
    /// AcquisitionInfo による AcquisitionFlag の更新を行う。
    /// </summary>
    /// <param name="acquisitionInfo"></param>
    public void SetAcquisitionInfo(AcquisitionInfo acquisitionInfo)
    {
      _acquisitionInfo = acquisitionInfo;
      if (acquisitionInfo == null) return;
      if (acquisitionInfo.RunInfo == null) return;
      // The step is the sample period, e.g. SampleFreq 10 gives 0.1.
      _chDevice.StepProperty.Update( 1.0d / acquisitionInfo.RunInfo.SampleFreq);
      // Cleared so dummy points for a new run do not continue from the previous run's last point.
      _lastDataPoint = null; // Dummyデータ送信用の
    }

    /// <summary>
    /// Initializingイベントで登録したProperty一覧に対して、 UpdateIDを格納する。
    /// </summary>
    /// <param name="commandProperty"></param>
    public void AddCommandProperty(ICMSymbol commandProperty)
    {
      // A symbol whose ID matches one already registered is ignored, so the first registration is
      // kept.
      if (_properties.Exists((one => one.ID.AreSame(commandProperty.ID)))) return;
      _properties.Add(commandProperty);
    }

    /// <summary>
    /// 登録済みのProperty一覧を返す。戻り値を変更しても実体には反映しない。プロパティはリードオンリー
    /// </summary>
    /// <returns></returns>
    public List<ICMSymbol> GetAllProperties()
    {
      // A new list is returned, but it holds the same symbol objects as _properties.
      List<ICMSymbol> retList = new List<ICMSymbol>();
      retList.AddRange(_properties);
      return retList;
    }

    /// <summary>
    ///  AddCommandProperty での 登録分を実際に CM上に表すことと、更新情報を生成するために Retention Time を作成する。
    ///  Channel Device 情報に紐つくProeprtyもしくはCommandの全てに対して InternalProperty 情報として Retention時間は生成
    ///  されている。 ChannelDevice / TraceDevice 情報に紐つくプロパティのCommand情報の作成を含んでいる。
    /// </summary>
    /// <returns></returns>
    public List<IPropertyValueInternal> CreateCurrent()
    {
      List<IPropertyValueInternal> retValue = new List<IPropertyValueInternal>();
      PropertyValueInternalFactory factory = new PropertyValueInternalFactory();
      // Entries that are not ICMProperty are skipped, and properties for which the factory returns
      // null are left out.
      foreach (var one in GetAllProperties().OfType<ICMProperty>())
      {
        IPropertyValueInternal valueInternal = factory.Create(one);
        if (valueInternal == null) continue;
        retValue.Add(valueInternal);
      }
      return retValue;
    }

    List<ICMSymbol> _properties = new List<ICMSymbol>();

    AcquisitionInfo _acquisitionInfo = null;
    void AcquisitionOnCommand_OnCommand(CommandEventArgs args)
    {
      try
      {
        _logger.LogFunctionEnter();
        _logger.LogArgument("Channel device name", _chDevice.Name);
        _canUpdateData = true;
      }
      finally
      {
        _logger.LogFunctionExit();
      }
    }
    private void Channel_OnDataFinished(DataFinishedEventArgs args)
    {
      try
      {
        _logger.LogFunctionEnter();
        _logger.LogArgument("Channel device name", _chDevice.Name);
        // The gate closes before AcquisitionInfo is checked, so data stops even when no info was
        // set.
        _canUpdateData = false;
        if (_acquisitionInfo == null)
        {
          _logger.LogFunctionState("AcquisitionInfo was null.");
          return;
        }
        if (_acquisitionInfo.AcquisitionFlag)
        {
          _logger.LogFunctionState("Acquisition flag was requested to turn to false.");
          _acquisitionInfo.RequestEndAcq();
        }
      }
      finally
      {
        _logger.LogFunctionExit();
      }
    }

    public void NotifyData(double[] time, double[] trace)
    {
      // Data arriving before AcqOn or after data-finished is dropped without logging.
      if (!_canUpdateData) return;
      if (time == null || trace == null)
      {
        _logger.Trace("CheckUpdateDataArguments is false and traceDataInfo.EndOfData at UpdateData");
        return;
      }
      if (_acquisitionInfo == null || !_acquisitionInfo.AcquisitionFlag)
      {
        _logger.Trace("AcquisitionInfo == null || AcquisitionInfo.AcquisitionFlag == false at UpdateData");
        return;
      }

      // The loop length comes from time.
      int len = time.Length;
      DataPointEx[] dataPoints = new DataPointEx[len];
      // The Y scale is the run's YAxisMult times the channel factor, e.g. 2 × 0.5 = 1. Times are
      // converted from seconds with TIME_FACTOR_SEC_TO_MESC.
      double yAxisMult = _acquisitionInfo.RunInfo.YAxisMult * _factor;
      for (int index = 0; index < len; index++)
      {
        dataPoints[index] = new DataPointEx(time[index] * SignalInfo.TIME_FACTOR_SEC_TO_MESC, trace[index] * yAxisMult);
      }

      _chDevice.UpdateDataEx(dataPoints);
      if (0 < dataPoints.Length)
      {
        // The last point is stored for NotifyDummyData to extend.
        _lastDataPoint = new DataPointEx(dataPoints.Last().Retention, dataPoints.Last().Data);
      }
      _logger.Trace(string.Format("UpdateData AcquisitionFlag = {0}", _acquisitionInfo.AcquisitionFlag));
    }
    DataPointEx _lastDataPoint = null;

    public void NotifyDummyData()
    {
      // Dummy points are sent only while acquiring, and only after at least one real point.
      if (_chDevice.AcquisitionStateProperty.Value == (int)AcquisitionState.Idle) return;
      if (_chDevice.AcquisitionStateProperty.Value == (int)AcquisitionState.Ready) return;
      if (_lastDataPoint == null) return;
      // Each call moves retention forward by 1000 and keeps the value, e.g. 5000 becomes 6000 and
      // the next call gives 7000.
      _chDevice.UpdateDataEx(new DataPointEx[] { new DataPointEx(_lastDataPoint.Retention + 1000.0d, _lastDataPoint.Data) });
      _lastDataPoint = new DataPointEx(_lastDataPoint.Retention + 1000.0d, _lastDataPoint.Data);
    }

    public bool IsAcqOn()
    {
      if (_acquisitionInfo == null) return false;
      return _acquisitionInfo.AcquisitionFlag;
    }

    public ICMSymbol FindProperty(ISymbol symbol)
    {
      // Matches by reference on the interface-typed symbol; returns null if nothing matches.
      return _properties.FirstOrDefault(one => one.Symbol == symbol);
    }

    /// <summary>
    /// 停止協調動作用に抜き出し
    /// </summary>
    public void SendNoMoreData()
    {
      _chDevice.NoMoreData();
    }

    bool _canUpdateData = false;
    public bool CanUpdatedata
    {
      get
      {
        return _canUpdateData;
      }
    }
    /// <summary>
    /// Does nothing when no AcquisitionInfo has been set.
    /// </summary>
    public void SetEndOfTraceData()
    {
      if (_acquisitionInfo == null) return;
      _acquisitionInfo.SetEndOfTraceData();
    }

    double _factor = 1.0d;
    DriverLogger _logger = null;

    /// <summary>
    /// Manual Mode 鍵取得側
    /// </summary>
    /// <param name="isManual"></param>
    public void SetManualAcqMode(bool isManual)
    {
      // Only the AcqOff preflight receives the manual flag.
      _acqOffPreflight.SetManualMode(isManual);
    }
    PreflightAcqOffCommand _acqOffPreflight = null;
  }


}
