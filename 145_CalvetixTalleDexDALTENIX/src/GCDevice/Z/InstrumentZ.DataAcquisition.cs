/*
 * Builds the acquisition object for this instrument, configures it from the detector, line and
 * heater configuration, and turns its events into per-detector and per-injection-port data for
 * subscribers. CreateGCAD finds the active detectors from the line layout. It maps them to
 * chromatogram channels, writing signal channel numbers to the device outside demo mode. It then
 * pushes channel enable flags, base rates, bunching counts and per-channel acquisition times into
 * the new object. GCAD_DataAcquired collects chromatogram and selected status-log series into a
 * GCAcquiredData, empties the unselected series and raises DataAcquired, while the other handlers
 * track the in-analysis state, demo completion and errors. ReleaseGCAD undoes the subscriptions
 * made in CreateGCAD.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver;
using Calvetix.GCDriver.NCBMNET;
using Calvetix.TalleDex.GC2Def;
using Calvetix.TalleDex.DALTENIX.DataAcq;
using Calvetix.TalleDex.DALTENIX.DataClass;
using Calvetix.TalleDex.DALTENIX.Def;
using Calvetix.TalleDex.DALTENIX.GCDevice.Common;
using Calvetix.TalleDex.DALTENIX.Tools;

namespace Calvetix.TalleDex.DALTENIX.GCDevice.Z
{
    internal partial class InstrumentZ : IDirectCommand, IGCConnection, IGCZSystemCheckWithEstimatedTime, IGCZSystemCheck,
        IGCZInstrumentAOCOverlap, IGCZAFCLeakCheck, IGCZ_InjMaintenance, IGCZ_PseudoRun, IEndOfDataOperation
    {
        /// <summary>
        /// Create GCAD object.
        /// </summary>
        private void CreateGCAD()
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // Runs before _gcAD is reassigned below, so whatever StopAD acts on is still the
            // previous acquisition object.
            StopAD();

            // Create GCAD object:
            _gcAD = new GCAD(_systemID, _crcomm, _isDemoMode);

            // Set GCAD eventhandlers:
            _gcAD.DataAcquired += GCAD_DataAcquired;
            _gcAD.DemoDataAcquireFinished += GCAD_DemoDataAcquireFinished;
            _gcAD.FinishedInAnalysis += GCAD_FinishedInAnalysis;
            _gcAD.StartedInAnalysis += GCAD_StartedInAnalysis;
            // ReleaseGCAD detaches exactly these five handlers; a handler added here must also be
            // removed there.
            _gcAD.DataAcqErrorOccurred += GCAD_DataAcqErrorOccurred;

            // Filled in interleaved order, for example Line1 slot 0, Line2 slot 0, Line1 slot 1
            // and so on; a detector number appearing on both lines is added twice, because nothing
            // filters duplicates.
            List<DetNo> listActiveDetNo = new List<DetNo>();

            // *** Get Det#1 to Det#4 (Ch. A, B, C, D) assigned to Line#1 and Line#2.
            GCZLineInfo lineInfo = null;
            _config.GetLineInfo(out lineInfo);

            // Each line has four detector slots, indexes 0 to 3, matching channels A to D in the
            // comment above.
            for (int i = 0; i < 4; ++i)
            {
                // A line that does not exist contributes no detectors, so with neither line
                // present the list stays empty and every channel flag below stays false.
                if (lineInfo.Line1Item.LineExist == true)
                {
                    DetNo detno = lineInfo.Line1Item.GetDetNo(i);
                    if (detno != DetNo.None)
                    {
                        listActiveDetNo.Add(detno);
                    }
                }

                if (lineInfo.Line2Item.LineExist == true)
                {
                    DetNo detno = lineInfo.Line2Item.GetDetNo(i);
                    if (detno != DetNo.None)
                    {
                        listActiveDetNo.Add(detno);
                    }
                }
            }

            // In demo mode the channel table is filled by AllocateForDemoMode and nothing is
            // written to the device or to the cached parameters.
            if (this.IsDemoMode() == true)
            {
                _detNoChromChannelConversionTable.AllocateForDemoMode();
            }
            else
            {
                // Cleared first so mappings from an earlier CreateGCAD call do not survive into
                // the new assignment.
                _detNoChromChannelConversionTable.Clear();
                List<KeyValuePair<DetNo, SDNValue>> listKvpDetNoAndSDN = new List<KeyValuePair<DetNo, SDNValue>>();

                foreach (DetNo detno in listActiveDetNo)
                {
                    if (detno == DetNo.None)
                    {
                        continue;
                    }
                    bool isDetectorInstalled = false;

                    // A detector counts as installed only when its key exists and the stored value
                    // is non-null; a key holding null is treated as not installed.
                    if (_dictInstalledGCDetector.ContainsKey(detno) == true)
                    {
                        GCDetector det = _dictInstalledGCDetector[detno];
                        isDetectorInstalled = (det == null) ? false : true;
                    }

                    if (isDetectorInstalled)
                    {
                        // The firmware command string for the detector's signal channel is the key
                        // used to read the current SDN value from the cached parameters.
                        string fwcmdStr = GetFwCmd.GetDetSignalChannelCommands(detno);
                        SDNValue sdn = _gcParam.GetValue<SDNValue>(fwcmdStr);

                        KeyValuePair<DetNo, SDNValue> kvp = new KeyValuePair<DetNo, SDNValue>(detno, sdn);
                        listKvpDetNoAndSDN.Add(kvp);
                    }
                }

                // The table receives the detector/SDN pairs for installed detectors only; GetList
                // below returns the detector-to-channel mapping it produced from them.
                _detNoChromChannelConversionTable.SetDetNoToSDNValue(listKvpDetNoAndSDN);

                List<KeyValuePair<DetNo, EChromDataChannel>> listDetNoChromDataChannel = null;
                _detNoChromChannelConversionTable.GetList(out listDetNoChromDataChannel);
                foreach (KeyValuePair<DetNo, EChromDataChannel> kvp in listDetNoChromDataChannel)
                {
                    string fwcmdStr = GetFwCmd.GetDetSignalChannelCommands(kvp.Key);
                    SDNValue sdn = _detNoChromChannelConversionTable.GetSDNValue(kvp.Key);
                    // Each mapped detector's SDN is written back to the device through the same
                    // command string, narrowed to short.
                    _crcomm.Set(fwcmdStr, (short)sdn);
                }

                // Refreshes the cached parameters from the device connection after the writes
                // above, so later reads of _gcParam see the new SDN values.
                _gcParam.Update(_crcomm);
            }

            // Set - DataAcqSettings:
            _dataAcqSettings.AcquireCh1 = false;
            _dataAcqSettings.AcquireCh2 = false;
            _dataAcqSettings.AcquireCh3 = false;
            _dataAcqSettings.AcquireCh4 = false;

            // Unlike the SDN block, this loop also runs in demo mode, using the demo allocation of
            // the channel table.
            foreach (DetNo detno in listActiveDetNo)
            {
                if (detno == DetNo.None)
                {
                    continue;
                }

                bool isDetectorInstalled = false;
                if (_dictInstalledGCDetector.ContainsKey(detno) == true)
                {
                    GCDetector det = _dictInstalledGCDetector[detno];
                    isDetectorInstalled = (det == null) ? false : true;
                }

                // If two active detectors map to the same channel, the later one in the list
                // decides that channel's flag; a channel outside Ch1 to Ch4 changes no flag.
                EChromDataChannel ch = _detNoChromChannelConversionTable.GetChromDataChannel(detno);
                switch (ch)
                {
                    case EChromDataChannel.Ch1:
                        _dataAcqSettings.AcquireCh1 = isDetectorInstalled;
                        break;
                    case EChromDataChannel.Ch2:
                        _dataAcqSettings.AcquireCh2 = isDetectorInstalled;
                        break;
                    case EChromDataChannel.Ch3:
                        _dataAcqSettings.AcquireCh3 = isDetectorInstalled;
                        break;
                    case EChromDataChannel.Ch4:
                        _dataAcqSettings.AcquireCh4 = isDetectorInstalled;
                        break;
                    default:
                        break;
                }
            }

            // Set - StatudLogAcqSettings:
            {
                GCZGeneralConfig conf = null;
                // AcquireStatusLog follows EnableStatus from the general configuration, and
                // SamplePeriod from the same object later sets the status log base rate.
                _config.GetGCConfig(out conf);

                bool isLogDataRetrieve = false;
                if (_config != null)
                {
                    isLogDataRetrieve = conf.EnableStatus;
                }
                _dataAcqSettings.AcquireStatusLog = isLogDataRetrieve;

                // Call out - SetBaseRates.
                {
                    Dictionary<EChromDataChannel, int> dictDetBaseRate = new Dictionary<EChromDataChannel, int>();
                    Dictionary<EChromDataChannel, int> dictDetBunchingCount = new Dictionary<EChromDataChannel, int>();

                    {   // - DetBaseRates.
                        GCZDetectorConfig detConf = null;
                        {
                            // Walks every DetNo value except None, not just the active detectors,
                            // so every detector gets a base rate and a bunching entry.
                            Array arrDetNos = Enum.GetValues(typeof(DetNo));

                            foreach (DetNo det in arrDetNos)
                            {
                                if (det == DetNo.None)
                                {
                                    continue;
                                }

                                // Each detector's configuration supplies its base rate, which is
                                // cast to int before it is passed on.
                                _config.GetDetector(det, out detConf);

                                EChromDataChannel ch = DetNoToChromDataChannel(det);

                                int baseRate = (int)detConf.BaseRate;
                                // Dictionary.Add throws when a key already exists, so
                                // DetNoToChromDataChannel must give a different channel for every
                                // DetNo value.
                                dictDetBaseRate.Add(ch, baseRate);

                                // Bunching count.
                                int bunching = 1;
                                // The indexer throws when the key is missing, so every DetNo other
                                // than None must be a key in _dictInstalledGCDetector; a null
                                // value means not installed and keeps the bunching count at 1.
                                GCDetector gcDet = _dictInstalledGCDetector[det];
                                if (gcDet != null)
                                {
                                    bunching = gcDet.GetBunchingCount();
                                }

                                dictDetBunchingCount.Add(ch, bunching);
                            }
                        }

                        // The status log base rate comes from the general configuration's sample
                        // period, cast to int.
                        int statusLogBaseRate = (int)conf.SamplePeriod;
                        _gcAD.SetBaseRates(dictDetBaseRate, statusLogBaseRate);
                        _gcAD.SetBunchingRates(dictDetBunchingCount);
                    }

                    // - Chromatogram data aqusition time settings.
                    {
                        Dictionary<EChromDataChannel, MethodDataAcqSettings> dictDetMethodDataAcqSettings = null;
                        // The 10000 here is overwritten by the out parameter of the call below;
                        // the helper itself falls back to 10000 only when the configuration is
                        // missing.
                        float statusLogDataAcqTime = 10000F;

                        this.GetMethodDataAcqSettingsFromDetector(out dictDetMethodDataAcqSettings, out statusLogDataAcqTime);

                        foreach (KeyValuePair<EChromDataChannel, MethodDataAcqSettings> kvp in dictDetMethodDataAcqSettings)
                        {
                            // Only non-null settings are sent, so a channel without an entry keeps
                            // whatever settings the acquisition object already had.
                            if (kvp.Value != null)
                            {
                                _gcAD.SetMethodDataAcqSettings(kvp.Key, kvp.Value);
                            }
                        }

                        // The status log runs for the longest acquisition time among acquiring
                        // detectors, as computed by GetMethodDataAcqSettingsFromDetector.
                        _gcAD.SetStatusLogDataAcqTime(statusLogDataAcqTime);
                    }

                    // The exit log sits inside the nested blocks but is on the only path through
                    // the method, so it is reached whenever no exception is thrown.
                    NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
                }
            }
        }

        /// <summary>
        /// Returns acquisition settings for each installed detector on an existing line, keyed by
        /// chromatogram channel, plus the status log time. For example, detectors with times 30
        /// (acquiring) and 45 (not acquiring) give a status log time of 30, and if every detector
        /// found is not acquiring the result is 0, not 10000.
        /// </summary>
        private void GetMethodDataAcqSettingsFromDetector(out Dictionary<EChromDataChannel, MethodDataAcqSettings> dictDetMethodDataAcqSetting, out float statusLogAcqTime)
        {
            dictDetMethodDataAcqSetting = new Dictionary<EChromDataChannel, MethodDataAcqSettings>();
            statusLogAcqTime = 10000F;

            // Without configuration the caller gets an empty dictionary and the 10000 default.
            if (_config == null)
            {
                return;
            }

            bool isGetOneDetDataAcqTime = false;
            float maxDataAcqTime = 0F;
            GCZLineInfo lineInfo = null;
            _config.GetLineInfo(out lineInfo);

            Array arrLineNo = Enum.GetValues(typeof(LineNo));
            Array arrDetNos = Enum.GetValues(typeof(DetNo));

            // Every LineNo value is visited, and lines marked as not existing are skipped along
            // with all their detectors.
            foreach (LineNo iLine in arrLineNo)
            {
                GCZLineItem line = lineInfo.GetLineItem(iLine);
                if (line.LineExist == false)
                {
                    continue;
                }

                foreach (DetNo detNo in arrDetNos)
                {
                    if (detNo == DetNo.None)
                    {
                        continue;
                    }
                    // A detector must belong to at most one existing line, since a second visit
                    // would call Add again with the same channel, and Dictionary.Add throws on a
                    // duplicate key.
                    if (line.ExistDet(detNo) == false)
                    {
                        continue;
                    }

                    // The indexer requires the detector key to exist; a null value means the
                    // detector is not installed and it gets no settings entry.
                    GCDetector detector = _dictInstalledGCDetector[detNo];
                    if (detector != null)
                    {
                        EChromDataChannel ch = DetNoToChromDataChannel(detNo);
                        bool isRetrieveData = detector.IsDataAcquire();
                        float dataAcqTime = detector.GetDataAcqTime();

                        MethodDataAcqSettings setting = new MethodDataAcqSettings(detector.IsDataAcquire(),
                                                                                  dataAcqTime,
                                                                                  detector.GetDelayTime());
                        dictDetMethodDataAcqSetting.Add(ch, setting);

                        // Set for any installed detector, even one that is not acquiring, which is
                        // why a layout of only non-acquiring detectors yields a status log time of
                        // 0.
                        isGetOneDetDataAcqTime = true;
                        // Only acquiring detectors compete for the maximum, so a long time on a
                        // disabled detector does not stretch the status log.
                        if (isRetrieveData)
                        {
                            if (maxDataAcqTime < dataAcqTime)
                            {
                                maxDataAcqTime = dataAcqTime;
                            }
                        }
                    }
                }
            }

            if (isGetOneDetDataAcqTime == true)
            {
                statusLogAcqTime = maxDataAcqTime;
            }
        }

        /// <summary>
        /// Event when GC AD has reported a data acquisition error.
        /// </summary>
        private void GCAD_DataAcqErrorOccurred(object sender, EventArgs e)
        {
            // Acquisition errors go through the same handler as communication errors.
            CommErrorProc();
        }

        /// <summary>
        /// Event when GC AD has ended in-analysis.
        /// </summary>
        private void GCAD_FinishedInAnalysis(object sender, EventArgs e)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            // Holds the state from the last in-analysis event, and is set true again by
            // GCAD_StartedInAnalysis; the status manager is optional and skipped when null.
            _gcADInAnalysisEventValue = false;
            if (_gcStatusManager != null)
            {
                _gcStatusManager.SetInAnalysisDataFinished();
            }

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Event when GC AD has started in-analysis.
        /// </summary>
        private void GCAD_StartedInAnalysis(object sender, EventArgs e)
        {
            NCBMLogger.Logger.LogFunctionEnter(ELogLevel.Info);

            _gcADInAnalysisEventValue = true;
            if (_gcStatusManager != null)
            {
                _gcStatusManager.SetInAnalysisDataAcquired();
            }

            NCBMLogger.Logger.LogFunctionExit(ELogLevel.Info);
        }

        /// <summary>
        /// Event when demo-data acquisition is finished.
        /// </summary>
        private void GCAD_DemoDataAcquireFinished(object sender, EventArgs e)
        {
            // When demo playback ends, the monitored status value STTS is overwritten with Ready.
            _gcMonit.OverwriteValue("STTS", Stts.Ready);
        }

        /// <summary>
        /// Event when GCAD has acquired from GC device.
        /// </summary>
        private void GCAD_DataAcquired(object sender, DataAcquiredEventArg e)
        {
            // When the event carries no data, subscribers are not notified at all.
            if (e.HasData() == false)
            {
                return;
            }

            GCAcquiredData acqData = new GCAcquiredData();

            // Every detector key is visited, including ones stored with a null detector, and each
            // is included only if its channel carries chromatogram data in this event.
            foreach (KeyValuePair<DetNo, GCDetector> kvpDetNoDetector in _dictInstalledGCDetector)
            {
                DetNo detNo = kvpDetNoDetector.Key;

                EChromDataChannel ch = DetNoToChromDataChannel(detNo);

                if (e.HasChromData(ch))
                {
                    ChromDataHolder chromData = null;
                    e.GetChromData(ch, out chromData);
                    acqData.RegisterChromData(detNo, chromData.Retrieve());
                }
            }

            {   // Register Status-Data.
                if (e.HasStatusLogData())
                {
                    List<PlotData> listStatusPlotData = null;

                    StatusLogDataHolder statusLogDataHolder = null;
                    e.GetStatusLogData(out statusLogDataHolder);
                    // Collects the status-log IDs whose series are handed to acqData in this pass;
                    // the cleanup loop at the end empties the series of every ID not in this list.
                    List<EStatusLogID> listUsingStatusLogID = new List<EStatusLogID>();

                    // *** Set Oven-Temp(AUX1) Data.
                    listStatusPlotData = statusLogDataHolder.Retrieve(EStatusLogID.OvenTemp);
                    acqData.RegistgerOvenTempData(listStatusPlotData);
                    listUsingStatusLogID.Add(EStatusLogID.OvenTemp);

                    // *** Create HeaterPort and StatusLogID table.
                    Dictionary<HeaterPort, EStatusLogID> dictHeaterPort_StatusLogID = new Dictionary<HeaterPort, EStatusLogID>();
                    dictHeaterPort_StatusLogID.Add(HeaterPort.Oven, EStatusLogID.OvenTemp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.INJ1, EStatusLogID.INJ1Temp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.DET1, EStatusLogID.DET1Temp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.INJ2, EStatusLogID.INJ2Temp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.DET2, EStatusLogID.DET2Temp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.AUX3, EStatusLogID.AUX3Temp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.AUX4, EStatusLogID.AUX4Temp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.AUX5, EStatusLogID.AUX5Temp);
                    dictHeaterPort_StatusLogID.Add(HeaterPort.SatelliteOven, EStatusLogID.AUX6Temp);

                    // *** Set injection ports.
                    foreach (KeyValuePair<InjNo, GCInjectionPort> kvpInjNo_Port in _dictInstalledGCInjectionPort)
                    {
                        // Injection ports stored with a null value are skipped, so they get no
                        // status data.
                        if (kvpInjNo_Port.Value == null)
                        {
                            continue;
                        }

                        InjNo injNo = kvpInjNo_Port.Key;

                        GCZInjectionPortConfig injConf = null;
                        _config.GetInjectionPort(kvpInjNo_Port.Key, out injConf);

                        if (injConf.HeaterPort != HeaterPort.None)
                        {
                            // For example, an injection port whose HeaterPort is INJ1 receives the
                            // INJ1Temp series as its InjTemperature data; HeaterPortPre does the
                            // same for InjTempereture2.
                            EStatusLogID injHeaterlogID = dictHeaterPort_StatusLogID[injConf.HeaterPort];
                            listStatusPlotData = statusLogDataHolder.Retrieve(injHeaterlogID);
                            acqData.RegisterInjectionPortData(injNo, GCAcquiredData.StatusDataID.InjTemperature, listStatusPlotData);
                        }

                        if (injConf.HeaterPortPre != HeaterPort.None)
                        {
                            EStatusLogID injHeaterlogIDPre = dictHeaterPort_StatusLogID[injConf.HeaterPortPre];
                            listStatusPlotData = statusLogDataHolder.Retrieve(injHeaterlogIDPre);
                            acqData.RegisterInjectionPortData(injNo, GCAcquiredData.StatusDataID.InjTempereture2, listStatusPlotData);
                        }
                        // The carrier port chooses which of the four flow, pressure, column flow
                        // and linear velocity series belong to this injection port; a port outside
                        // Car1 to Car4 leaves all four null and registers nothing.
                        CARPort carp = injConf.FlowPort;
                        if (carp != CARPort.None)
                        {
                            // Re-Get ::
                            {
                                List<PlotData> listCar_Flow = null;
                                List<PlotData> listCar_Press = null;
                                List<PlotData> listCar_ColFlow = null;
                                List<PlotData> listCar_LinearVelocity = null;
                                switch (carp)
                                {
                                    case CARPort.Car1:
                                        listCar_Flow = statusLogDataHolder.Retrieve(EStatusLogID.CAR1Flow);
                                        listCar_Press = statusLogDataHolder.Retrieve(EStatusLogID.CAR1Press);
                                        listCar_ColFlow = statusLogDataHolder.Retrieve(EStatusLogID.CAR1ColumnFlow);
                                        listCar_LinearVelocity = statusLogDataHolder.Retrieve(EStatusLogID.CAR1LinearVelocity);
                                        listUsingStatusLogID.AddRange(new EStatusLogID[] { EStatusLogID.CAR1Flow,
                                                                                           EStatusLogID.CAR1Press,
                                                                                           EStatusLogID.CAR1ColumnFlow,
                                                                                           EStatusLogID.CAR1LinearVelocity});
                                        break;
                                    case CARPort.Car2:
                                        listCar_Flow = statusLogDataHolder.Retrieve(EStatusLogID.CAR2Flow);
                                        listCar_Press = statusLogDataHolder.Retrieve(EStatusLogID.CAR2Press);
                                        listCar_ColFlow = statusLogDataHolder.Retrieve(EStatusLogID.CAR2ColumnFlow);
                                        listCar_LinearVelocity = statusLogDataHolder.Retrieve(EStatusLogID.CAR2LinearVelocity);
                                        listUsingStatusLogID.AddRange(new EStatusLogID[] { EStatusLogID.CAR2Flow,
                                                                                           EStatusLogID.CAR2Press,
                                                                                           EStatusLogID.CAR2ColumnFlow,
                                                                                           EStatusLogID.CAR2LinearVelocity  });
                                        break;
                                    case CARPort.Car3:
                                        listCar_Flow = statusLogDataHolder.Retrieve(EStatusLogID.CAR3Flow);
                                        listCar_Press = statusLogDataHolder.Retrieve(EStatusLogID.CAR3Press);
                                        listCar_ColFlow = statusLogDataHolder.Retrieve(EStatusLogID.CAR3ColumnFlow);
                                        listCar_LinearVelocity = statusLogDataHolder.Retrieve(EStatusLogID.CAR3LinearVelocity);
                                        listUsingStatusLogID.AddRange(new EStatusLogID[] { EStatusLogID.CAR3Flow,
                                                                                           EStatusLogID.CAR3Press,
                                                                                           EStatusLogID.CAR3ColumnFlow,
                                                                                           EStatusLogID.CAR3LinearVelocity  });
                                        break;
                                    case CARPort.Car4:
                                        listCar_Flow = statusLogDataHolder.Retrieve(EStatusLogID.CAR4Flow);
                                        listCar_Press = statusLogDataHolder.Retrieve(EStatusLogID.CAR4Press);
                                        listCar_ColFlow = statusLogDataHolder.Retrieve(EStatusLogID.CAR4ColumnFlow);
                                        listCar_LinearVelocity = statusLogDataHolder.Retrieve(EStatusLogID.CAR4LinearVelocity);
                                        listUsingStatusLogID.AddRange(new EStatusLogID[] { EStatusLogID.CAR4Flow,
                                                                                           EStatusLogID.CAR4Press,
                                                                                           EStatusLogID.CAR4ColumnFlow,
                                                                                           EStatusLogID.CAR4LinearVelocity  });
                                        break;
                                    default:
                                        break;
                                }
                                if (listCar_Flow != null)
                                {
                                    acqData.RegisterInjectionPortData(injNo, GCAcquiredData.StatusDataID.InjFlow, listCar_Flow);
                                }
                                if (listCar_Press != null)
                                {
                                    acqData.RegisterInjectionPortData(injNo, GCAcquiredData.StatusDataID.InjPressure, listCar_Press);
                                }
                                if (listCar_ColFlow != null)
                                {
                                    acqData.RegisterInjectionPortData(injNo, GCAcquiredData.StatusDataID.InjColumnFlow, listCar_ColFlow);
                                }
                                if (listCar_LinearVelocity != null)
                                {
                                    acqData.RegisterInjectionPortData(injNo, GCAcquiredData.StatusDataID.InjLinearVelocity, listCar_LinearVelocity);
                                }
                            }
                        }

                        // The right-side or reference gas carrier port contributes only its flow
                        // series, stored as InjFlow2; for example Car2 supplies CAR2Flow.
                        if (injConf.GetRightOrRefGasCarPort() != CARPort.None)
                        {
                            CARPort rightcarp = injConf.GetRightOrRefGasCarPort();
                            {
                                List<PlotData> listCar_Flow2 = null;
                                switch (rightcarp)
                                {
                                    case CARPort.Car1:
                                        listCar_Flow2 = statusLogDataHolder.Retrieve(EStatusLogID.CAR1Flow);
                                        listUsingStatusLogID.Add(EStatusLogID.CAR1Flow);
                                        break;
                                    case CARPort.Car2:
                                        listCar_Flow2 = statusLogDataHolder.Retrieve(EStatusLogID.CAR2Flow);
                                        listUsingStatusLogID.Add(EStatusLogID.CAR2Flow);
                                        break;
                                    case CARPort.Car3:
                                        listCar_Flow2 = statusLogDataHolder.Retrieve(EStatusLogID.CAR3Flow);
                                        listUsingStatusLogID.Add(EStatusLogID.CAR3Flow);
                                        break;
                                    case CARPort.Car4:
                                        listCar_Flow2 = statusLogDataHolder.Retrieve(EStatusLogID.CAR4Flow);
                                        listUsingStatusLogID.Add(EStatusLogID.CAR4Flow);
                                        break;
                                    default:
                                        break;
                                }
                                if (listCar_Flow2 != null)
                                {
                                    acqData.RegisterInjectionPortData(injNo, GCAcquiredData.StatusDataID.InjFlow2, listCar_Flow2);
                                }
                            }
                        }
                    }

                    // Whether satellite oven temperature is kept depends on the
                    // instrument-specific processing chosen by the configured unit ID.
                    IInstrumentDependentProc instDepProc = InstrumentDependentProcFactory.Create(_config.GetGCUnitID());
                    if (instDepProc.SaveOrNotSatelliteOvenTempData(_config) == true)
                    {
                        // Heaterport AUX9 is registered as possible satellite oven temperature.
                        if (_dictInstalledGCHeater.ContainsKey(HeaterPort.SatelliteOven) == true)
                        {
                            GCZHeaterConfig heaterconf = null;
                            _config.GetHeater(HeaterPort.SatelliteOven, out heaterconf);
                            if (heaterconf != null)
                            {
                                if (heaterconf.UnitType != HeaterType.None)
                                {
                                    // AUX6Temp is the same log ID the heater table above maps to
                                    // SatelliteOven.
                                    EStatusLogID statusLogID = EStatusLogID.AUX6Temp;
                                    listStatusPlotData = statusLogDataHolder.Retrieve(statusLogID);
                                    acqData.RegistgerSatelliteOvenTempData(listStatusPlotData);
                                    listUsingStatusLogID.Add(statusLogID);
                                }
                            }
                        }
                    }

                    // Status-Data garbage cleanup:
                    Array possibleStatusIDs = Enum.GetValues(typeof(EStatusLogID));
                    // Each status-log ID not collected in this pass has its series list emptied.
                    // For example, when only Car1 is in use, CAR2Flow through CAR4LinearVelocity
                    // are cleared, and a linear search means duplicates in the list do no harm.
                    foreach (EStatusLogID statusID in possibleStatusIDs)
                    {
                        bool isFind = false;
                        foreach (EStatusLogID usedstatusID in listUsingStatusLogID)
                        {
                            if (usedstatusID == statusID)
                            {
                                isFind = true;
                                break;
                            }
                        }
                        if (!isFind)
                        {
                            listStatusPlotData = statusLogDataHolder.Retrieve(statusID);
                            listStatusPlotData.Clear();
                        }
                    }
                }
            }

            // Call out user registered eventhandler method.
            if (DataAcquired != null)
            {
                // Subscribers get acqData even when this event carried no status-log data, in
                // which case it holds only chromatogram data.
                DataAcquired(acqData);
            }
        }

        /// <summary>
        /// Release GCAD object.
        /// </summary>
        private void ReleaseGCAD()
        {
            // With no acquisition object there is nothing to detach, so a second call after a
            // release does nothing.
            if (_gcAD == null)
            {
                return;
            }

            _gcAD.StartedInAnalysis -= GCAD_StartedInAnalysis;
            _gcAD.FinishedInAnalysis -= GCAD_FinishedInAnalysis;
            _gcAD.DemoDataAcquireFinished -= GCAD_DemoDataAcquireFinished;
            _gcAD.DataAcquired -= GCAD_DataAcquired;
            _gcAD.DataAcqErrorOccurred -= GCAD_DataAcqErrorOccurred;

            // After release _gcAD is null until CreateGCAD builds a new object.
            _gcAD = null;
        }
    }
}
