using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper {
  /// <summary>
  /// Per-run wrapper around a trace layout. It owns a TTraceInfo and adds the run-specific arrays,
  /// which say which traces are acquired. Subclasses fill the run arrays, typically from
  /// NotifyMethodChange or OnStopTimeChanged.
  /// </summary>
  public class RCTraceRunInfo<TTraceInfo, TConfigData, TMethodData>
    where TTraceInfo : RCTraceInfo<TConfigData>, new()
    where TConfigData : class
    where TMethodData : class {
    /// <summary>
    /// Created in the constructor, so it is never null. The Config setter relies on that.
    /// </summary>
    protected TTraceInfo _traceInfo;

    /// <summary>
    /// Configuration data.
    /// </summary>
    protected TConfigData _configData;

    /// <summary>
    /// Method data.
    /// </summary>
    protected TMethodData _methodData;

    /// <summary>
    /// Stop time.
    /// </summary>
    protected double _stopTime;

    // Rapid control trace run info storage objects
    protected IUCMonitorTraceDataInfo[] _monitorTraceDataInfo;
    protected IUCUVSpectraMonitorTraceDataInfo[] _spectrumMonitorTraceDataInfo;
    protected IUCChromTraceRunInfo[] _chromTraceRunInfo;
    protected IUCUVSpectrumTraceRunInfo[] _spectrumTraceRunInfo;
    protected IUCAuxTraceRunInfo[] _auxTraceRunInfo;

    /// <summary>
    /// Configuration data.
    /// </summary>
    public TConfigData Config {
      // The configuration is forwarded to the owned trace info so both objects hold the same
      // reference. The trace layout is not rebuilt here; call NotifyConfigChange for that.
      set {
        _configData = value;
        _traceInfo.Config = _configData;
      }
    }

    /// <summary>
    /// Method data. This needs to be set for the numerous accessors if they are to work properly.
    /// </summary>
    public TMethodData Method {
      set {
        _methodData = value;
      }
    }

    /// <summary>
    /// Stop time
    /// </summary>
    public double StopTime {
      set {
        _stopTime = value;
        // The hook runs after the field is assigned, so overrides see the new stop time. It runs
        // on every set, including when the value has not changed.
        OnStopTimeChanged();
      }
    }

    #region Public properties

    /// <summary>
    /// This is the number of actually generated chromatogram traces, not the number in the RapidControl.
    /// </summary>
    public int NumChromTraces { get { return _traceInfo.NumChromTraces; } }

    /// <summary>
    /// This is the number of actually generated spectrum traces, not the number in the RapidControl.
    /// </summary>
    public int NumSpectrumTraces { get { return _traceInfo.NumSpectrumTraces; } }
 
    /// <summary>
    /// This is the number of actually generated AUX traces, not the number in the RapidControl.
    /// </summary>
    public int NumAuxTraces { get { return _traceInfo.NumAuxTraces; } }

    /// <summary>
    /// This is the number of actually generated monitor traces, not the number in the RapidControl.
    /// </summary>
    public int NumMonitorTraces { get { return _traceInfo.NumMonitorTraces; } }

    /// <summary>
    /// This is the number of actually generated expected traces, not the number in the RapidControl.
    /// </summary>
    public int NumExpectedTraces { get { return _traceInfo.NumExpectedTraces; } }

    /// <summary>
    /// This returns an array of IUCChromTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCChromTraceInfo[] ChromTraceInfo { get { return _traceInfo.ChromTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCSpectrumTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCUVSpectrumTraceInfo[] SpectrumTraceInfo { get { return _traceInfo.SpectrumTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCAuxTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCAuxTraceInfo[] AuxTraceInfo { get { return _traceInfo.AuxTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCMonitorTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCMonitorTraceInfo[] MonitorTraceInfo { get { return _traceInfo.MonitorTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCExpectedTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCExpectedTraceInfo[] ExpectedTraceInfo { get { return _traceInfo.ExpectedTraceInfo; } }
    
    /// <summary>
    /// This returns an array of IUCMonitorTraceDataInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCMonitorTraceDataInfo[] MonitorTraceDataInfo { get { return _monitorTraceDataInfo; } }

    /// <summary>
    /// This returns an array of IUCMonitorTraceDataInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCMonitorTraceDataInfo[] SpectrumMonitorTraceDataInfo { get { return _spectrumMonitorTraceDataInfo; } }

    /// <summary>
    /// This returns an array of IUCChromTraceRunInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCChromTraceRunInfo[] ChromTraceRunInfo { get { return _chromTraceRunInfo; } }

    /// <summary>
    /// This returns an array of IUCSpectrumTraceRunInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCUVSpectrumTraceRunInfo[] SpectrumTraceRunInfo { get { return _spectrumTraceRunInfo; } }

    /// <summary>
    /// This returns an array of IUCAuxTraceRunInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCAuxTraceRunInfo[] AuxTraceRunInfo { get { return _auxTraceRunInfo; } }

    #endregion public properties

    public RCTraceRunInfo() {
      // The new() constraint is what allows this construction. Each run object gets its own trace
      // info instead of a shared one.
      _traceInfo = new TTraceInfo();
    }

    /// <summary>
    /// This method needs to be called anytime the the device configuration changes.
    /// It will normally be invoked by the ConfigDataChanged event handler of the lower class module.
    /// </summary>
    public virtual void NotifyConfigChange() {
      // Forwards to the trace info first. An override should call the base method before it
      // rebuilds the run arrays, so that the counts it reads are current.
      _traceInfo.NotifyConfigChange();
    }

    /// <summary>
    /// This method needs to be called anytime the method changes.
    /// </summary>
    public virtual void NotifyMethodChange() {
    }

    /// <summary>
    /// This returns IUCChromTraceRunInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCChromTraceRunInfo GetChromTraceRunInfo(int traceNumber) {
      // The trace number is one-based here too. A value out of range throws, and so does a run
      // array that has not been filled yet.
      return DataFactory.CreateChromTraceRunInfo(_chromTraceRunInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This returns IUCSpectrumTraceRunInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCUVSpectrumTraceRunInfo GetSpectrumTraceRunInfo(int traceNumber) {
      return DataFactory.CreateSpectrumTraceRunInfo(_spectrumTraceRunInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This returns IUCAuxTraceRunInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCAuxTraceRunInfo GetAuxTraceRunInfo(int traceNumber) {
      return DataFactory.CreateAuxTraceRunInfo(_auxTraceRunInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This get method is used to determine whether to generate the chromatogram with the specified trace number.
    /// </summary>
    /// <param name="traceNumber">Trace No.</param>
    /// <returns>Flag: True = Calculate for this time, False = Should not calculate for this time.</returns>
    public bool GetChromTraceAcquire(int traceNumber) {
      // Reads the element stored in the array directly, unlike GetChromTraceRunInfo, which goes
      // through the factory. Both therefore reflect the same stored state.
      return _chromTraceRunInfo[traceNumber - 1].Acquire;
    }

    /// <summary>
    /// This set method is used to set the flag whether to generate the chromatogram with the specified trace number.
    /// </summary>
    /// <param name="traceNumber">Trace No.</param>
    /// <param name="acquire">Flag: Calculate = true, not calculate = false</param>
    public void SetChromTraceAcquire(int traceNumber, bool acquire) {
      // The flag is written onto the stored element in place. A later GetChromTraceRunInfo or
      // GetChromTraceAcquire sees the change.
      _chromTraceRunInfo[traceNumber - 1].Acquire = acquire;
    }

    /// <summary>
    /// This get method is used to determine whether to generate the spectrum with the specified trace number.
    /// </summary>
    /// <param name="traceNumber">Trace No.</param>
    /// <returns>Flag: True = Calculate for this time, False = Should not calculate for this time.</returns>
    public bool GetSpectrumTraceAcquire(int traceNumber) {
      return _spectrumTraceRunInfo[traceNumber - 1].Acquire;
    }

    /// <summary>
    /// This set method is used to set the flag whether to generate the spectrum with the specified trace number.
    /// </summary>
    /// <param name="traceNumber">Trace No.</param>
    /// <param name="acquire">Flag: Calculate = true, not calculate = false.</param>
    public void SetSpectrumTraceAcquire(int traceNumber, bool acquire) {
      // The flag is written on the stored element in place, like SetChromTraceAcquire. The same
      // one-based indexing applies.
      _spectrumTraceRunInfo[traceNumber - 1].Acquire = acquire;
    }

    /// <summary>
    /// Called when the Stop Time Changes.
    /// </summary>
    protected virtual void OnStopTimeChanged() {
    }
  }
}
