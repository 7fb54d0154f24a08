/*
 * Buffers acquired GC signal data per trace in three keyed sets of GCZSignalDataQueue:
 * chromatogram traces, status traces, and monitor traces. Every chromatogram trace and every
 * status trace also gets its own monitor queue. The constructor builds all queues from the
 * configuration. Enqueue pushes each acquired sample into the queues, and the Dequeue methods pull
 * from one queue by its 1-based trace number. Per-trace time offsets for the chromatogram queues
 * are set from method data by SetMethodChromOffset and read back by GetChromeOffsetSec.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.TalleDex.GC2Def;
using Calvetix.GCDriver.GC2030Definitions;


namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZSignalDataQueueList
    {
        /// <summary>
        /// Chromatogram queues, keyed 1..N in the order of the configured chromatogram traces.
        /// </summary>
        private Dictionary<int, GCZSignalDataQueue> _detQueueList = new Dictionary<int, GCZSignalDataQueue>();
        private Dictionary<int, GCZSignalDataQueue> _statusQueueList = new Dictionary<int, GCZSignalDataQueue>();
        /// <summary>
        /// Monitor queues share one number range, with chromatogram traces first and status traces
        /// after them. With 2 chromatogram and 3 status traces, keys 1-2 are chromatogram monitors
        /// and keys 3-5 are status monitors.
        /// </summary>
        private Dictionary<int, GCZSignalDataQueue> _monitorQueuelist = new Dictionary<int, GCZSignalDataQueue>();

        /// <summary>
        /// Read by Enqueue to decide whether the monitor queues are filled at all.
        /// </summary>
        private GC2030OptionalSettings settings = new GC2030OptionalSettings();

        public GCZSignalDataQueueList(GCZConfigData configData)
        {
            // Read once here and passed only to the queues of injection-pressure status traces.
            EPressureUnit pressureUnit = configData.GCGeneral.PressUnitMax.PressUnit.GetEnumValue();

            int monitorTraceNo = 1;
            List<GCZChromTraceInfo> chromTraces = configData.GetChromTraceInfoList();
            int chromTraceNo = 1;
            foreach (GCZChromTraceInfo chomTraceListIndex in chromTraces)
            {
                // Each chromatogram trace gets two queues built from the same trace info: one
                // flagged true for the detector set and one flagged false for the monitor set.
                this._detQueueList.Add(chromTraceNo, new GCZSignalDataQueue(chomTraceListIndex, true));
                chromTraceNo++;
                this._monitorQueuelist.Add(monitorTraceNo, new GCZSignalDataQueue(chomTraceListIndex, false));
                monitorTraceNo++;
            }

            {// スコープ定義
                List<GCZStatusTraceInfo> statusTraces = configData.GetStatusTraceInfoList(1);
                {// スコープ定義
                    int statusTraceNo = 1;
                    foreach (GCZStatusTraceInfo statusTraceListIndex in statusTraces)
                    {
                        GCZSignalDataQueue statusQueue;
                        GCZSignalDataQueue monitorQueue;
                        // Injection-pressure traces are the only status traces built with the
                        // pressure unit; the true/false split between status and monitor queues is
                        // the same in both branches.
                        if (statusTraceListIndex.GetTraceID().IsInjPressure())
                        {
                            statusQueue = new GCZSignalDataQueue(statusTraceListIndex, true, pressureUnit);
                            monitorQueue = new GCZSignalDataQueue(statusTraceListIndex, false, pressureUnit);
                        }
                        else
                        {
                            statusQueue = new GCZSignalDataQueue(statusTraceListIndex, true);
                            monitorQueue = new GCZSignalDataQueue(statusTraceListIndex, false);
                        }
                        // Status keys restart at 1, while monitorTraceNo carries on after the last
                        // chromatogram key.
                        this._statusQueueList.Add(statusTraceNo, statusQueue);
                        statusTraceNo++;
                        this._monitorQueuelist.Add(monitorTraceNo, monitorQueue);
                        monitorTraceNo++;
                    }
                }
            } // スコープ定義
        }

        public void Enqueue(GCAcquiredData acqData)
        {
            // The same acquired data object is handed to every chromatogram queue and every status
            // queue.
            foreach (KeyValuePair<int, GCZSignalDataQueue> detQueueListIndex in this._detQueueList)
            {
                detQueueListIndex.Value.Enqueue(acqData);
            }

            foreach (KeyValuePair<int, GCZSignalDataQueue> statusQueueListIndex in this._statusQueueList)
            {
                statusQueueListIndex.Value.Enqueue(acqData);
            }

            // When the setting is on, the monitor queues are skipped entirely, but the
            // chromatogram and status queues above have already been filled.
            if (settings.NotStoreMonitorTraceData)
            {// モニタトレースデータを保存しない。
                return;
            }
            foreach (KeyValuePair<int, GCZSignalDataQueue> monitorQueueListIndex in this._monitorQueuelist)
            {
                monitorQueueListIndex.Value.Enqueue(acqData);
            }
        }

        public GCZSignalData DequeueChromTrace(int signalID)
        {
            // An unknown trace number gives null instead of a KeyNotFoundException; the other two
            // Dequeue methods follow the same rule.
            if (!this._detQueueList.ContainsKey(signalID))
            {
                return null;
            }
            return this._detQueueList[signalID].Dequeue();
        }

        public GCZSignalData DequeueAUXTrace(int signalID)
        {
            if (!this._statusQueueList.ContainsKey(signalID))
            {
                return null;
            }
            return this._statusQueueList[signalID].Dequeue();
        }

        public GCZSignalData DequeueMonitorTrace(int signalID)
        {
            if (!this._monitorQueuelist.ContainsKey(signalID))
            {
                return null;
            }
            return this._monitorQueuelist[signalID].Dequeue();
        }

        /// <summary>
        /// Only the chromatogram and status queues are cleared; the monitor queues keep their data.
        /// </summary>
        public void ClearChromAUXTraces()
        {
            foreach (KeyValuePair<int, GCZSignalDataQueue> detQueueListIndex in this._detQueueList)
            {
                detQueueListIndex.Value.Clear();
            }

            foreach (KeyValuePair<int, GCZSignalDataQueue> statusQueueListIndex in this._statusQueueList)
            {
                statusQueueListIndex.Value.Clear();
            }
        }

        public double GetChromeOffsetSec(int traceNumber)
        {
            // An unknown trace number yields an offset of 0 seconds.
            if (!this._detQueueList.ContainsKey(traceNumber))
            {
                return 0;
            }
            return this._detQueueList[traceNumber].GetOffsetTimeSec();
        }

        public void SetMethodChromOffset(GCZMethodData methodData)
        {
            DetNo detNo;
            DetMethod detMethod;
            foreach (KeyValuePair<int, GCZSignalDataQueue> instance in _detQueueList)
            {
                // The dictionary key is the trace number, and the configuration maps it to a
                // detector port. Traces with no port or no detector method keep whatever offset
                // they already had.
                detNo = methodData.ConfigData.GetDetPortNo(instance.Key);
                if (detNo != DetNo.None)
                {
                    detMethod = methodData.GetDetMethod(detNo);
                    if (detMethod != null)
                    {
                        // The delay time is multiplied by 60 to give seconds, so a delay of 0.5
                        // becomes an offset of 30 s.
                        double second = detMethod.AcqInfo.DelayTime.GetDoubleValue() * 60;
                        instance.Value.SetOffsetTimeSec(second);
                    }
                }
            }
        }
    }
}
