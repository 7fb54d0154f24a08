/*
 * Groups consecutive PlotData samples into bunches of BunchingCount and turns each full bunch into
 * one averaged sample. Append copies every input. With a count of 1 it returns that copy at once.
 * Otherwise it buffers copies in _data under a lock and returns null until the buffer holds
 * exactly BunchingCount entries. It then returns one sample with the mean intensity, the midpoint
 * RT and the interval scaled by the count, and empties the buffer. Lowering BunchingCount or
 * calling Clear throws away the partial bunch. Changes in the InAnalysis flag between buffered and
 * incoming samples also reset or adjust the buffer.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX
{
    class BanchingProcessor
    {
        private List<PlotData> _data = new List<PlotData>();
        private int _bunchingCount = 1;

        public int BunchingCount { 
            get { return _bunchingCount; }
            set 
            {
                // Only lowering the count clears the buffer. A buffer already longer than the new
                // size could never match the exact-count check in Append, so no bunch would ever
                // be emitted. Raising the count keeps the buffered samples.
                if (value < _bunchingCount)
                {
                    lock (this)
                    {
                        _data.Clear();
                    }
                }

                _bunchingCount = value;
            }
        }

        /// <summary>
        /// For Synchronize
        /// </summary>
        /// <param name="plotData"></param>
        /// <returns></returns>
        public PlotData Append (PlotData plotData)
        {
            lock (this)
            {
                // A count of 1 bypasses buffering, so each call returns a copy and _data stays
                // untouched.
                if (_bunchingCount == 1)
                {
                    PlotData result = new PlotData(plotData);
                    return result;
                }
            }
            
            PlotData bunchedPlotData = null; 
            // The bunched interval is the per-sample interval times the count, so an Interval of
            // 10 with a count of 4 gives 40.
            int interval = plotData.Interval * _bunchingCount;
            lock (this)
            {
                PlotData indata = new PlotData(plotData);

                bool inAnaStateFlg = false;
                if (_data.Count > 0)
                {
                    inAnaStateFlg = _data[_data.Count - 1].InAnalysis;
                    // A sample that enters analysis drops the buffered non-analysis samples, so
                    // the next bunch starts with that sample.
                    if (inAnaStateFlg == false && plotData.InAnalysis == true)
                    {
                        _data.Clear();
                    }
                    else if (inAnaStateFlg == true && plotData.InAnalysis == false)
                    {
                        // When analysis ends partway through a bunch, the incoming sample takes
                        // the mean of the buffered intensities and stays flagged InAnalysis. For
                        // example, buffered 2 and 4 give it 3.
                        double val = 0.0d;
                        // Backward pass the value calculated
                        foreach (PlotData ploti in _data)
                        {
                            val += ploti.Intensity;
                        }
                        val /= (double)(_data.Count);
                        indata.Intensity = val;

                        // Keep in analisys state
                        indata.InAnalysis = true;
                    }
                }

                _data.Add(indata);


                // if enough data appened for bunching, bunch it
                bool overflowFlag = false;
                // A bunch completes only when the count matches exactly. Until then the method
                // falls through and returns null.
                if (_data.Count == _bunchingCount)
                {
                    // calculate bunched value
                    bool initialDataIncluded = false;
                    double val = 0.0;

                    foreach (PlotData ploti in _data)
                    {
                        // check if first data sample is included
                        if (ploti.Is1stData)
                        {
                            initialDataIncluded = true;
                        }

                        // After the first failed addition, later samples are skipped and val keeps
                        // the clamped or zero value.
                        if (overflowFlag == false)
                        {
                            try
                            {
                                val += ploti.Intensity;
                            }
                            catch (System.OverflowException)
                            {
                                overflowFlag = true;
                                if (ploti.Intensity > 0)
                                {
                                    val = System.Double.MaxValue;
                                }
                                else
                                {
                                    val = System.Double.MinValue;
                                }
                            }
                            catch (System.Exception) // Unexpected fail
                            {
                                overflowFlag = true;
                                val = 0d;
                            }
                        }
                    }

                    // The sum is divided by the member count even after a clamp. Intensities 1, 2
                    // and 3 with a count of 3 give 2.
                    val /= (double)(_data.Count);

                    //get bunched Retention time
                    int rt = (_data[0].RT + _data[_data.Count-1].RT) / 2;

                    // PlotData InAnalysis is decided by first one of _data
                    inAnaStateFlg = _data[0].InAnalysis;

                    // make
                    bunchedPlotData = new PlotData(rt, val, initialDataIncluded, inAnaStateFlg, interval);

                    // Emptying the buffer here makes the next Append start a fresh bunch.
                    _data.Clear();
                }
            }

            // Null means the current bunch is not complete yet.
            return bunchedPlotData;
        }

        public void Clear()
        {
            lock (this)
            {
                _data.Clear();
            }
        }
    }
}
