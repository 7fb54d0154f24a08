/*
 * Combines several auto-config elements behind one interface, each keyed by its GetID value and
 * held in a list filled once at construction. SetAutoConfigInfo parses a combined XML, switches
 * each element on or off and hands each enabled element its own XML fragment. GetDeviceInformation
 * then gathers the data elements of every enabled element into one XML under the stored data XML
 * ID, reported against the package ID. Interface lookups go to the element with the matching ID,
 * and driver requests go to subscribers of driverRequest.
 */
using System.Collections.Generic;
using System.Linq;

using Calvetix.GCInfrastructureServices;
using Calvetix.GCUCDriverDomain;

using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.AutoConfigControlInterfaces;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// This class implemend <code>IUCAutoConfigControlIF</code>
    /// 
    /// </summary>
    public class CombinedAutoConfigIF : IUCAutoConfigControlIF
    {

        private ILogger _logger;
        /// <summary>
        /// Falls back to a new DefaultLogger on every read while _logger is null, for example when
        /// the four-argument constructor is given a null logger.
        /// </summary>
        protected ILogger Logger => _logger ?? new DefaultLogger();

        private string _packageID = string.Empty;
        private string _autoConfigDataXMLID = string.Empty;

        private List<CombinedAutoConfigIFElement> _autoConfigIFElementCollection = new List<CombinedAutoConfigIFElement>();

        public CombinedAutoConfigIF()
        {
            _logger = new DefaultLogger();
        }

        public CombinedAutoConfigIF(string packageID, string autoConfigDataXMLID, List<CombinedAutoConfigIFElement> autoConfigIFElementCollection, ILogger logger)
        {
            // Items are copied into this object's own list, so later changes to the caller's list
            // are not seen here; a null collection throws.
            autoConfigIFElementCollection.ForEach(one => { this._autoConfigIFElementCollection.Add(one); });

            _logger = logger;
            _packageID = packageID;
            _autoConfigDataXMLID = autoConfigDataXMLID;
        }

        /// <summary>
        /// This method is to support communicating using IF interfaces. This receives the ID and get interface
        /// for executing some commands.
        /// </summary>
        /// <typeparam name="T">IF Interface type</typeparam>
        /// <param name="id">ID to idenfy IF interface</param>
        /// <param name="autoConfigInterface">Out parameter to receive transmitted interface. If it is not found, it returns null value object</param>
        /// <returns>True:found id interface, False: not defined in this component</returns>
        public bool TryGetInterface<T>(string id, out T autoConfigInterface) where T : class
        {
            // The first element whose ID equals id wins; later elements with the same ID are never
            // reached.
            var found = _autoConfigIFElementCollection.FirstOrDefault(one => one.GetID() == id);

            if (found == null)
            {
                autoConfigInterface = default(T);
                return false;
            }

            return found.TryGetInterface(out autoConfigInterface);
        }

        public void GetDeviceInformation(out string[] deviceID, out string[] autoConfigSettings)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                List<CombinedAutoConfigDataElement> subAutoConfigSettingsCollection = new List<CombinedAutoConfigDataElement>();


                foreach (var one in _autoConfigIFElementCollection)
                {
                    // Elements not marked as using add nothing; if none are enabled, the XML is
                    // built from an empty list.
                    if (one.IsUsing())
                    {
                        var collection = one.Create();
                        collection.ForEach(one2 => { subAutoConfigSettingsCollection.Add(one2); });

                    }
                }

                CombinedAutoConfigData autoConfigData = new CombinedAutoConfigData(_autoConfigDataXMLID, subAutoConfigSettingsCollection);


                // Both output arrays always hold exactly one entry, the package ID and the
                // combined XML.
                deviceID = new string[] { _packageID };
                autoConfigSettings = new string[] { autoConfigData.GetXML() };
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        public void SetAutoConfigInfo(string xmlAutoConfigInfo)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                var info = new CombinedAutoConfigInfo(xmlAutoConfigInfo);

                foreach (var one in _autoConfigIFElementCollection)
                {
                    // Every element's using flag is overwritten on each call, not only the flags
                    // of elements that end up enabled.
                    var isUsing = info.GetUsing(one.GetID());
                    one.SetUsing(isUsing);

                    if (isUsing)
                    {
                        var autoconfigInfo = info.GetAutoConfigInfoXML(one.GetID());

                        // An empty fragment is logged and skipped; the element stays marked as
                        // using but keeps whatever auto-config info it had before.
                        if (string.IsNullOrEmpty(autoconfigInfo))
                        {
                            Logger.LogMessage(ELogLevel.Error, "Autoconfig XML was null. (ID:" + one.GetID() + ")");
                            continue;
                        }

                        one.SetAutoConfigInfo(autoconfigInfo);
                    }
                }
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }

        public event DriverRequestEventHandler driverRequest;

        public void FireDriverRequestEventHandler(string[] identifers, ref IUCDriverRequest[] driverRequestList)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Info);

                if (driverRequest != null)
                {
                    // The array is passed by ref so a handler can replace it for the caller; with
                    // a subscriber present the method returns without the warning.
                    driverRequest(identifers, ref driverRequestList);
                    return;
                }
                Logger.LogMessage(ELogLevel.Warn, "driverRequest event was null.");
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Info);
            }
        }
    }
}
