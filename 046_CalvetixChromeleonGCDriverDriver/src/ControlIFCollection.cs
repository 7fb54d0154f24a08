/*
 * Holds a list of configured device control interfaces, each paired with its unique ID, and passes
 * driver lifecycle calls to every element that supports them: connect and disconnect, run setup,
 * injection, run start and completion, data acquisition, pre- and post-sequence phases, and
 * full-sequence mode. GetFilteredIF picks elements by casting their interface to the requested
 * type, so one element can take part in several phases. Most broadcast methods log a failing
 * device as a warning and carry on with the rest, and the status queries return true when no
 * element implements the queried interface. The _isFullSequenceMode flag is set by
 * PerformInjection or StartRunAll and read and cleared by IsDeviceRunCompleteAll, so those calls
 * must come in that order for each run. WaitReadyToFullSequence blocks in a polling loop that
 * StopWaitReadyToFullSequence ends by clearing the flag the loop checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.ChromeleonGCDriver.DriverEngine {
  public class ControlIFCollection {
    /// <summary>
    /// Elements keep insertion order, and Add does not check for duplicate IDs, so an ID can appear
    /// twice; lookups by ID use FirstOrDefault and get the first match.
    /// </summary>
    private List<ControlIFElement> _elements = new List<ControlIFElement>();
    private DriverLogger _logger;
    /// <summary>
    /// Set from the sample entry by PerformInjection or StartRunAll; IsDeviceRunCompleteAll reads
    /// it and resets it to false on every return path.
    /// </summary>
    private bool _isFullSequenceMode;
    /// <summary>
    /// Loop condition of WaitReadyToFullSequence, set true when a wait begins and cleared by
    /// StopWaitReadyToFullSequence.
    /// </summary>
    private bool _waitForReadyToStartFullSequence;
    /// <summary>
    /// Poll interval in milliseconds, also used as the divisor that turns a timeout in seconds into
    /// a number of tries.
    /// </summary>
    private readonly int THREAD_SLEEP_TIME_DEVICE_INITIALIZED = 100;

    public ControlIFCollection(DriverLogger logger) {
      _logger = logger;
    }

    /// <summary>
    /// Without a logger argument, an error logger from DriverLogger is used, so warnings from the
    /// broadcast methods still have somewhere to go.
    /// </summary>
    public ControlIFCollection() {
      _logger = DriverLogger.CreateErrorLogger();
    }

    /// <summary>
    /// Returns a new list, in element order, of the ID and cast interface for each element whose
    /// control interface is a T; other elements are dropped, so an empty list means no element
    /// supports T.
    /// </summary>
    private List<KeyValuePair<UCIFUniqueID, T>> GetFilteredIF<T>() where T : class, IUCIFBase {
      List<KeyValuePair<UCIFUniqueID, T>> valueList = new List<KeyValuePair<UCIFUniqueID, T>>();
      foreach (ControlIFElement oneElement in _elements) {
        T oneValue = oneElement.ContorlIF as T;
        if (oneValue != null) {
          valueList.Add(new KeyValuePair<UCIFUniqueID, T>(oneElement.ID, oneValue));
        }
      }
      return valueList;
    }

    public void Add(UCIFUniqueID ucIFId, IUCControlIFBase configuredControlIF) {
      _elements.Add(new ControlIFElement(ucIFId, configuredControlIF));
    }

    /// <summary>
    /// Goes to every element, whatever interfaces its control object implements.
    /// </summary>
    public void SetUnifiedState(UnifiedControlState state) {
      _elements.ForEach((one) => { one.SetUnifiedState(state); });
    }

    /// <summary>
    /// A device that throws on TerminateDevice is logged and skipped, so one failure does not leave
    /// the remaining devices connected.
    /// </summary>
    public void DisconnectAll() {
      foreach (ControlIFElement oneElement in _elements) {
        try {
          oneElement.ContorlIF.TerminateDevice();
        } catch (Exception e) {
          _logger.LogMessage(EAuditLevel.Warning, oneElement.ID.GetUniqueIDString() + " Failed to disonnect.", e);
        }
      }
    }

    /// <summary>
    /// Tries every element even after a failure; returns false if any InitializeDevice threw, and
    /// true otherwise, including for an empty collection.
    /// </summary>
    public bool ConnectAll() {
      bool success = true;
      foreach (ControlIFElement oneElement in _elements) {
        try {
          oneElement.ContorlIF.InitializeDevice();
        } catch (Exception e) {
          _logger.LogMessage(EAuditLevel.Warning, oneElement.ID.GetUniqueIDString() + " Failed to connect.", e);
          success = false;
        }
      }
      return success;
    }

    /// <summary>
    /// Only elements implementing IDisposable are disposed, after which the list is emptied and
    /// must be filled again with Add; if a Dispose throws, the loop stops and Clear is not reached.
    /// </summary>
    public void DisposeAll() {
      foreach (ControlIFElement oneElement in _elements) {
        IDisposable disposable = oneElement.ContorlIF as IDisposable;
        if (disposable != null) disposable.Dispose();
      }
      _elements.Clear();
    }

    public void InitializeDeviceForRunAll(IUCInitializeDeviceFlags initializeDeviceFlag) {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> keyValue in filteredIfList) {
        try {
          keyValue.Value.InitializeDeviceForRun(initializeDeviceFlag);
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to initialize device for run.", ex);
        }
      }
    }

    /// <summary>
    /// True when no element implements IUCControlRun; otherwise true only when each one reports
    /// initialized, and All stops at the first false.
    /// </summary>
    public bool IsDeviceInitializedForRunAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      if(0 < filteredIfList.Count())
        return filteredIfList.All((one) => { return one.Value.IsDeviceInitializedForRun(); });
      return true;
    }

    /// <summary>
    /// Only eDeviceReady counts; any other EDeviceReadyForInjection value from any run device makes
    /// the result false.
    /// </summary>
    public bool IsReadyForInjectionAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      if (0 < filteredIfList.Count())
        return filteredIfList.All((one) => { return one.Value.IsDeviceReadyForInjection().Equals(EDeviceReadyForInjection.eDeviceReady); });
      return true;
    }

    /// <summary>
    /// There is no try/catch here, so an exception from one device reaches the caller and the
    /// devices after it are not notified.
    /// </summary>
    public void SystemIsReadyForRunAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> keyValue in filteredIfList) {
        keyValue.Value.SystemIsReadyForRun();
      }
    }

    public void RunHasBeenTriggeredAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> keyValue in filteredIfList) {
        try {
          keyValue.Value.RunHasBeenTriggered();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to run has been triggered.", ex);
        }
      }
    }

    /// <summary>
    /// Records whether this injection is full-sequence, asks each autosampler to inject, then calls
    /// StartRun on every IUCControlRun element whose ID matches no autosampler. Example: element A
    /// is both autosampler and run device, B is only a run device; A gets PerformInjection and B
    /// gets StartRun, but A does not get StartRun.
    /// </summary>
    public void PerformInjection(SampleEntry sampleEntry) {
      _isFullSequenceMode = sampleEntry.SystemMethodInfo.IsFullSequenceInjection(
        sampleEntry.InjectionInfo);

      List<KeyValuePair<UCIFUniqueID, IUCControlAutosampler>> autoInjectorList =
        GetFilteredIF<IUCControlAutosampler>();
      
      //オートインジェクターを選択している場合
      foreach (KeyValuePair<UCIFUniqueID, IUCControlAutosampler> keyValue in autoInjectorList) {
        if(keyValue.Value != null) {
          //注入
          try {
            keyValue.Value.PerformInjection(sampleEntry.InjectionInfo);
          } catch (Exception ex) {
            _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to perform injection.", ex);
          }
        }
      }
      //ラン未実行のデバイスを実行
      IEnumerable<KeyValuePair<UCIFUniqueID, IUCControlRun>> notAutoInjectors
        = GetFilteredIF<IUCControlRun>().Where(
          (one) => {
            // Matching is by AreSame on the IDs, not by comparing the interface objects.
            return !autoInjectorList.Exists(
              (oneAutoInjector) => {
                return oneAutoInjector.Key.AreSame(one.Key);
              });
          });
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> onecontrol in notAutoInjectors) {
        try {
          onecontrol.Value.StartRun();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, onecontrol.Key.GetUniqueIDString() + " Failed to start run.", ex);
        }
      }
    }

    /// <summary>
    /// Sets the full-sequence flag the same way as PerformInjection, but starts every IUCControlRun
    /// element, autosamplers included.
    /// </summary>
    public void StartRunAll(SampleEntry sampleEntry) {
      _isFullSequenceMode = sampleEntry.SystemMethodInfo.IsFullSequenceInjection(sampleEntry.InjectionInfo);
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> keyValue in filteredIfList) {
        try {
          keyValue.Value.StartRun();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to start run.", ex);
        }
      }
    }

    public void AcquisitionIsCompleteAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> keyValue in filteredIfList) {
        try {
          keyValue.Value.AcquisitionIsComplete();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to AcquisitionIsComplete.", ex);
        }
      }
    }

    /// <summary>
    /// In full-sequence mode, elements that implement IUCControlFullSequence are skipped and count
    /// as complete; all other elements, or all elements when the flag is off, must report
    /// IsDeviceRunComplete. Each return clears the flag, so the skip applies only to the first call
    /// after PerformInjection or StartRunAll. Example: flag on, full-sequence X incomplete, plain Y
    /// complete gives true; a second call checks X and gives false.
    /// </summary>
    public bool IsDeviceRunCompleteAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      if (filteredIfList.Count() == 0) {
        _isFullSequenceMode = false;
        return true;
      }

      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> oneControl in filteredIfList) {
        IUCControlFullSequence fullSequenceInterface =
          oneControl.Value as IUCControlFullSequence;

        // A non-full-sequence device that is not finished ends the check at once with false.
        if (fullSequenceInterface == null || !_isFullSequenceMode) {
          if (!oneControl.Value.IsDeviceRunComplete()) {
            _isFullSequenceMode = false;
            return false;
          }
        }
      }
      _isFullSequenceMode = false;
      return true;
    }

    public void AbortRunAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> keyValue in filteredIfList) {
        try {
          keyValue.Value.AbortRun();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to AbortRun.", ex);
        }
      }
    }

    /// <summary>
    /// Each run device gets its own method, looked up by its ID; a device with no method is logged
    /// and skipped, and a full-sequence download is skipped because its methods are already on the
    /// device. Any exception, including one from the lookup, is logged for that device only.
    /// </summary>
    public void Download(SystemMethodInfo systemMethodInfo, IUCDownloadInfo downloadInfo) {
      List<KeyValuePair<UCIFUniqueID, IUCControlRun>> filteredIfList = GetFilteredIF<IUCControlRun>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlRun> keyValue in filteredIfList) {
        try {
          DeviceMethodInfo methodInfo = systemMethodInfo.GetDeviceMethodInfo(keyValue.Key);
          if (methodInfo == null) {
            _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " No DevcieMethodInfo found.");
            continue;
          }

          if (methodInfo.IsFullSequenceDownload()) {
            _logger.Trace(keyValue.Key.GetUniqueIDString() + " Method downloading is not executed. All methods have been downloaded, because current is in full-sequence download operation.");
            continue;
          }

          keyValue.Value.DownloadSettings(methodInfo.MethodXml, downloadInfo);
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning,  keyValue.Key.GetUniqueIDString() + " Failed to Download.", ex);
        }
      }
    }

    /// <summary>
    /// The pre- and post-sequence methods below mirror each other: the actions log and skip failing
    /// devices, and the queries return true when no element supports the phase interface, with no
    /// catch around the query calls.
    /// </summary>
    public void InitializeDeviceForPreSequencePhaseAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPreSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPreSequencePhase>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlPreSequencePhase> keyValue in filteredIfList) {
        try {
          keyValue.Value.InitializeDeviceForPreSequencePhase();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to InitializeDeviceForPreSequencePhase.", ex);
        }
      }
    }

    public void InitializeDeviceForPostSequencePhaseAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPostSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPostSequencePhase>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlPostSequencePhase> keyValue in filteredIfList) {
        try {
          keyValue.Value.InitializeDeviceForPostSequencePhase();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to InitializeDeviceForPostSequencePhase.", ex);
        }
      }
    }

    public bool IsDeviceInitializedForPreSequencePhaseAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPreSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPreSequencePhase>();
      if(0 < filteredIfList.Count())
        return filteredIfList.All((one) => { return one.Value.IsDeviceInitializedForPreSequencePhase(); });
      return true;
    }

    public bool IsDeviceInitializedForPostSequencePhaseAll() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPostSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPostSequencePhase>();
      if (0 < filteredIfList.Count())
        return filteredIfList.All((one) => { return one.Value.IsDeviceInitializedForPostSequencePhase(); });
      return true;
    }

    public void PerformPreSequencePhase() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPreSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPreSequencePhase>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlPreSequencePhase> keyValue in filteredIfList) {
        try {
          keyValue.Value.PerformPreSequencePhase();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to PerformPreSequencePhase.", ex);
        }
      }
    }

    public void PerformPostSequencePhase() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPostSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPostSequencePhase>();
      foreach (KeyValuePair<UCIFUniqueID, IUCControlPostSequencePhase> keyValue in filteredIfList) {
        try {
          keyValue.Value.PerformPostSequencePhase();
        } catch (Exception ex) {
          _logger.LogMessage(EAuditLevel.Warning, keyValue.Key.GetUniqueIDString() + " Failed to PerformPostSequencePhase.", ex);
        }
      }
    }

    public bool IsPreSequencePhaseComplete() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPreSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPreSequencePhase>();
      if(0 < filteredIfList.Count())
        return filteredIfList.All((one) => { return one.Value.IsPreSequencePhaseComplete(); });
      return true;
    }

    public bool IsPostSequencePhaseComplete() {
      List<KeyValuePair<UCIFUniqueID, IUCControlPostSequencePhase>> filteredIfList = GetFilteredIF<IUCControlPostSequencePhase>();
      if (0 < filteredIfList.Count())
        return filteredIfList.All((one) => { return one.Value.IsPostSequencePhaseComplete(); });
      return true;
    }

    /// <summary>
    /// Each requested channel that is not itself a duplicate is read from the first chromatogram or
    /// aux interface whose ID matches its IfID, using its TraceNo. If the list holds a duplicate of
    /// that channel, the same arrays are added again under the duplicate's ID, so the device is
    /// read once. Channels with no matching interface or another signal type give no result, and
    /// results follow the request order with each duplicate right after its source.
    /// </summary>
    public List<AcquireResult> Acquire(List<ControlChannelID> targetChannelIDs) {
      List<AcquireResult> acquireItemList = new List<AcquireResult>();
      List<KeyValuePair<UCIFUniqueID, IUCControlChromTraces>> chromTracesIfList = GetFilteredIF<IUCControlChromTraces>();
      List<KeyValuePair<UCIFUniqueID, IUCControlAuxTraces>> auxTracesIfList = GetFilteredIF<IUCControlAuxTraces>();

      foreach (ControlChannelID oneId in targetChannelIDs) {
        if (oneId.IsDuplication()) continue; //重複チャンネルはスキップ
        if (oneId.SignalType == SignalType.Chromatogram) {
          KeyValuePair<UCIFUniqueID, IUCControlChromTraces> oneIf = 
            chromTracesIfList.FirstOrDefault((one) => { return one.Key.AreSame(oneId.IfID); });

          // FirstOrDefault on a list of KeyValuePair structs returns a default pair whose Value is
          // null when nothing matches, so this check means the interface was found.
          if (oneIf.Value != null) {
            double[] xValues;
            double[] yValues;
            IUCChromTraceDataInfo dataInfo;
            oneIf.Value.GetChromTraceData(oneId.TraceNo, out xValues, out yValues, out dataInfo);

            acquireItemList.Add(new AcquireResult(oneId, xValues, yValues, dataInfo.EndOfData));
            // Only the first duplicate in the list gets a copy of the data.
            ControlChannelID duplication = targetChannelIDs.FirstOrDefault((oneChID) => { return oneChID.IsDuplication(oneId); });
            if (duplication != null) {
              acquireItemList.Add(new AcquireResult(duplication, xValues, yValues, dataInfo.EndOfData));
            }
          }

        } else if (oneId.SignalType == SignalType.Aux) {
          KeyValuePair<UCIFUniqueID, IUCControlAuxTraces> oneIf =
            auxTracesIfList.FirstOrDefault((one) => { return one.Key.AreSame(oneId.IfID); });

          if (oneIf.Value != null) {
            double[] xValues;
            double[] yValues;
            IUCAuxTraceDataInfo dataInfo;
            oneIf.Value.GetAuxTraceData(oneId.TraceNo, out xValues, out yValues, out dataInfo);

            acquireItemList.Add(new AcquireResult(oneId, xValues, yValues, dataInfo.EndOfData));
            ControlChannelID duplication = targetChannelIDs.FirstOrDefault((oneChID) => { return oneChID.IsDuplication(oneId); });
            if (duplication != null) {
              acquireItemList.Add(new AcquireResult(duplication, xValues, yValues, dataInfo.EndOfData));
            }
          }
        }
      }
      return acquireItemList;
    }

    /// <summary>
    /// Gives each distinct ID string of an element implementing IGCControlFullSequence a try budget
    /// and a reached flag, and returns true at once if there are none. It then polls every device
    /// each pass until all have reached ready, any budget runs out, or a stop is requested, and
    /// returns true only if all reached ready. Example: WaitStartTimeoutSec 5 gives 5*1000/100 = 50
    /// tries, about five seconds of not-ready polls.
    /// </summary>
    public bool WaitReadyToFullSequence() {
      Dictionary<string, int> maxTryDict = new Dictionary<string, int>();
      Dictionary<string, bool> achieveDict = new Dictionary<string, bool>();
      foreach (ControlIFElement oneElement in _elements) {
        IGCControlFullSequence oneInterface = oneElement.ContorlIF as IGCControlFullSequence;
        // When two elements share an ID string, only the first gets a budget and is polled.
        if (oneInterface != null && !maxTryDict.ContainsKey(oneElement.ID.GetUniqueIDString())) {
          // Integer division; a timeout of 0 gives 0 tries, so the loop below never runs and the
          // method returns false.
          int maxTry = (oneInterface.WaitStartTimeoutSec * 1000) / THREAD_SLEEP_TIME_DEVICE_INITIALIZED;
          maxTryDict.Add(oneElement.ID.GetUniqueIDString(), maxTry);
          achieveDict.Add(oneElement.ID.GetUniqueIDString(), false);
        }
      }
      if (achieveDict.Keys.Count() <= 0) {
        _logger.LogFunctionState("No interfaces found. No need to wait.");
        return true;
      }

      _logger.Trace("Start waiting for ready to start full sequence. [Time]" + DateTime.Now.ToString());

      _waitForReadyToStartFullSequence = true;
      List<string> ucIFIDKeyList = maxTryDict.Keys.ToList();
      // The wait ends as soon as any single device has used up its budget, even if others still
      // have tries left.
      while (achieveDict.ContainsValue(false) &&
        maxTryDict.Values.All((one) => { return 0 < one; }) &&
        _waitForReadyToStartFullSequence) {
        foreach (string ucIFIDKey in ucIFIDKeyList) {
          // The element is looked up again by ID string each pass, and FirstOrDefault gives the
          // same first match used when the budgets were built.
          ControlIFElement oneElement = _elements.FirstOrDefault((one) => { return one.ID.GetUniqueIDString() == ucIFIDKey; });
          if (oneElement != null) {
            IGCControlFullSequence oneInterface = oneElement.ContorlIF as IGCControlFullSequence;
            if (oneInterface != null) {
              //ターゲットのIF
              if (achieveDict.ContainsKey(ucIFIDKey) && !achieveDict[ucIFIDKey]) {
                //取得成功以前のIFなら実行チェック
                if (oneInterface.IsReadyToStartFullSequence()) {
                  achieveDict[ucIFIDKey] = true;
                } else {
                  //施行回数減算
                  if (maxTryDict.ContainsKey(ucIFIDKey) && 0 <= maxTryDict[ucIFIDKey]) {
                    // Only a not-ready poll costs a try; a device that has reached ready is not
                    // polled again.
                    maxTryDict[ucIFIDKey]--;
                  }
                }
              }
            }
          }
        }
        // The sleep also follows the pass in which the last device reaches ready, so the method
        // returns up to one interval later.
        System.Threading.Thread.Sleep(THREAD_SLEEP_TIME_DEVICE_INITIALIZED);
      }

      _logger.Trace("Wait ready to start full sequence finished. [Time]" + DateTime.Now.ToString());
      //achiveDict内のものが無事すべて取得成功した
      return !achieveDict.ContainsValue(false);
    }

    /// <summary>
    /// Only clears the flag; a running wait sees it at its next loop check, after its current pass
    /// and sleep. A wait that starts later sets the flag true again, so a stop issued before the
    /// wait begins has no effect.
    /// </summary>
    public void StopWaitReadyToFullSequence() {
      _waitForReadyToStartFullSequence = false;
      _logger.Trace("Stop to wait for ready to start fullsequence.");
    }

    /// <summary>
    /// For each full-sequence device in turn: announce the mode, apply the method entries built for
    /// its ID, then download the sequence built for its ID. Nothing is caught, so an exception
    /// skips the remaining devices and reaches the caller.
    /// </summary>
    public void StartFullSequneceMode(SampleEntries targetEntries) {
      List<KeyValuePair<UCIFUniqueID, IUCControlFullSequence>> filteredIFs =
        GetFilteredIF<IUCControlFullSequence>();

      foreach (KeyValuePair<UCIFUniqueID, IUCControlFullSequence> oneControl in filteredIFs) {                
        //モード開始通知
        oneControl.Value.StartFullSequenceMode();

        //ターゲット情報からメソッド、シーケンステーブルを生成して設定
        List<FullSequenceMethodEntry> entries =
          targetEntries.CreateMethodEntriesForDownloadAll(oneControl.Key);
        entries.ForEach((one) => { one.SetTo(oneControl.Value); });

        //シーケンステーブルダウンロード
        UCSequence sequence = targetEntries.CreateSequenceForDownloadAll(oneControl.Key);
        oneControl.Value.DownloadSequence(sequence);
      }
    }

    /// <summary>
    /// Passes the same end reason to each full-sequence device; an exception stops the loop and
    /// reaches the caller.
    /// </summary>
    public void EndFullSequenceMode(ESequenceModeEndReason reason) {
      List<KeyValuePair<UCIFUniqueID, IUCControlFullSequence>> filteredIFs =
        GetFilteredIF<IUCControlFullSequence>();

      foreach (KeyValuePair<UCIFUniqueID, IUCControlFullSequence> oneIF in filteredIFs) {
        oneIF.Value.EndFullSequenceMode(reason);
      }
    }

    /// <summary>
    /// The same runtime value goes to every element that implements IUCControlDeviceGroupRuntime.
    /// </summary>
    public void SetDeviceRuntime(double runtime) {
      foreach (ControlIFElement oneElement in _elements) {
        IUCControlDeviceGroupRuntime groupRuntimeIF = oneElement.ContorlIF as IUCControlDeviceGroupRuntime;
        if(groupRuntimeIF != null) {
          groupRuntimeIF.SetDeviceRuntime(runtime);
        }
      }
    }

    /// <summary>
    /// Returns null when no element has the ID, when that element is not a resources provider, or
    /// when the provider leaves the resource named "status" null.
    /// </summary>
    public IUCResources GetStatusResourceInterface(UCIFUniqueID ucIFID) {
      ControlIFElement oneElement =
        _elements.FirstOrDefault((one) => { return one.ID.AreSame(ucIFID); });

      if (oneElement == null) return null;

      IUCResourcesProvider provider =
        oneElement.ContorlIF as IUCResourcesProvider;
      if (provider == null) return null;

      IUCResources status = null;
      provider.GetResourceInterface("status", out status);
      
      return status ?? null;
    }

    /// <summary>
    /// Returns an empty string when the ID is unknown or the element has no device-control
    /// interface; otherwise returns the response written by DoRequestResponse, and exceptions from
    /// that call reach the caller.
    /// </summary>
    public string ExecuteRequestResponse(UCIFUniqueID ifID, string xmlData) {
      ControlIFElement oneElement =
        _elements.FirstOrDefault((one) => { return one.ID.AreSame(ifID); });
      if (oneElement == null) return string.Empty;
      IUCControlDeviceControl deviceControlIF = oneElement.ContorlIF as IUCControlDeviceControl;
      if (deviceControlIF == null) return string.Empty;
      string result;
      deviceControlIF.DoRequestResponse(xmlData, out result);
      return result;
    }
    /// <summary>
    /// True for an empty collection; otherwise every element must agree.
    /// </summary>
    public bool CanDisconnectForRest() {
      return _elements.All((one) => { return one.CanDisconnectForRest(); });
    }
    /// <summary>
    /// Builds a new list of IDs in insertion order, so changing it does not change the collection.
    /// </summary>
    public List<UCIFUniqueID> GetIDs() {
      List<UCIFUniqueID> ids = new List<UCIFUniqueID>();
      _elements.ForEach((one) => { ids.Add(one.ID); });
      return ids;
    }
  }
}
