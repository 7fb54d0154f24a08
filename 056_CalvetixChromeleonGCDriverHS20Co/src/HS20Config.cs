/*
 * Holds the HS20 package constants and builds the package configuration: the constructor passes
 * the package key, driver name and a settings factory to the base, and GetDefaultConfigXML returns
 * a helper's Config string.
 */
using Calvetix.ChromeleonGCDriver.InstrumentDomain;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.ChromeleonGCDriver.CMDataHelper;

namespace Calvetix.ChromeleonGCDriver.HS20.Configuration
{
    public class HS20Config : DDKConfiguration
    {
        public const string PACKAGE_KEY = "HS20";
        public const string MODULEID = "SAMPLER";
        public const string MODULEID_IN_PACKAGE = "Calvetix_HS20";
        public const string DRIVER_NAME = "HS-20";

        /// <summary>
        /// The same package key goes to both the base and the settings factory, so the two stay
        /// matched.
        /// </summary>
        public HS20Config()
            : base(PACKAGE_KEY, DRIVER_NAME, new DeviceSettingsFactory(PACKAGE_KEY, new ConverterSignalSettings(), new NullRackSettingsFactory()))
        {
        }

        public string GetDefaultConfigXML()
        {
            // A new helper is built on each call, keyed by the package key and the in-package
            // module ID.
            DeviceSettingsHelper deviceSettingsHelper = new DeviceSettingsHelper(PACKAGE_KEY, MODULEID_IN_PACKAGE);
            return deviceSettingsHelper.Config;
        }
    }
}
