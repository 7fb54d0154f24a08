/*
 * Identifies a device unit by its module ID paired with its device order, both fixed at
 * construction.
 */
using System.Linq;
using System.Text;

namespace Calvetix.ChromeleonGCDriver.AbstructConfig
{
    public class UCIFUniqueID
    {
        private int _deviceOrder;
        private string _moduleID = string.Empty;

        public UCIFUniqueID(string moduleID, int deviceOrder)
        {
            _moduleID = moduleID;
            _deviceOrder = deviceOrder;
        }

        public string GetModuleID()
        {
            return _moduleID;
        }

        public int GetDeviceOrder()
        {
            return _deviceOrder;
        }

        /// <summary>
        /// Appends the order directly after the module ID with no separator, so module "GC" with
        /// order 2 yields "GC2".
        /// </summary>
        public string GetUniqueIDString()
        {
            StringBuilder uniqueID = new StringBuilder();

            uniqueID.Append(_moduleID);

            uniqueID.Append(_deviceOrder);

            return uniqueID.ToString();
        }

        /// <summary>
        /// Equality requires the same order and the same module ID string, compared by value with
        /// ==.
        /// </summary>
        public bool AreSame(UCIFUniqueID otherID)
        {
            return _deviceOrder == otherID._deviceOrder 
                && _moduleID == otherID._moduleID;
        }
    }
}
