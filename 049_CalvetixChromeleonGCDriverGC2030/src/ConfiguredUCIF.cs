/*
 * Pairs an interface object of type T with the module ID and device order it was configured under.
 * The object may be null, so callers can check HasInterface before using UCIF.
 */
namespace Calvetix.ChromeleonGCDriver.GC2030.Configuration
{
    public class ConfiguredUCIF<T> where T : class
    {
        public ConfiguredUCIF(string moduleID, int order, T ucIF)
        {
            this._moduleID = moduleID;
            this._order = order;
            this._interface = ucIF;
        }

        public bool HasInterface()
        {
            return this._interface != null;
        }

        public T UCIF { get { return this._interface; } }

        public string ModuleID { get { return this._moduleID; } }

        public int DeviceOrder { get { return this._order; } }

        private T _interface;
        private int _order;
        /// <summary>
        /// The empty default is always replaced by the constructor's argument, which may be null.
        /// </summary>
        private string _moduleID = string.Empty;
    }
}
