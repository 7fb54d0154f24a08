/*
 * Collects the points of an expected trace as pairs of time in minutes and a data value, in
 * insertion order with duplicates kept. The two array methods return index-aligned arrays, with
 * time converted to seconds.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Calvetix.GCUCDriverDomain
{
    public class ExpectedTrace
    {
        public void Add(double timeInMin, double data)
        {
            this._timeAndDataCollection.Add(new KeyValuePair<double, double>(timeInMin, data));
        }

        /// <summary>
        /// True once at least one point has been added.
        /// </summary>
        public bool IsValid()
        {
            return 0 < this._timeAndDataCollection.Count();
        }

        public double[] GetTimeArraySec()
        {
            var timeCollection = new List<double>();
            // Example: a point at 1.5 minutes becomes 90.0 seconds.
            this._timeAndDataCollection.ForEach(one => timeCollection.Add(one.Key * 60.0));

            return timeCollection.ToArray();
        }

        public double[] GetDataArray()
        {
            var valueCollection = new List<double>();
            this._timeAndDataCollection.ForEach(one => valueCollection.Add(one.Value));
            
            return valueCollection.ToArray();
        }

        public int Count()
        {
            return this._timeAndDataCollection.Count();
        }

        private List<KeyValuePair<double, double>> _timeAndDataCollection = new List<KeyValuePair<double, double>>();
    }
}
