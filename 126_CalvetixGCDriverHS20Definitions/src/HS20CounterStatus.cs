/*
 * Reads the analysis count and the wear counters for V1, V2, SV1, SV2, SV3, needle, loop and trap
 * from a larger instrument status buffer. Each counter sits at a fixed offset and its threshold
 * follows four bytes later, both as UInt32 in machine byte order. The properties have private
 * setters, so FromBytes is the only place that changes them, and only code in this assembly can
 * call it.
 */
using System;
using System.Linq;

namespace Calvetix.GCDriver.HS20Definitions
{
    public class HS20CounterStatus
    {
        public uint AnalysisCount { get; private set; }

        public uint AnalysisThreashold { get; private set; }

        public uint V1Count { get; private set; }

        public uint V1Threashold { get; private set; }

        public uint V2Count { get; private set; }

        public uint V2Threashold { get; private set; }

        public uint NeedleCount { get; private set; }

        public uint NeedleThreashold { get; private set; }

        public uint LoopCount { get; private set; }

        public uint LoopThreashold { get; private set; }

        public uint TrapCount { get; private set; }

        public uint TrapThreashold { get; private set; }

        public uint SV1Count { get; private set; }

        public uint SV1Threshold { get; private set; }

        public uint SV2Count { get; private set; }

        public uint SV2Threshold { get; private set; }

        public uint SV3Count { get; private set; }

        public uint SV3Threshold { get; private set; }

        /// <summary>
        /// Absolute byte offsets into the instrument status buffer; each marks a count with its
        /// threshold in the next four bytes, e.g. the trap count at 732 and its threshold at 736.
        /// </summary>
        readonly int INDEX_ANALYSIS = 696;
        readonly int INDEX_V1 = 412;
        readonly int INDEX_V2 = 448;
        readonly int INDEX_NEEDLE = 708;
        readonly int INDEX_LOOP = 720;
        readonly int INDEX_TRAP = 732;
        readonly int INDEX_SV1 = 468;
        readonly int INDEX_SV2 = 484;
        readonly int INDEX_SV3 = 500;

        internal void FromBytes(byte[] instStatus)
        {
            // A buffer shorter than 704 bytes (696 + 8) leaves every property at its previous
            // value. The highest field read, the trap threshold, ends at byte 740, so a full
            // update needs at least 740 bytes.
            if (instStatus.Count() < INDEX_ANALYSIS + 8) return;

            AnalysisCount = BitConverter.ToUInt32(instStatus, INDEX_ANALYSIS);
            AnalysisThreashold = BitConverter.ToUInt32(instStatus, INDEX_ANALYSIS + 4);
            V1Count = BitConverter.ToUInt32(instStatus, INDEX_V1);
            V1Threashold = BitConverter.ToUInt32(instStatus, INDEX_V1 + 4);
            V2Count = BitConverter.ToUInt32(instStatus, INDEX_V2);
            V2Threashold = BitConverter.ToUInt32(instStatus, INDEX_V2 + 4);
            NeedleCount = BitConverter.ToUInt32(instStatus, INDEX_NEEDLE);
            NeedleThreashold = BitConverter.ToUInt32(instStatus, INDEX_NEEDLE + 4);
            LoopCount = BitConverter.ToUInt32(instStatus, INDEX_LOOP);
            LoopThreashold = BitConverter.ToUInt32(instStatus, INDEX_LOOP + 4);
            TrapCount = BitConverter.ToUInt32(instStatus, INDEX_TRAP);
            TrapThreashold = BitConverter.ToUInt32(instStatus, INDEX_TRAP + 4);
            SV1Count = BitConverter.ToUInt32(instStatus, INDEX_SV1);
            SV1Threshold = BitConverter.ToUInt32(instStatus, INDEX_SV1 + 4);
            SV2Count = BitConverter.ToUInt32(instStatus, INDEX_SV2);
            SV2Threshold = BitConverter.ToUInt32(instStatus, INDEX_SV2 + 4);
            SV3Count = BitConverter.ToUInt32(instStatus, INDEX_SV3);
            SV3Threshold = BitConverter.ToUInt32(instStatus, INDEX_SV3 + 4);
        }
    }
}
