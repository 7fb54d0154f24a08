/*
 * Builds a synthetic demo signal. The constructor turns each DemoPeakInfo in the settings into a
 * DemoPeakParameter and records the largest RangeMax. GetData then sums every peak's GetValue at a
 * given retention time, and that stored maximum bounds the times it accepts.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX.DataAcq
{
    internal class GCZDemoDataFunction
    {
        private int _max = 0;
        private int _num = 0;

        private List<DemoPeakParameter> _listPeakParameter = new List<DemoPeakParameter>();

        public GCZDemoDataFunction(GCZDemoDataPeakInfoTypeSettings src)
        {
            System.Collections.Generic.List<DemoPeakInfo> peaklist = src.PeakInfoList;
            _num = peaklist.Count;

            if (_num == 0)
            {
                return;
            }

            for (int pr = 0; pr < _num; pr++)
            {
                DemoPeakInfo pi = new DemoPeakInfo();
                pi = peaklist[pr];
                DemoPeakParameter dpp = new DemoPeakParameter(pi);
                _listPeakParameter.Add(dpp);
            }

            try
            {
                // Starts at 0, so _max never comes out negative from this loop; peaks with
                // RangeMax 120 and 300 give 300.
                int maxx = 0;
                foreach (DemoPeakParameter dpp in _listPeakParameter)
                {
                    if (maxx < dpp.RangeMax)
                    {
                        maxx = dpp.RangeMax;
                    }
                }
                _max = maxx;
            }
            catch (Exception)
            {
                // -1 marks a failed scan, and GetData then returns false while any peaks exist.
                _max = -1;
            }
        }

        public bool GetData(int currentRT, ref double value)
        {
            double val = 0.0;

            // With no peaks the output is a flat 0, and the call still counts as success.
            if (_num == 0)
            {
                value = val;
                return true;
            }
            if (0 > _max)
            {
                value = val;
                return false;
            }
            // Past the widest peak range the call fails: with _max 300 and currentRT 301 it
            // returns false with value 0.
            if (_max < currentRT)
            {
                value = val;
                return false;
            }

            for (int i = 0; i < _num; i++)
            {
                val += _listPeakParameter[i].GetValue(currentRT);
            }

            value = val;

            return true;
        }
    }
}
