using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.BELRARO.DataHelper {
  /// <summary>
  /// Base holder for the trace layout of one device configuration. The counts start at zero and the
  /// arrays start null; a subclass is expected to fill both, typically from NotifyConfigChange.
  /// </summary>
  public class RCTraceInfo<TConfigData> {
    /// <summary>
    /// Stored by the Config setter only. Nothing in this class reads it, so it is there for
    /// subclasses.
    /// </summary>
    protected TConfigData _configData;

    // Trace numbers
    protected int  _numChromTraces;
    protected int  _numSpectrumTraces;
    protected int  _numAuxTraces;
    protected int  _numMonitorTraces;
    protected int  _numSpectrumMonitorTraces;
    protected int  _numExpectedTraces;

    // Rapid control trace info storage objects
    protected IUCChromTraceInfo[]        _chromTraceInfo;
    protected IUCUVSpectrumTraceInfo[]   _spectrumTraceInfo;
    protected IUCAuxTraceInfo[]          _auxTraceInfo;
    protected IUCMonitorTraceInfo[]      _monitorTraceInfo;
    protected IUCUVSpectrumMonitorTraceInfo[] _spectrumMonitorTraceInfo;
    protected IUCExpectedTraceInfo[]     _expectedTraceInfo;

    /// <summary>
    /// Configuration data.
    /// </summary>
    public TConfigData Config {
      // Setting the configuration does not rebuild the traces. NotifyConfigChange has to be called
      // afterwards.
      set {
        _configData = value;
      }
    }

    #region Public properties

    /// <summary>
    /// This is the number of actually generated chromatogram traces, not the number in the RapidControl.
    /// </summary>
    public int NumChromTraces { get { return _numChromTraces; } }

    /// <summary>
    /// This is the number of actually generated spectrum traces, not the number in the RapidControl.
    /// </summary>
    public int NumSpectrumTraces { get { return _numSpectrumTraces; } }

    /// <summary>
    /// This is the number of actually generated AUX traces, not the number in the RapidControl.
    /// </summary>
    public int NumAuxTraces { get { return _numAuxTraces; } }

    /// <summary>
    /// This is the number of actually generated monitor traces, not the number in the RapidControl.
    /// </summary>
    public int NumMonitorTraces { get { return _numMonitorTraces; } }

    /// <summary>
    /// This is the number of actually generated spectrum monitor traces, not the number in the RapidControl.
    /// </summary>
    public int NumSpectrumMonitorTraces { get { return _numSpectrumMonitorTraces; } }

    /// <summary>
    /// This is the number of actually generated expected traces, not the number in the RapidControl.
    /// </summary>
    public int NumExpectedTraces { get { return _numExpectedTraces; } }

    /// <summary>
    /// This returns an array of IUCChromTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCChromTraceInfo[] ChromTraceInfo { get { return _chromTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCSpectrumTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCUVSpectrumTraceInfo[] SpectrumTraceInfo { get { return _spectrumTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCAuxTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCAuxTraceInfo[] AuxTraceInfo { get { return _auxTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCMonitorTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCMonitorTraceInfo[] MonitorTraceInfo { get { return _monitorTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCUVSpectrumMonitorTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>

    public IUCUVSpectrumMonitorTraceInfo[] SpectrumMonitorTraceInfo { get { return _spectrumMonitorTraceInfo; } }

    /// <summary>
    /// This returns an array of IUCExpectedTraceInfo objects. It is not compatible with the Rapid Control traces.
    /// </summary>
    public IUCExpectedTraceInfo[] ExpectedTraceInfo { get { return _expectedTraceInfo; } }

    #endregion public properties

    /// <summary>
    /// Default constructor.
    /// </summary>
    public RCTraceInfo() {
      // These zeros match the field defaults. With them, every count reads 0 until a subclass
      // fills the arrays.
      _numChromTraces = 0;
      _numSpectrumTraces = 0;
      _numAuxTraces = 0;
      _numMonitorTraces = 0;
      _numSpectrumMonitorTraces = 0;
      _numExpectedTraces = 0;
    }

    /// <summary>
    /// This method needs to be called anytime the the device configuration changes.
    /// It will normally be invoked by the ConfigDataChanged event handler of the lower class module.
    /// </summary>
    public virtual void NotifyConfigChange() {
    }

    /// <summary>
    /// This returns IUCChromTraceInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCChromTraceInfo GetChromTraceInfo(int traceNumber) {
      // Trace numbers are one-based, so trace 1 maps to index 0. A number of 0, or one above the
      // array length, throws IndexOutOfRangeException. Calling this before the array is filled
      // throws NullReferenceException. The caller receives whatever the factory returns for the
      // stored entry.
      return DataFactory.CreateChromTraceInfo(_chromTraceInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This returns IUCSpectrumTraceInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCUVSpectrumTraceInfo GetSpectrumTraceInfo(int traceNumber) {
      // Uses the same one-based indexing and the same failure cases as GetChromTraceInfo.
      return DataFactory.CreateSpectrumTraceInfo(_spectrumTraceInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This returns IUCAuxTraceInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCAuxTraceInfo GetAuxTraceInfo(int traceNumber) {
      // Uses the same one-based indexing and the same failure cases as GetChromTraceInfo.
      return DataFactory.CreateAuxTraceInfo(_auxTraceInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This returns IUCMonitorTraceInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCMonitorTraceInfo GetMonitorTraceInfo(int traceNumber) {
      // Uses the same one-based indexing and the same failure cases as GetChromTraceInfo.
      return DataFactory.CreateMonitorTraceInfo(_monitorTraceInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This returns IUCUVSpectrumMonitorTraceInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCUVSpectrumMonitorTraceInfo GetSpectrumMonitorTraceInfo(int traceNumber) {
      // Uses the same one-based indexing and the same failure cases as GetChromTraceInfo.
      return DataFactory.CreateSpectrumMonitorTraceInfo(_spectrumMonitorTraceInfo[traceNumber - 1]);
    }

    /// <summary>
    /// This returns IUCExpectedTraceInfo object with the given one-based Rapid Control trace number.
    /// </summary>
    /// <param name="traceNumber">The trace number (generated by this wrapper).</param>
    /// <returns>Trace info.</returns>
    public IUCExpectedTraceInfo GetExpectedTraceInfo(int traceNumber) {
      // Uses the same one-based indexing and the same failure cases as GetChromTraceInfo.
      return DataFactory.CreateExpectedTraceInfo(_expectedTraceInfo[traceNumber - 1]);
    }
  }
}
