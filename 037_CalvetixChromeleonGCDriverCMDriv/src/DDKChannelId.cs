/*
 * Holds the full identity of one signal channel: interface ID, logical device set and device,
 * signal type, signal ID, trace number and duplication index. AreSame compares this identity field
 * by field with a DriverEngine.ControlChannelID, and CreateControlChannelID builds such an ID from
 * the same values. The constructor sets every field, and the -1 and empty defaults are always
 * overwritten. The duplication index has no getter and is only reached through those two methods.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    public class DDKChannelId
    {
        private UCIFUniqueID _ifID = null;
        private string _logicalDeviceID = string.Empty;
        private string _ucSignalID = string.Empty;
        private SignalType _signalType = default(SignalType);
        private ELogicalDeviceSet _logicalDeviceSetID = ELogicalDeviceSet.NoUse;
        private int _ucTraceNo = -1;
        private int _ddkIndex = -1;

        public DDKChannelId(UCIFUniqueID ifID, ELogicalDeviceSet logicalDeviceSetID, string logicalDeviceID, SignalType signalType, string ucSignalID, int ucTraceNo, int ddkIndex)
        {
            _ifID = ifID;
            _logicalDeviceSetID = logicalDeviceSetID;
            _logicalDeviceID = logicalDeviceID;
            _signalType = signalType;
            _ucSignalID = ucSignalID;
            _ucTraceNo = ucTraceNo;
            _ddkIndex = ddkIndex;
        }

        public bool AreSame(DriverEngine.ControlChannelID channelID)
        {
            // All seven parts must match. The logical device set is compared through its enum
            // name, because ControlChannelID receives it as a string in CreateControlChannelID.
            return (_ifID.AreSame(channelID.IfID)
                && _logicalDeviceID == channelID.LogicalDevcieID
                && _logicalDeviceSetID.ToString() == channelID.LogicalDeviceSetID
                && _signalType == channelID.SignalType
                && _ucSignalID == channelID.UCSignalID
                && _ucTraceNo == channelID.TraceNo
                && _ddkIndex == channelID.DuplicationIndex);
        }

        public string LogicalDeviceID
        {
            get
            {
                return _logicalDeviceID;
            }
        }

        public string SignalID
        {
            get
            {
                return _ucSignalID;
            }
        }

        public ELogicalDeviceSet LogicalDeviceSet
        {
            get
            {
                return _logicalDeviceSetID;
            }
        }

        public UCIFUniqueID UCIFId
        {
            get
            {
                return _ifID;
            }
        }

        public int TraceNo
        {
            get
            {
                return _ucTraceNo;
            }
        }

        public SignalType Signal
        {
            get
            {
                return _signalType;
            }
        }

        /// <summary>
        /// Passes the enum name of the logical device set, in the same form AreSame compares
        /// against.
        /// </summary>
        public DriverEngine.ControlChannelID CreateControlChannelID()
        {
            return new DriverEngine.ControlChannelID(_ifID, _logicalDeviceSetID.ToString(), _logicalDeviceID, _signalType, _ucSignalID, _ucTraceNo, _ddkIndex);
        }
    }
}
