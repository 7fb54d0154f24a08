/*
 * Identifies a device by its interface ID, logical device set, logical device ID string and its
 * sampler and detector flags. Two IDs match only when all five agree.
 */
using Calvetix.ChromeleonGCDriver.AbstructConfig;


namespace Calvetix.ChromeleonGCDriver.CMDriverDevice
{
    public class DDKDeviceId
    {
        UCIFUniqueID _ifID;
        ELogicalDeviceSet _logicalDeviceSetID;
        string _logicalDeviceID = string.Empty;
        bool _isSampler;
        bool _isDetector;

        public DDKDeviceId(UCIFUniqueID ifID, ELogicalDeviceSet logicalDeviceSetID, string logicalDeviceID, bool isSampler, bool isDetector)
        {
            _ifID = ifID;
            _logicalDeviceSetID = logicalDeviceSetID;
            _logicalDeviceID = logicalDeviceID;
            _isSampler = isSampler;
            _isDetector = isDetector;
        }

        /// <summary>
        /// The interface IDs are compared through their own AreSame, and the logical device string
        /// by value. otherID must not be null, because its fields are read directly.
        /// </summary>
        public bool AreSame(DDKDeviceId otherID)
        {
            if (_ifID.AreSame(otherID._ifID) == false)
            {
                return false;
            }

            if (_isDetector != otherID._isDetector)
            {
                return false;
            }

            if (_isSampler != otherID._isSampler)
            {
                return false;
            }

            if (_logicalDeviceID != otherID._logicalDeviceID)
            {
                return false;
            }

            if (_logicalDeviceSetID != otherID._logicalDeviceSetID)
            {
                return false;
            }

            return true;
        }

        /// <summary>
		/// Logical device ID Name such as INJ, GC etc
		/// </summary>
        public string LogicalDeviceID
        {
            get
            {
                return _logicalDeviceID;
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

    }

}
