using Calvetix.ChromeleonLCDriver.InstrumentDomain;

namespace Calvetix.ChromeleonLCDriver.LCiSeries.Configuration
{
    /// <summary>
    /// The LCi series configuration: package key "iSeries", its default read from
    /// iSeries_DefaultConfiguration.xml beside the instrument domain assembly.
    /// </summary>
    public class Config : DDKConfiguration
    {
        public static readonly string PACKAGE_KEY = "iSeries";
        public static readonly string DRIVER_NAME = "i-Series";

        public Config()
            : base(
            PACKAGE_KEY,
            DRIVER_NAME,
            new DeviceSettingsFactory(
                PACKAGE_KEY,
                new ConverterSignalSettings(),
                new NullRackSettingsFactory()),
            "iSeries_DefaultConfiguration.xml")
        { }
    }
}
