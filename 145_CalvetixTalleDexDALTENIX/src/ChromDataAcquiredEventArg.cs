/*
 * Event data pairing a chromatogram data holder with the channel it came from; both are set once
 * at construction and exposed read-only.
 */
using System;

namespace Calvetix.TalleDex.DALTENIX
{
    /// <summary>
    /// Carries the holder by reference, like StatusLogAcquiredEventArg.
    /// </summary>
    public class ChromDataAcquiredEventArg : EventArgs
    {
        private EChromDataChannel _channel;
        private ChromDataHolder _data;

        public ChromDataAcquiredEventArg(EChromDataChannel channel, ChromDataHolder dataHolder)
        {
            _channel = channel;
            // Stored as given, with no null check.
            _data = dataHolder;
        }

        public EChromDataChannel Channel
        {
            get { return _channel; }
        }

        public ChromDataHolder Data
        {
            get { return _data; }
        }
    }
}
