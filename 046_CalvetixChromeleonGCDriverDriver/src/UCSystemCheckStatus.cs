/*
 * Holds one progress snapshot of a system check (expected minutes, remaining minutes and a
 * progress rate) and maps it onto the next CMSystemCheckState; the values are fixed at
 * construction and exposed read-only.
 */
namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class UCSystemCheckStatus
    {
        private double _expectedTimeInMin;
        private double _remainInMin;
        /// <summary>
        /// Compared against 0 and 100 in GetNewState; the constructor enforces no range.
        /// </summary>
        private int _progressRate;

        public UCSystemCheckStatus(double expectedInMin, double remainInMin, int progressRate)
        {
            this._expectedTimeInMin = expectedInMin;
            this._remainInMin = remainInMin;
            this._progressRate = progressRate;
        }

        /// <summary>
        /// Get the new state from the current state and the progress.
        /// </summary>
        /// <param name="currentState"></param>
        /// <returns></returns>
        public CMSystemCheckState GetNewState(CMSystemCheckState currentState)
        {
            // Ready or WaitForRun moves to Running once any progress appears, e.g. progress 0
            // stays Ready, progress 5 becomes Running.
            if (currentState == CMSystemCheckState.Ready || currentState == CMSystemCheckState.WaitForRun)
            {
                if (this.Progress <= 0)
                {
                    return currentState;
                }

                return CMSystemCheckState.Running;
            }

            if (currentState == CMSystemCheckState.Running)
            {
                // Running holds below 100, e.g. 99 stays Running, while 100 or above moves to
                // WaitForReport.
                if (this.Progress < 100)
                {
                    return currentState;
                }

                if (100 <= this.Progress)
                {
                    return CMSystemCheckState.WaitForReport;
                }

                return CMSystemCheckState.Ready;
            }

            if (currentState == CMSystemCheckState.WaitForCanceled)
            {
                // A pending cancel keeps waiting only while progress is strictly between 0 and
                // 100; 0, or 100 and above, returns to Ready.
                if (0 < this.Progress && this.Progress < 100)
                {
                    return currentState;
                }

                return CMSystemCheckState.Ready;
            }

            // Any other state passes through unchanged whatever the progress.
            return currentState;
        }

        public double ExpectedTimeInMin
        {
            get
            {
                return _expectedTimeInMin;
            }
        }

        public double RemainInMin
        {
            get
            {
                return _remainInMin;
            }
        }

        public int Progress
        {
            get
            {
                return _progressRate;
            }
        }
    }
}
