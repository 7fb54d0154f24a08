using System.Text;
using System.Diagnostics;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Analysis performance.
    /// </summary>
    internal class NCBMPerformanceRecorder
    {
        private Stopwatch _sw = new Stopwatch();
        private StringBuilder _builder = new StringBuilder();
        private string _functionName = string.Empty;
        private long _lastLogElapsed = 0;

        /// <summary>
        /// Initializes a new instance of the NCBMPerformanceRecorder class.
        /// </summary>
        /// <param name="functionName"></param>
        public NCBMPerformanceRecorder(string functionName)
        {
            this._functionName = functionName;
        }

        /// <summary>
        /// Start record.
        /// </summary>
        public void Start()
        {
            // A new log and a reset watch make each Start begin at 0 ms, with no lines from an
            // earlier run.
            this._builder = new StringBuilder();
            this._builder.AppendLine(string.Format("{0} start ->", this._functionName));
            this._lastLogElapsed = 0;

            this._sw.Reset();
            this._sw.Start();
        }

        /// <summary>
        /// Record.
        /// </summary>
        /// <param name="message"></param>
        public void Log(string message)
        {
            // Times are cumulative from Start, not deltas between calls.
            var elapsed = this._sw.ElapsedMilliseconds;
            this._lastLogElapsed = elapsed;
            this._builder.AppendLine(string.Format("{0} : {1} [ms]", message, elapsed));
        }

        /// <summary>
        /// Stop record.
        /// </summary>
        public void Stop()
        {
            this.Log(string.Format("<- {0} stop", this._functionName));
            this._sw.Stop();
        }

        /// <summary>
        /// Returns string: function name + elapsed time.
        /// </summary>
        /// <returns></returns>
        public override string ToString()
        {
            return this._builder.ToString();
        }

        /// <summary>
        /// for abnormal situation
        /// </summary>
        /// <param name="ms"></param>
        /// <returns></returns>
        public bool IsLastLogTimeOver(long ms)
        {
            if(ms <= this._lastLogElapsed )
            {
                return true;
            }
            return false;
        }
    }
}
