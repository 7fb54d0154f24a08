/*
 * Holds the ordered sample entries for one instrument together with a cursor into them. The cursor
 * advances one step at a time up to the count, one past the last entry, where GetCurent returns
 * null and Remained returns false. ChangeSamples replaces the tail of the list from a given sample
 * number onward and appends new entries. The count and entry reads, as well as ChangeSamples, lock
 * the list; the cursor itself, Clear, the trace and the download builders do not. The download
 * builders walk every sample and keep only those that have a method for the given device
 * interface.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonGCDriver.DriverEngine
{
    public class SampleEntries
    {
        /// <summary>
        /// Compared in IsThis with string equality, which is ordinal and case-sensitive.
        /// </summary>
        private string _instrumentID = string.Empty;
        private List<SampleEntry> _sampleList = new List<SampleEntry>();
        /// <summary>
        /// Zero-based; it can equal the count, meaning all samples have been passed.
        /// </summary>
        private int _currentIndex = 0;

        public SampleEntries(string instrumentID, List<SampleEntry> elements)
        {
            _instrumentID = instrumentID;
            _sampleList.AddRange(elements);
        }

        private int GetCount()
        {
            int cnt = 0;
            //Since subject resource is slice, lock and copies it in a local varisble.
            lock(_sampleList)
            {
                cnt = _sampleList.Count();
            }
            return cnt;
        }

        public bool IsThis(string instrumentID)
        {
            return (_instrumentID == instrumentID);
        }

        /// <summary>
        /// Stops at the count. With 3 samples the cursor goes 0, 1, 2, 3 and then stays at 3.
        /// </summary>
        public void MoveOnToNext()
        {
            if (GetCount() <= _currentIndex)
                return;
            
            _currentIndex++;
        }

        /// <summary>
        /// Returns null once the cursor has reached the count.
        /// </summary>
        public SampleEntry GetCurent()
        {
            if (GetCount() <= _currentIndex)
            {
                return null;
            }
            SampleEntry entry = null;
            //Since subject resource is slice, lock and copies it in a local varisble.
            lock(_sampleList)
            {
                entry = _sampleList[_currentIndex];
            }
            return entry;
        }
        
        /// <summary>
        /// Returns null when the cursor is on the last entry or past it; e.g. with 3 samples and
        /// the cursor at 2, 3 &lt;= 3 gives null.
        /// </summary>
        public SampleEntry GetNext()
        {
            if (GetCount() <= (_currentIndex + 1))
            {
                return null;
            }
            SampleEntry entry = null;
            //Since subject resource is slice, lock and copies it in a local varisble.
            lock(_sampleList)
            {
                entry = _sampleList[_currentIndex+1];
            }
            return entry;
        }

        /// <summary>
        /// True while the cursor still points at an entry.
        /// </summary>
        public bool Remained()
        {
            return (_currentIndex < GetCount());
        }

        public void Clear()
        {
            _sampleList.Clear();
            _currentIndex = 0;
        }

        /// <summary>
        /// Finds the first entry whose Number is at least startSequenceNumber, removes it and
        /// everything after it, then appends the new entries. If no entry matches, nothing is
        /// removed and the new entries are appended. Example: numbers 1 to 5 with start 3 gives
        /// index 2, so 3 entries are removed. The cursor is not changed, and the returned text
        /// lists the final entries.
        /// </summary>
        public string ChangeSamples(List<SampleEntry> newElements, int startSequenceNumber)
        {
            StringBuilder sb = new StringBuilder();

            //remove old sample list
            //, and then add new sample list.
            int startIndx = 0;
            lock(_sampleList)
            {
                startIndx = _sampleList.FindIndex(m => startSequenceNumber <= m.Number);
                if (-1 < startIndx)
                {
                    sb.AppendLine(string.Format("SampleList.RemoveRange(startIndx = {0}, count = {1}",startIndx, _sampleList.Count-startIndx));
                    _sampleList.RemoveRange(startIndx, _sampleList.Count - startIndx);
                }

                _sampleList.AddRange(newElements);

                sb.AppendLine("new sample list has added.");
                sb.AppendLine(string.Format("finished Change method, count of new samples is {0}",_sampleList.Count));
                foreach (var one in _sampleList)
                {
                    sb.AppendLine(string.Format("entry's sample ID[{0}] = {1}",one.Number,one.ID));
                }
            }

            return sb.ToString();
        }

        public string TraceSequence()
        {
            StringBuilder sb = new StringBuilder("-------Sequence Info------");
            sb.Append(string.Format("InstrumentID:{0}",_instrumentID));
            sb.AppendLine(string.Format("Current sample index: {0}",_currentIndex));
            sb.AppendLine(string.Format("Count of samples: {0}", _sampleList.Count));
            sb.AppendLine("-------End: Sequence Info------");
            return sb.ToString();
        }

        /// <summary>
        /// True before the first MoveOnToNext and after Clear.
        /// </summary>
        public bool IsStart()
        {
            return (_currentIndex == 0);
        }
        
        /// <summary>
        /// Adds one entry per sample that has a method for ucIFID, with its number, method XML and
        /// ID; samples without a method are skipped.
        /// </summary>
        public List<FullSequenceMethodEntry> CreateMethodEntriesForDownloadAll(UCIFUniqueID ucIFID)
        { 
            var methodEntries = new List<FullSequenceMethodEntry>();
            foreach (var one in _sampleList)
            {
                var methodInfo = one.SystemMethodInfo.GetDeviceMethodInfo(ucIFID);
                if (methodInfo != null)
                {
                    methodEntries.Add(new FullSequenceMethodEntry(one.Number, methodInfo.MethodXml, one.ID));
                }
            }
            return methodEntries;
        }

        public UCSequence CreateSequenceForDownloadAll(UCIFUniqueID ucIFID)
        {
            // A new GUID per call gives each downloaded sequence its own ID.
            var sequenceID = Guid.NewGuid().ToString();
            
            // Counts only the included samples, so positions stay contiguous. Samples 1, 2 and 3
            // where 2 has no method give positions 0 and 1 with numbers 1 and 3.
            var count = 0;
            var entries = new List<IUCSequenceEntry>();
            foreach (var one in _sampleList)
            {
				var methodInfo = one.SystemMethodInfo.GetDeviceMethodInfo(ucIFID);
                if (methodInfo != null)
                {
					var injectionInfo = one.InjectionInfo;
                    var entry = new UCSequenceEntry(injectionInfo, count, one.Number);
                    entries.Add(entry);
                    count++;
                }
            }
            return new UCSequence(sequenceID, entries);
        }

        /// <summary>
        /// True if any sample reports itself as a full sequence.
        /// </summary>
        public bool IsFullSequence()
        {
            return _sampleList.Exists(one => one.IsFullSequence());
        }
    }
}
