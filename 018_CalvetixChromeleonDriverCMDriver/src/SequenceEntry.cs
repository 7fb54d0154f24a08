/*
 * Holds the ordered sample list of a sequence and its state, and Change splices an updated list
 * into it. When overlap is on, Change first links each new sample's injection to the next one. It
 * then replaces the current list's tail from a start number onward under a lock and logs the
 * result.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.Infrastructure;

namespace Calvetix.ChromeleonDriver.CMDriver
{
    public class SequenceEntry
    {
        /// <summary>
        /// The public setter lets callers replace the whole list, while Change edits the existing
        /// list in place.
        /// </summary>
        public System.Collections.Generic.List<SampleEntry> SampleList { get; set; }
        private DriverLogger _logger;

        public SequenceEntry(string timeBaseName)
        {
            _logger = new DriverLogger(this, timeBaseName);
            EnableOverlapInjection = false;
            this.SampleList = new System.Collections.Generic.List<SampleEntry>();
        }

        private SequenceState _state;
        /// <summary>
        /// シーケンスの状態
        /// </summary>
        public SequenceState State
        {
            get { return _state; }
            set
            {
                if (_state != value)
                {
                    _state = value;
                }
            }
        }

        public bool EnableOverlapInjection { get; set; }

        public void Change(SequenceEntry newSequenceEntry, int startSequenceNumber)
        {
            _logger.Trace(string.Format("Change method is called. count of old samples is {0}", SampleList.Count));
            SampleEntry previousEntry = null;
            foreach (var newSequenceEntryItem in newSequenceEntry.SampleList)
            {
                // The new sequence's overlap flag decides this, not this instance's. With it on,
                // new samples A, B and C get A.NextInjection set to B's injection and B's set to
                // C's; C gets none.
                if (newSequenceEntry.EnableOverlapInjection)
                {
                    if (previousEntry != null)
                    {
                    	previousEntry.SetNextInjection(newSequenceEntryItem);
                    }
                }
                previousEntry = newSequenceEntryItem;	
            }

            // Finds the first current sample whose Number is at least the start number. With
            // numbers 1, 2, 3, 4 and start 3 the index is 2, so samples 3 and 4 are dropped. If
            // none match, -1 removes nothing and the new samples are simply appended.
            var startIndx = SampleList.FindIndex(m => startSequenceNumber <= m.Number);
            // Removal and append run inside one lock, so code locking this same instance never
            // sees a half-replaced list.
            lock (this)
            {
                if (-1 < startIndx)
                {
                    _logger.Trace(string.Format("SampleList.RemoveRange(startIndx = {0}, count = {1}",
                                                startIndx, SampleList.Count - startIndx));
                    SampleList.RemoveRange(startIndx, SampleList.Count - startIndx);
                }
                // The appended SampleEntry objects are the same instances held by
                // newSequenceEntry, not copies.
                SampleList.AddRange(newSequenceEntry.SampleList);
                _logger.Trace("new sample list has added.");
            }

            _logger.Trace(string.Format("finished Change method, count of new samples is {0}", SampleList.Count));
            foreach (var entry in this.SampleList)
            {
                _logger.Trace(string.Format("entry's sample ID[{0}] = {1}", entry.Number, entry.ID));
            }
            
		}
    }
}
