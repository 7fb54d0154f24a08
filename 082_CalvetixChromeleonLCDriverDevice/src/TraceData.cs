/*
 * Holds one numbered trace: an info object of the caller's type plus an ordered list of time/value
 * pairs built from two parallel arrays. The getters hand back the number, the info, and new arrays
 * split back out of those pairs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.ChromeleonLCDriver.DeviceControl
{
    public class TraceData<TraceInfoType>
        where TraceInfoType : class
    {
        private int _traceNo;
        private TraceInfoType _info;
        /// <summary>
        /// Each pair keeps a time as Key and the matching data value as Value, in the input order.
        /// </summary>
        private readonly List<KeyValuePair<double, double>> _timeDataList = new List<KeyValuePair<double, double>>();
        protected List<KeyValuePair<double, double>> TimeDataList => this._timeDataList;

        /// <summary>
        /// コンストラクター
        /// </summary>
        /// <param name="traceNo">トレース番号</param>
        /// <param name="traceInfo">トレースデータのinfo</param>
        /// <param name="time">time list</param>
        /// <param name="data">data list</param>
        public TraceData(int traceNo, TraceInfoType traceInfo, double[] time, double[] data)
        {
            this._traceNo = traceNo;
            this._info = traceInfo;

            // If the arrays differ in length, the extra entries of the longer one are dropped: 5
            // times and 3 values give 3 pairs.
            var dataCount = Math.Min(time.Count(), data.Count());
            for (int i = 0; i < dataCount; i++)
            {
                this._timeDataList.Add(new KeyValuePair<double, double>(time[i], data[i]));
            }
        }

        public int GetTraceNo()
        {
            return this._traceNo;
        }

        public TraceInfoType GetTraceInfo()
        {
            return this._info;
        }

        /// <summary>
        /// Builds a new array on each call, so changes a caller makes to it do not reach the stored
        /// pairs.
        /// </summary>
        public double[] GetTimeArray()
        {
            var timeList = new List<double>();

            this._timeDataList.ForEach(one => timeList.Add(one.Key));

            return timeList.ToArray();
        }

        public double[] GetDataArray()
        {
            var dataList = new List<double>();

            this._timeDataList.ForEach(one => dataList.Add(one.Value));

            return dataList.ToArray();
        }
    }
}
