using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Collects the status log (GBUFS). Each record is a 4-byte int time followed by one 4-byte
    /// float per status value; value i belongs to EStatusLogID i. Times follow the chromatogram
    /// rule of ChromDataHolder: a non-negative time is an absolute retention time in ms, a
    /// negative one is minus the sampling interval outside the analysis.
    /// </summary>
    public class StatusLogDataHolder
    {
        private Dictionary<EStatusLogID, List<PlotData>> _data = new Dictionary<EStatusLogID, List<PlotData>>();
        private int _statusLogNum = 60;
        private int _lastRT;
        private int _lastSamplingRate;
        private int _instSamplingRate = 1000; // msec
        private int _dataAcqTimeMS = int.MaxValue;
        private bool _isPseudoRun;
        private bool _currentlyInAnalysis;

        public bool CurrentlyInAnalysis { get { return _currentlyInAnalysis; } }

        /// <summary>
        /// Number of float values in one record (STLN).
        /// </summary>
        public void SetStatusLogNum(int statusLogNum)
        {
            _statusLogNum = statusLogNum;
        }

        public void SetInstSamplingRate(int samplingRate)
        {
            _instSamplingRate = samplingRate;
        }

        /// <summary>
        /// Points later than this time (minutes) are kept but not in the analysis.
        /// </summary>
        public void SetDataAcqTime(float dataAcqTimeMin)
        {
            _dataAcqTimeMS = (int)(dataAcqTimeMin * 60000f);
        }

        public void ResetRT()
        {
            _lastRT = 0;
            _lastSamplingRate = 0;
        }

        public void SetPseudoRunMode(bool onOff)
        {
            _isPseudoRun = onOff;
            NCBMLogger.Logger.LogMessage(ELogLevel.Info, string.Format("StatusLogDataHolder.SetPseudoRunMode({0})", onOff.ToString()));
        }

        public bool IsPseudoRunMode() { return _isPseudoRun; }

        public void Append(byte[] buf, int actual)
        {
            int recordSize = 4 + 4 * _statusLogNum;
            if (actual % recordSize != 0)
                throw new InvalidOperationException("StatusLogData is invalid");

            int count = actual / recordSize;
            int valueNum = Math.Min(_statusLogNum, Enum.GetValues(typeof(EStatusLogID)).Length);
            int time = _lastRT;
            bool inAnalysis = false;
            for (int i = 0; i < count; i++)
            {
                int index = i * recordSize;
                int rawRT = BitConverter.ToInt32(buf, index);
                bool detectStart = false;
                inAnalysis = 0 <= rawRT;
                if (inAnalysis)
                {
                    time = rawRT;
                    if (_lastRT > time || _lastSamplingRate == 0)
                    {
                        detectStart = true;
                        _lastSamplingRate = _instSamplingRate;
                    }
                    if (_dataAcqTimeMS < time)
                        inAnalysis = false;
                }
                else
                {
                    int samplingRate = -rawRT;
                    if (_lastSamplingRate != 0 && _lastSamplingRate == samplingRate)
                        time += samplingRate;
                    else
                    {
                        time = 0;
                        detectStart = true;
                    }
                    _lastSamplingRate = samplingRate;
                }
                _lastRT = time;

                // A pseudo run counts every point as in analysis until the acquisition time is
                // passed, then turns itself off.
                if (_isPseudoRun)
                {
                    inAnalysis = time <= _dataAcqTimeMS;
                    if (!inAnalysis)
                        _isPseudoRun = false;
                }

                lock (_data)
                {
                    for (int v = 0; v < valueNum; v++)
                    {
                        float value = BitConverter.ToSingle(buf, index + 4 + 4 * v);
                        EStatusLogID id = (EStatusLogID)v;
                        if (!_data.ContainsKey(id))
                            _data.Add(id, new List<PlotData>());
                        _data[id].Add(new PlotData(time, value, detectStart, inAnalysis, _lastSamplingRate));
                    }
                }
            }

            if (count > 0)
                _currentlyInAnalysis = inAnalysis;
        }

        /// <summary>
        /// Hands over everything collected for the value so far and empties it.
        /// </summary>
        public List<PlotData> Retrieve(EStatusLogID id)
        {
            lock (_data)
            {
                List<PlotData> retrieveData;
                if (_data.TryGetValue(id, out retrieveData))
                {
                    _data.Remove(id);
                    return retrieveData;
                }
            }
            return new List<PlotData>();
        }
    }
}
