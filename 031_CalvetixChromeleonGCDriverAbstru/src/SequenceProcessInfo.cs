/*
 * Bundles the sequence handling options: whether sample overlap and full-sequence download are
 * enabled, plus a mode for each device settings object. IConfiguration.GetSequenceProcessInfo
 * returns this type. The values are set at construction and exposed read-only, and the map is kept
 * as the same instance the caller passed, so later changes to it show through.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonGCDriver.AbstructInstrument
{
    public enum SequenceProcessModes
    {
        None,
        NormalSequence,
        FullSequenceDownload,
        NextSampleOverlap,
    }

    public class SequenceProcessInfo
    {
        bool _overlapEnabled;
        bool _fullSequenceDownloadEnabled;
        /// <summary>
        /// The keys are settings objects, so lookups use whatever equality those objects define.
        /// </summary>
        Dictionary<IDeviceSettings, SequenceProcessModes> _sequenceProcessTypeMap;

        public SequenceProcessInfo(
            bool overlapEnabled, 
            bool fullSequenceDownloadEnabled, 
            Dictionary<IDeviceSettings, SequenceProcessModes> sequenceProcessTypeMap)
        {
            _overlapEnabled = overlapEnabled;
            _fullSequenceDownloadEnabled = fullSequenceDownloadEnabled;
            _sequenceProcessTypeMap = sequenceProcessTypeMap;
        }

        public bool OverlapEnabled { get { return _overlapEnabled; } }
        public bool FullSequenceDownloadEnabled { get { return _fullSequenceDownloadEnabled; } }
        public Dictionary<IDeviceSettings, SequenceProcessModes> SequenceProcessTypeMap { get { return _sequenceProcessTypeMap; } }
    }
}
