/*
 * Buffers plot points for one trace, either a detector chromatogram or a status trace such as oven
 * temperature or an injection-port value, between acquisition and a consumer. Enqueue takes that
 * trace's points from a GCAcquiredData, converts injection pressure when a unit is set, records
 * the first-data time as an offset, and passes each point through a shared run flag that decides
 * what gets queued. Dequeue drains the queue under the same lock and reports the flag's running
 * state.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.Unit;
using Calvetix.TalleDex.DALTENIX;
using Calvetix.TalleDex.DALTENIX.GCDevice.Z;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    public class GCZSignalDataQueue
    {
        /// <summary>
        /// Each constructor sets only one of these two, and GetPlotDataChunk and Dequeue branch on
        /// which one is non-null.
        /// </summary>
        private readonly GCZChromTraceInfo _chromTraceInfo;
        private readonly GCZStatusTraceInfo _statusTraceInfo;

        /// <summary>
        /// Also the lock object shared by Enqueue and Dequeue.
        /// </summary>
        private readonly Queue<TraceElement> _tracedata = new Queue<TraceElement>();

        /// <summary>
        /// Sees every point in arrival order through UpdateFlag; Dequeue reads IsRunning from it.
        /// </summary>
        private GCZSignalDataQueueRunFlag _runFlag = new GCZSignalDataQueueRunFlag();

        private double _startTimeSec = 0.0;
        
        private bool _queueOnlyAnalysisData;

        public GCZSignalDataQueue(GCZChromTraceInfo chromTraceInfo, bool queueOnlyAnalysisData)
        {
            this._chromTraceInfo = chromTraceInfo;
            this._queueOnlyAnalysisData = queueOnlyAnalysisData;
            // A null unit means injection-port values pass through unconverted.
            this._pressureUnit = null;
        }

        private readonly EPressureUnit? _pressureUnit;
        public GCZSignalDataQueue(GCZStatusTraceInfo statusTraceInfo, bool queueOnlyAnalysisData, EPressureUnit unit)
        {
            this._statusTraceInfo = statusTraceInfo;
            this._queueOnlyAnalysisData = queueOnlyAnalysisData;
            this._pressureUnit = unit;
        }
        public GCZSignalDataQueue(GCZStatusTraceInfo statusTraceInfo, bool queueOnlyAnalysisData)
        {
            this._statusTraceInfo = statusTraceInfo;
            this._queueOnlyAnalysisData = queueOnlyAnalysisData;
            this._pressureUnit = null;
        }

        /// <summary>
        /// The flag is updated before it creates the element, so the element reflects state that
        /// includes this point. A null element means the point is dropped. Passing false asks for
        /// analysis data only.
        /// </summary>
        private void EnqueuePlotData(PlotData plotData)
        {
            this._runFlag.UpdateFlag(plotData);
            TraceElement e = this._runFlag.CreateElement(plotData, !this._queueOnlyAnalysisData);
            if (e != null)
            {
                this._tracedata.Enqueue(e);
            }
        }

        private void UpdateStartTimeIfNeed(List<PlotData> traceChunk)
        {
            // Only the first point flagged Is1stData counts, and a chunk without one leaves the
            // offset unchanged.
            PlotData first1stData = traceChunk.FirstOrDefault(one => one.Is1stData);
            if( first1stData != null )
            {
                // RT divided by 1000 gives seconds; for example, an RT of 3000 becomes 3.0.
                _startTimeSec = first1stData.RT / 1000;
            }
        }

        /// <summary>
        /// Returns an empty list instead of null when the source has no data.
        /// </summary>
        private List<PlotData> GetPlotDataChunk(GCAcquiredData acqData)
        {
            if (_chromTraceInfo != null)
            {
                var plotdatat = acqData.GetChromData(this._chromTraceInfo.GetTraceID().GetDetID());
                return plotdatat == null ? new List<PlotData>() : plotdatat;
            }
            if (_statusTraceInfo != null)
            {
                // Oven traces are checked first. Any other status trace is read as an
                // injection-port value by injector and status ID.
                if (_statusTraceInfo.GetTraceID().IsOven())
                {
                    var plotdatat = acqData.GetOvenTempData();
                    return plotdatat == null ? new List<PlotData>() : plotdatat;
                }

                var injdata = acqData.GetInjectionPortData(this._statusTraceInfo.GetTraceID().GetInjID(),this._statusTraceInfo.GetTraceID().GetStatusID());
                if (injdata == null)
                {
                    return new List<PlotData>();
                }

                // Conversion runs only for injection pressure whose unit is set and differs from
                // the enum default. Otherwise the list is returned as is.
                if (_statusTraceInfo.GetTraceID().IsInjPressure() && _pressureUnit != null && _pressureUnit != default(EPressureUnit))
                {
                    var convertedValueList = new List<PlotData>();
                    var converter = new PressureUnitConverter(_pressureUnit.Value);
                    foreach (var one in injdata)
                    {
                        var convertedValue = converter.Convert(one.Intensity);
                        // Each point is copied with only Intensity converted.
                        convertedValueList.Add(new PlotData(one.RT, convertedValue, one.Is1stData, one.InAnalysis, one.Interval));
                    }
                    return convertedValueList;
                }
                else
                {
                    return injdata;
                }
            }
            
            return new List<PlotData>();
        }

        public void Enqueue(GCAcquiredData acqData)
        {
            var traceChunk = this.GetPlotDataChunk(acqData);
            if (traceChunk == null)
            {
                return;
            }

            this.UpdateStartTimeIfNeed(traceChunk);

            // Holding the lock over the whole chunk keeps Dequeue from seeing half of it.
            lock (this._tracedata)
            {
                traceChunk.ForEach(one => this.EnqueuePlotData(one));
            }
        }

        public GCZSignalData Dequeue()
        {
            // lock をかける前の値コピーを取る
            // _tracedataを処理して0にする
            List<TraceElement> list = new List<TraceElement>();
            // Moves every currently queued element into the local list and leaves the queue empty.
            lock (this._tracedata)
            {
                while (this._tracedata.Count > 0)
                    list.Add(this._tracedata.Dequeue());
            }

            // 収集中かを判断
            bool isrunning = this._runFlag.IsRunning();

            // 戻り値に入れて返す
            if (this._chromTraceInfo == null)
                return new GCZSignalData(this._statusTraceInfo, list, isrunning);
            else
                return new GCZSignalData(this._chromTraceInfo, list, isrunning);
        }

        /// <summary>
        /// Drops pending elements and resets the run flag, so later points start from a fresh
        /// state.
        /// </summary>
        public void Clear()
        {
            this._tracedata.Clear();
            this._runFlag.Reset();
        }

        public double GetOffsetTimeSec()
        {
            return this._startTimeSec;
        }

        public void SetOffsetTimeSec(double offsetTimeSec)
        {
            this._startTimeSec = offsetTimeSec;
        }

    }
}
