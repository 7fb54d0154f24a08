/*
 * Pairs a unit ID with a device order and joins the two into a single string key.
 */
using System.Text;

namespace Calvetix.ChromeleonGCDriver.AbstructInstrument
{
    public class ModuleUniqueID
    {
        #region private fields
        private int _deviceOrder;
        private string _unitID = string.Empty;
        #endregion

        #region public methods
        public ModuleUniqueID(string unitID, int deviceOrder)
        {
            _unitID = unitID;
            _deviceOrder = deviceOrder;
        }

        public string GetUnitID()
        {
            return _unitID;
        }

        public int GetDeviceOrder()
        {
            return _deviceOrder;
        }

        /// <summary>
        /// Joins the two parts with no separator: unit ID "GC" and order 3 give "GC3".
        /// </summary>
        public string GetUniqueIDString()
        {
            StringBuilder builder = new StringBuilder();
            builder.Append(_unitID);
            builder.Append(_deviceOrder);
            return builder.ToString();
        }
        #endregion
    }

}
