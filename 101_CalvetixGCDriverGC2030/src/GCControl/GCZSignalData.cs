/*
 * Holds one batch of trace points, from either a chromatogram or a status trace, and turns it into
 * time and intensity arrays for acquisition or for monitoring. Which format info is set depends on
 * the constructor used, and GetAsMonitor uses it to build the monitor info. The caller's list is
 * copied into a private list, so later changes to that list have no effect here. GetAsAcq keeps
 * only points marked as in analysis, while GetAsMonitor keeps every point.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.TalleDex.DALTENIX;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.UniversalControl.DataInterfaces;

namespace Calvetix.GCDriver.GC2030.GCControl
{
    ///<summary>
    /// 波形 データ取得用
    ///</summary>
    /// <remarks></remarks>
    public class GCZSignalData
    {
        /// <summary> TRCのformat情報 </summary>
        private readonly GCZChromTraceInfo _chromTraceInfo;

        /// <summary> status trcのformat情報 </summary>
        private readonly GCZStatusTraceInfo _statusTraceInfo;

        /// <summary> 波形 </summary>
        private readonly List<TraceElement> _plotDataList = new List<TraceElement>();

        /// <summary> 
        ///  実行中のデータかどうか
        /// </summary>
        private readonly bool _isRunning;

        ///<summary>コンストラクタ</summary>
        /// <param name="chromTraceInfo">TRCのformat情報</param>
        /// <param name="plotDataList">波形</param>
        /// <param name="isRunning">実行中かどうか</param>
        public GCZSignalData(GCZChromTraceInfo chromTraceInfo, List<TraceElement> plotDataList, bool isRunning)
        {
            this._isRunning = isRunning;
            // AddRange throws ArgumentNullException when plotDataList is null.
            this._plotDataList.AddRange(plotDataList);
            this._chromTraceInfo = chromTraceInfo;
        }

        ///<summary>コンストラクタ</summary>
        /// <param name="statusTraceInfo">status trcのformat情報</param>
        /// <param name="plotDataList">波形</param>
        /// <param name="isRunning">実行中かどうか</param>
        public GCZSignalData(GCZStatusTraceInfo statusTraceInfo, List<TraceElement> plotDataList, bool isRunning)
        {
            this._isRunning = isRunning;
            this._plotDataList.AddRange(plotDataList);
            this._statusTraceInfo = statusTraceInfo;
        }

        ///<summary>取込用に波形を取得する</summary>
        ///<param name="containtsStart">先頭データを含むかどうか</param>
        ///<param name="containtsEnd">最終データを含むかどうか</param>
        ///<param name="timeInSec">時間(秒)</param>
        ///<param name="data">強度</param>
        public void GetAsAcq(out bool containtsStart, out bool containtsEnd, out double[] timeInSec, out double[] data)
        {
            List<double> signals = new List<double>();
            List<double> times = new List<double>();
            foreach (TraceElement one in this._plotDataList)
            {
                // Points outside the analysis are dropped from the arrays, but they still count
                // for the start and end flags below, which scan the whole list.
                if (one.IsValid())
                {


                    KeyValuePair<double, double> npair = one.GetTimeSecInensity();
                    times.Add(npair.Key);
                    signals.Add(npair.Value);
                }
            }
            // containtsStart is true when any point, valid or not, is the first of the data.
            containtsStart = this._plotDataList.Exists(delegate(TraceElement one) { return one.IsStartOfData(); });
            // End is reported when any point carries the end flag, or when the data is not running
            // and the list is empty. For example, a stopped run with zero points reports end with
            // empty arrays, while a running one with zero points does not.
            containtsEnd = this._plotDataList.Exists(delegate(TraceElement one) { return one.IsEndOfData(); }) ||
                           (!this._isRunning && !(this._plotDataList.Count() > 0));


            timeInSec = times.ToArray();
            data = signals.ToArray();

        }

        ///<summary>モニタ用に波形を取得する</summary>
        ///<param name="info">波形追加のための情報</param>
        ///<param name="timeInSec">時間(秒)</param>
        ///<param name="data">強度</param>
        public void GetAsMonitor(out IUCMonitorTraceDataInfo info, out double[] timeInSec, out double[] data)
        {
            List<double> signals = new List<double>();
            List<double> times = new List<double>();
            foreach (TraceElement one in this._plotDataList)
            {

                KeyValuePair<double, double> npair = one.GetTimeSecInensity();
                times.Add(npair.Key);
                signals.Add(npair.Value);

            }
            bool containsFirst = this._plotDataList.Exists(delegate(TraceElement one) { return one.IsStartOfData(); });
            // itemsPos is the index of the first start-of-data point, or 0 when there is none. For
            // points [a, b(start), c] it is 1, and it matches the arrays because they keep every
            // point in order.
            TraceElement firstOneData = this._plotDataList.FirstOrDefault(delegate(TraceElement one) { return one.IsStartOfData(); });
            int itemsPos = (firstOneData != null)
                ? (this._plotDataList.IndexOf(firstOneData)) : 0;

            timeInSec = times.ToArray();
            data = signals.ToArray();
            
            // The chromatogram info is checked first. info is null only when the format info
            // passed to the constructor was null.
            if (this._chromTraceInfo != null)
            {
                info = this._chromTraceInfo.ToUCMonitorDataInfo(containsFirst, itemsPos);
            }
            else if (this._statusTraceInfo != null)
            {
                info = this._statusTraceInfo.ToUCMonitorDataInfo(containsFirst, itemsPos);
            }
            else
            {
                info = null;
            }

        }



    }

}
