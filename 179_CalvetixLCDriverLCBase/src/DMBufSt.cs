using Calvetix.LCDriver.CbmNet;

namespace Calvetix.LCDriver.LCBase
{
    /// <summary>
    /// CM-20 multi channel data buffer.
    /// </summary>
    public class DMBufSt
    {
        #region Constructor
        /// <summary>
        /// Constructor.
        /// </summary>
        public DMBufSt()
        {
            _dataBuffer = new DMBuf[20];

            _useFlag = new bool[20];

            for (int i = 0; i < 20; i++)
            {
                _dataBuffer[i] = new DMBuf(40);
                _dataBuffer[i].BufferingStarted += new DMBuf.BufferingStartedEventHandler(BufferingStartedEH);
                _useFlag[i] = false;
            }
        }
        #endregion Constructor

        #region Public Method
        /// <summary>
        /// Configure of trace data buffer.
        /// </summary>
        public void Setup()
        {
            for (int i = 0; i < 20; i++)
            {
                // Every channel gets 1000 ms sampling and a 60000 cmin end time.
                _dataBuffer[i].Setup(1000, 60000);
            }
        }

        public void SetEndTime(int endTime)
        {
            for (int i = 0; i < 20; i++)
            {
                _dataBuffer[i].SetEndTime(endTime);
            }
        }

        /// <summary>
        /// Data buffer use flag.
        /// </summary>
        /// <param name="index">
        /// Data buffer entry index.(0..19)
        /// </param>
        /// <param name="bufUse">
        /// True: Data buffer is available.
        /// False: Data buffer is not available.
        /// </param>
        public void EnableDataBuffer(int index, bool bufUse = true)
        {
            // Entry the trace data buffer flag per channel.

            _useFlag[index] = bufUse;
        }

        public void NotifyStarted(int startTime)
        {
            for (int i = 0; i < 20; i++)
            {
                _dataBuffer[i].NotifyStarted(startTime);
            }
        }

        public ITraceDataBuffer GetDataBuffer(int index)
        {
            return _dataBuffer[index];
        }

        /// <summary>
        /// True if at least one channel is enabled.
        /// </summary>
        public bool BufUse
        {
            get
            {
                for (int i = 0; i < 20; i++)
                {
                    if (_useFlag[i] == true)
                    {
                        return true;
                    }
                }

                return false;
            }
        } 
        #endregion Public Method

        #region Event
        public event DMBuf.BufferingStartedEventHandler BufferingStarted;

        private void BufferingStartedEH(int startTime)
        {
            if (BufferingStarted != null)
            {
                BufferingStarted(startTime);
            }
        }
        #endregion Event

        #region Private
        private DMBuf[] _dataBuffer;

        private bool[] _useFlag;
        #endregion Private
    }
}
