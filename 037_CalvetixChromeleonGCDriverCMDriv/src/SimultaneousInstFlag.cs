namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    /// <summary>
    /// Records, for one instrument ID, whether its pre-sequence step has finished. The flag starts
    /// false, and NotifyPreSequneceDone sets it true with no way to reset it.
    /// </summary>
    class SimultaneousInstFlag
    {
        private bool _preSequenceDone = false;
        private string _instrumentID = string.Empty;

        public SimultaneousInstFlag(string instrumentID)
        {
            _instrumentID = instrumentID;
        }

        public string InstrumentID
        {
            get { return _instrumentID; }
        }

        public bool PreSequenceDone
        {
            get { return _preSequenceDone; } 
        }

        public void NotifyPreSequneceDone()
        {
            _preSequenceDone = true;
        }

    }
}
