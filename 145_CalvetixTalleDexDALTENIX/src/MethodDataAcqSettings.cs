/*
 * Keeps an acquisition on/off flag plus acquisition and delay times, storing both times as whole
 * milliseconds and exposing them either as fractional minutes or as raw milliseconds; the defaults
 * are acquisition on, 60 minutes (3,600,000 ms) and no delay.
 */
using System.ComponentModel.Design;

namespace Calvetix.TalleDex.DALTENIX
{
    public class MethodDataAcqSettings
    {
        private bool _dataAcq = true;
        public bool DataAcquire
        {
            get { return _dataAcq; }
            set { _dataAcq = value; }
        }

        private int _dataAcqTime = 60 * 60 * 1000;//ms
        public float DataAcqTime
        {
            get { return _dataAcqTime / (60 * 1000f); }
            // Converts minutes to milliseconds and truncates toward zero, e.g. 1.5 minutes becomes
            // 90000 ms and reads back as 1.5.
            set { _dataAcqTime = (int)(value * 60 * 1000f); }
        }

        private int _delayTime = 0;
        public float DelayTime
        {
            get { return _delayTime / (60 * 1000f); }
            set { _delayTime = (int)(value * 60 * 1000f); }
        }

        public int DataAcqTimeMS
        {
            get { return _dataAcqTime; }
            set { _dataAcqTime = value; }
        }

        public int DelayTimeMS
        {
            get { return _delayTime; }
            set { _delayTime = value; }
        }
		
        public MethodDataAcqSettings()
        {
        }

        public MethodDataAcqSettings(bool dataAcq, float dataAcqTimeMin, float delayTimeMin)
        {
            _dataAcq = dataAcq;
            DataAcqTime = dataAcqTimeMin;
            DelayTime = delayTimeMin;
        }
        /// <summary>
        /// Integer arguments bind to this overload, so passing 10 means 10 ms, not 10 minutes; use
        /// float arguments such as 10f for minutes.
        /// </summary>
        public MethodDataAcqSettings(bool dataAcq, int dataAcqTimeMS, int delayTimeMS)
        {
            _dataAcq = dataAcq;
            _dataAcqTime = dataAcqTimeMS;
            _delayTime = delayTimeMS;
        }
        public MethodDataAcqSettings(MethodDataAcqSettings src)
        {
            _dataAcq = src._dataAcq;
            _dataAcqTime = src._dataAcqTime;
            _delayTime = src._delayTime;
        }
    }
}
