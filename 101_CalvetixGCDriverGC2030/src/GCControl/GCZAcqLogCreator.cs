/*
 * Turns acquired chromatogram data into a queue of acquisition-started and acquisition-ended log
 * events for the detectors in use. The constructor creates a run flag and an end flag for each
 * used detector, keyed by port. UpdateStates receives each batch of data and feeds every point to
 * its detector's GCZSignalDataQueueRunFlag. It queues Started once per run, and queues Ended once
 * every detector has reached end of data and the caller marks the trace ended; it then resets for
 * the next run. Output writes the queued events in order and empties the queue.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCUCDriverDomain;
using System.Collections.Generic;
using System.Linq;
using System.Resources;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    internal class GCZAcqLogCreator
    {
        enum EAcqLogState
        {
            Started,
            Ended
        }

        List<EAcqLogState> _status = new List<EAcqLogState>();
        Dictionary<TalleDex.GC2Def.DetNo, GCZSignalDataQueueRunFlag> _flags = new Dictionary<TalleDex.GC2Def.DetNo, GCZSignalDataQueueRunFlag>();
        Dictionary<TalleDex.GC2Def.DetNo, bool> _endflags = new Dictionary<TalleDex.GC2Def.DetNo, bool>();

        bool _hasStarted;

        public GCZAcqLogCreator(GCZConfigData config)
        {
            var acqDets = config.Modules.GCDets.OfType<DetModuleConfig>()
                .Where(one => one.IsUsing());
            foreach(var oneDet in acqDets)
            {
                // Dictionary.Add throws if two used detectors share a port. Detectors not in use
                // get no flags, so their data is ignored later.
                _flags.Add(oneDet.Port.GetEnumValue(), new GCZSignalDataQueueRunFlag());
                _endflags.Add(oneDet.Port.GetEnumValue(), false);
            }
        }

        void ResetFlags()
        {
            foreach(TalleDex.GC2Def.DetNo one in _flags.Keys.ToList())
            {
                // Fresh run flags, cleared end flags and a cleared _hasStarted let the next run
                // log Started again.
                _flags[one] = new GCZSignalDataQueueRunFlag();
            }
            foreach(var one in _endflags.Keys.ToList())
            {
                _endflags[one] = false;
            }
            _hasStarted = false;
        }

        public void UpdateStates(TalleDex.DALTENIX.GCDevice.Z.GCAcquiredData acqData, bool totalTraceEnd)
        {
            var plotData = new Dictionary<TalleDex.GC2Def.DetNo, List<TalleDex.DALTENIX.PlotData>>();
            int maxLength = 0;
            foreach(var one in _flags.Keys)
            {
                // Only tracked detectors that have data in this batch take part.
                if(acqData.HasChromData(one))
                {
                    var dets = acqData.GetChromData(one);
                    plotData.Add(one, dets);
                    // maxLength is the length of the longest list, so the loop below visits
                    // every point of each detector.
                    maxLength = maxLength <= dets.Count() ? dets.Count() : maxLength; //MaxLengthが検出器の波形数によって変化しないように代入
                }
            }

            for (int i=0; i<maxLength; i++)
            {
                // Points are visited index by index across detectors, so the detectors are
                // interleaved instead of one being finished first.
                foreach (var one in plotData)
                {
                    if(one.Value.Count() > i && _flags.ContainsKey(one.Key))
                    {
                        _flags[one.Key].UpdateFlag(one.Value[i]);
                        var element = _flags[one.Key].CreateElement(one.Value[i], false);
                        if(element != null)
                        {
                            // Started is queued only for the first starting element of a run, and
                            // only when that point is marked InAnalysis.
                            if(element.IsStartOfData() && !_hasStarted && one.Value[i].InAnalysis)
                            {
                                _status.Add(EAcqLogState.Started);
                                _hasStarted = true;
                            }
                            if(element.IsEndOfData() && _endflags.ContainsKey(one.Key))
                            {
                                _endflags[one.Key] = true; //各検出器毎に終了したかどうかのbool値を生成
                            }
                        }
                    }
                }
                // This is checked after each index. All is true for an empty set, but with no
                // detectors _hasStarted never becomes true, so nothing is queued. Because the
                // reset happens inside the loop, later points of the same batch run on fresh flags
                // and can queue a new Started.
                if(_endflags.Values.All(one => one))
                {
                    if(totalTraceEnd && _hasStarted)
                    {
                        ResetFlags();
                        _status.Add(EAcqLogState.Ended); //終了検出器すべてのbool値がtrueになり、かつ、totalTraceEndがtrueであれば記録。
                    }
                }
            }
        }
        
        public void Output(IControlIFLogMessage destination)
        {
            foreach(var one in _status)
            {
                switch (one)
                {
                    case EAcqLogState.Started:
                        destination.LogMessage(UniversalControl.Types.ELogErrorCodes.eLogInformationMessage, ControlError.AcqStarted, ControlError.ResourceManager.GetString("AcqStarted"));
                        break;
                    case EAcqLogState.Ended:
                        destination.LogMessage(UniversalControl.Types.ELogErrorCodes.eLogInformationMessage, ControlError.AcqEnded, ControlError.ResourceManager.GetString("AcqEnded"));
                        break;
                }
            }
            // The queue is cleared after writing, so each event is written once.
            _status.Clear();
        }
    }
}
