/*
 * Holds the overlap and full sequence download options for the device named by one UCIFUniqueID,
 * next to the SequenceProcessModes values. The fields are set only in the constructor, so an
 * instance does not change after creation.
 */
namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    public enum SequenceProcessModes
    {
        None,
        NormalSequence,
        FullSequenceDownload,
        NextSampleOverlap
    }

    public class SequenceProcessInfo
    {
        private UCIFUniqueID _id;
        private bool _overlapEnabled;
        private bool _fullSequenceDownloadEnabled;

        public SequenceProcessInfo(UCIFUniqueID id, bool overlapEnabled, bool fullSequenceDownloadEnabled)
        {
            _id = id;
            _overlapEnabled = overlapEnabled;
            _fullSequenceDownloadEnabled = fullSequenceDownloadEnabled;
        }

        /// <summary>
        /// The copy shares the same UCIFUniqueID object, whose fields are likewise set only at
        /// construction.
        /// </summary>
        public SequenceProcessInfo Clone()
        {
            return new SequenceProcessInfo(_id, _overlapEnabled, _fullSequenceDownloadEnabled);
        }

        public bool IsThis(UCIFUniqueID id)
        {
            return _id.AreSame(id);
        }

        public bool OverlapEnabled
        {
            get { return _overlapEnabled; }
        }

        public bool FullSequenceDownloadEnabled
        {
            get { return _fullSequenceDownloadEnabled; }
        }

        /// <summary>
        /// Unlike IsThis, which matches on the ID alone, this also requires both flags to be equal.
        /// </summary>
        public bool AreSame(SequenceProcessInfo sequenceProcessInfo)
        {
            return _id.AreSame(sequenceProcessInfo._id)
                    && _fullSequenceDownloadEnabled == sequenceProcessInfo._fullSequenceDownloadEnabled
                    && _overlapEnabled == sequenceProcessInfo._overlapEnabled;
        }
    }
}
