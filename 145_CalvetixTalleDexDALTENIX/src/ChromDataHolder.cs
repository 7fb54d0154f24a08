/*
 * Splits a raw byte stream from the instrument into time/value records, works out a time for each
 * one, and decides whether it falls inside the acquisition window. Each record is then passed
 * through a BanchingProcessor, and the points it returns are buffered for a consumer. Append runs
 * on the receiving side. Retrieve empties the buffer under the same lock, so the two can run on
 * different threads. The last time, the last sampling rate, the pseudo-run flag and the held
 * acquisition settings carry over from one Append call to the next. ResetRT and the setters change
 * how the next records are read.
 */
using System;
using System.Collections.Generic;

namespace Calvetix.TalleDex.DALTENIX
{
    //PlotDataの蓄積
    public class ChromDataHolder
    {
        /// <summary>
        /// Processed points waiting for Retrieve. Both Append and Retrieve lock on this list
        /// itself, so it must never be replaced, only cleared.
        /// </summary>
        private List<PlotData> _data = new List<PlotData>();
        private BanchingProcessor _banchingProcessor = new BanchingProcessor();
        private MethodDataAcqSettings _methodDataAcqSettings = new MethodDataAcqSettings();
        /// <summary>
        /// Time given to the most recent record, in the same units as the raw time field. The next
        /// buffer continues from it, and an absolute time smaller than it marks a new start.
        /// </summary>
        private int _lastRT;
        /// <summary>
        /// Interval of the last interval record. Zero means none has been seen since construction
        /// or ResetRT, and that state triggers the first-point handling in Append.
        /// </summary>
        private int _lastSamplingRate;
        /// <summary>
        /// Seeds _lastSamplingRate when the first absolute record arrives with no known rate.
        /// SetInstBaseRate replaces it.
        /// </summary>
        private int _instBaseRate = 40; // msec
        private bool _isPseudoRun;

        /// <summary>
        /// One record is a 4-byte int time field followed by an 8-byte double value, read in the
        /// machine's byte order.
        /// </summary>
        private const int _oneDataSize = 12;

        private bool _currentlyInAnalysis;
        public bool CurrentlyInAnalysis { get { return _currentlyInAnalysis; } }

        // acquire data from connection pipe
        public void Append(byte[] buf, int actual)
        {
            int count = actual / _oneDataSize;

            // A partial trailing record is rejected before anything is parsed, so a 25-byte buffer
            // adds no points at all.
            if (actual % _oneDataSize != 0)
                throw new InvalidOperationException("PlotData is invalid");

            int time = _lastRT;

            for (int i = 0; i < count; i++)
            {
                int index = i * _oneDataSize;

                int rawRT = BitConverter.ToInt32(buf, index);
                index += 4;

                double val = BitConverter.ToDouble(buf, index);
                index += 8;

                // The sign of the time field chooses the record kind. Zero or above is an absolute
                // time. Below zero is an interval record whose magnitude is the sampling rate.
                bool inAnalysis = 0 <= rawRT;
                bool detectStart = false;

                if (inAnalysis)
                {
                    // normal data sample
                    time = rawRT;
                    // A time lower than the previous one means the instrument restarted its clock.
                    // For example, 5000 followed by 40 sets detectStart.
                    if (_lastRT > time)
                        detectStart = true;

                    // The point counts as in analysis only if acquisition is on, time is not past
                    // DataAcqTimeMS, and time is past DelayTimeMS when a delay is set. With a
                    // delay of 1000, a time of exactly 1000 is still excluded.
                    if (_methodDataAcqSettings.DataAcquire)
                    {
                        if (_methodDataAcqSettings.DataAcqTimeMS < time)
                            inAnalysis = false;

                        if (_methodDataAcqSettings.DelayTimeMS > 0 && time <= _methodDataAcqSettings.DelayTimeMS)
                            inAnalysis = false;
                    }
                    else
                        inAnalysis = false;
                    // After construction or ResetRT, the first absolute record in a buffer of more
                    // than one record becomes a start point outside analysis. The base rate
                    // becomes the current rate, and the held acquisition time is overwritten with
                    // 0.01. A buffer holding a single record skips this, and the rate stays zero.
                    if (_lastSamplingRate == 0 && count > 1) // Gypsy firstに 0ms 0.01sec の点が必要。
                    {
                        _lastSamplingRate = _instBaseRate;
                        detectStart = true;
                        inAnalysis = false;
                        _methodDataAcqSettings.DataAcqTime = 0.01f; // Gypsyからのデータを強制的に0.01secにする。
                    }
                }
                else
                {
                    //interval data sample
                    int samplingRate = (rawRT * -1);
                    // Equal consecutive intervals advance time by that interval. A new or changed
                    // interval restarts time at zero and flags a start. For example, with the rate
                    // at zero, records -40, -40, -40 give times 0, 40, 80, and a following -50
                    // gives 0 again.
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

                // Pseudo-run forces points into analysis regardless of the delay check. It
                // switches itself off at the first point that is past the acquisition time or has
                // acquisition disabled, and that point and later ones follow the normal rules.
                if (_isPseudoRun)
                {
                    inAnalysis = true;
                    if (_methodDataAcqSettings.DataAcquire)
                    {
                        if (_methodDataAcqSettings.DataAcqTimeMS < time)
                        {
                            inAnalysis = false;
                            NCBMLogger.Logger.LogMessage(ELogLevel.Info, "ChromDataHolder.Append: inAnalysis=false in _isPseudoRun (1)");
                        }
                    }
                    else
                    {
                        inAnalysis = false;
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info, "ChromDataHolder.Append: inAnalysis=false in _isPseudoRun (2)");
                    }
                    if (inAnalysis == false)
                    {
                        _isPseudoRun = false;
                        NCBMLogger.Logger.LogMessage(ELogLevel.Info, "ChromDataHolder.Append:_isPseudoRun=false");
                    }
                }

                try
                {
                    PlotData plotDataOrigin = new PlotData(time, val, detectStart, inAnalysis, _lastSamplingRate);
                    // The banching processor may hold a point back and return null, so the buffer
                    // can grow by fewer points than records parsed.
                    PlotData plotDataBunching = _banchingProcessor.Append(plotDataOrigin);

                    if (plotDataBunching != null)
                    {
                        lock (_data)
                        {
                            _data.Add(plotDataBunching);
                        }
                    }
                }
                catch (Exception e)
                {
                    System.Diagnostics.Debug.WriteLine(e.Message);
                    // A record that fails to build or bunch is dropped with only a debug message,
                    // and the rest of the buffer is still processed.
                    continue;
                }

            }

            lock (_data)
            {
                // CurrentlyInAnalysis follows the last buffered point. If the buffer is empty, for
                // example because Retrieve ran and nothing new was kept, the previous value stays.
                int count2 = _data.Count - 1;
                if (0 <= count2)
                    _currentlyInAnalysis = _data[count2].InAnalysis;
            }
        }

        // retrieve collected data
        public List<PlotData> Retrieve()
        {
            List<PlotData> retrieveData = null;
            //_dataを渡して、_dataを初期化
            lock (_data)
            {
                // Copying and clearing under one lock hands each point to exactly one Retrieve
                // call. A point appended concurrently lands either in this batch or the next.
                PlotData[] moved = new PlotData[_data.Count];
                _data.CopyTo(moved);
                retrieveData = new List<PlotData>(moved);
                _data.Clear();
            }

            return retrieveData;
        }

        public int BunchingCount
        {
            get
            {
                return _banchingProcessor.BunchingCount;
            }
            set
            {
                // Zero is refused here. Any other value goes straight to the processor.
                if (value == 0)
                    throw new ArgumentOutOfRangeException();

                _banchingProcessor.BunchingCount = value;
            }
        }

        public void SetMethodDataAcqSettings(MethodDataAcqSettings methodDataAcqSettings)
        {
            // A fresh instance built from the argument is kept. ChangeDataAcqTime and the
            // first-point override in Append then change only this holder's copy, not the caller's
            // object.
            _methodDataAcqSettings = new MethodDataAcqSettings(methodDataAcqSettings);
        }

        public void ResetRT()
        {
            // Clearing both values makes the next interval record restart at time zero. It also
            // re-arms the first-point handling for the next multi-record buffer.
            _lastRT = 0;
            _lastSamplingRate = 0;
        }

        public void SetInstBaseRate(int instBaseRate)
        {
            _instBaseRate = instBaseRate;
        }

        public void ChangeDataAcqTime(float dataAcqTime)
        {
            // Changes the held settings in place, so it affects records parsed after this call. A
            // later SetMethodDataAcqSettings replaces the whole instance.
            _methodDataAcqSettings.DataAcqTime = dataAcqTime;
        }

        public void SetPseudoRunMode(bool onOff)
        {
            _isPseudoRun = onOff;
            NCBMLogger.Logger.LogMessage(ELogLevel.Info, string.Format("ChromDataHolder.SetPseudoRunMode({0})", onOff.ToString()));
        }
        public bool IsPseudoRunMode() { return _isPseudoRun; }
    } // Chrdata
} // NameSpace
