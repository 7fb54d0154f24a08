/*
 * Implements IUCSequence with an ID and an entry array; the constructor copies the given list into
 * a new array, so later list changes do not affect it, and a null list throws.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl.SequenceInterfaces;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    public class UCSequence : IUCSequence
    {
        public UCSequence(string sequenceID, List<IUCSequenceEntry> entries)
        {
            this.SequenceID = sequenceID;
            this.SequenceEntries = entries.ToArray();
        }

        public IUCSequenceEntry[] SequenceEntries
        {
            get;
            set;
        }

        public string SequenceID
        {
            get;
            set;
        }
    }
}
