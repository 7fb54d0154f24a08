/*
 * Holds a module ID and a device order, both set once at construction, and joins them into one
 * string key.
 */
using System.Text;


namespace Calvetix.ChromeleonDriver.AbstructInstrument
{
    public class ModuleUniqueID
    {
        private int _deviceOrder;
        private string _moduleID = string.Empty;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public ModuleUniqueID(string moduleID, int deviceOrder)
        {
            this._moduleID = moduleID;
            this._deviceOrder = deviceOrder;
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
        /// Appends the order's digits straight after the ID with no separator, so "AB" and 12 give
        /// "AB12"; a null ID gives just "12".
        /// </summary>
        public string GetUniqueIDString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(_moduleID);
            sb.Append(_deviceOrder);

            return sb.ToString();
        }
    }
}
