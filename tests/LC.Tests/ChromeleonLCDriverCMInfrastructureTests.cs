/*
 * Checks the driver's infrastructure services on the data system's host. Messages go to the
 * instrument and device audit trails, with levels mapped to the kit's levels. A device's settings
 * are stored in and read back from its symbol, and the instrument name is derived from the
 * instrument map. KitWithMap answers IDDK calls through a RealProxy so the name tests can pick any
 * map without a host.
 */
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.CMInfrastructure;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Dionex.Chromeleon.Symbols;
using Xunit;
using SymbolAdditionalInfo = Calvetix.ChromeleonGCDriver.Infrastructure.SymbolAdditionalInfo;

public class ChromeleonLCDriverCMInfrastructureTests
{
    // The settings of one configured device, as the configuration hands them to the driver.
    private class PumpSettings : IDeviceSettings
    {
        /// <summary>
        /// Fixed answers for module, unit and order; only name, model, configuration and signals
        /// can be set.
        /// </summary>
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return "LC_PUMP"; } }
        public string UnitID { get { return "1"; } }
        public int DeviceOrder { get { return 0; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        /// <summary>
        /// The XML this yields is what the round-trip test compares with the stored configuration.
        /// </summary>
        public XElement ToXElement()
        {
            return new XElement("Device", new XAttribute("ModuleID", ModuleID), new XElement("DeviceName", DeviceName), new XElement("ModelName", ModelName));
        }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID)
        {
            created = null;
            return false;
        }
    }

    // A kit whose instrument map the test chooses; an instrument's name is its InstrumentID name.
    private class KitWithMap : RealProxy
    {
        /// <summary>
        /// Null means the kit reports no instrument map.
        /// </summary>
        private readonly long? _map;
        public KitWithMap(long? map) : base(typeof(IDDK)) { _map = map; }
        /// <summary>
        /// Any call other than get_InstrumentMap is treated as a name lookup whose first argument
        /// is an InstrumentID, and it returns that value's enum name; any other call fails the
        /// cast.
        /// </summary>
        public override IMessage Invoke(IMessage msg)
        {
            var call = (IMethodCallMessage)msg;
            object result = call.MethodName == "get_InstrumentMap" ? (object)_map : ((InstrumentID)call.Args[0]).ToString();
            // The result is returned with no out arguments and the caller's logical call context.
            return new ReturnMessage(result, null, 0, call.LogicalCallContext, call);
        }
    }

    // ---- jobs ----

    [Fact]
    public void DriverLogMessagesReachTheInstrumentAndDeviceAuditTrailsAtTheConvertedLevel()
    {
        var host = new DDKHost("LC System");
        IDDK ddk = host;
        string instrumentName = new InstrumentNameGetService().GetInstrumentName(ddk);
        var driverLogger = new DriverLogger(this, instrumentName, new AuditActionBeforeLogging(ddk));
        var device = ddk.CreateDevice("Pump", "Pump device");
        // The device logger's name appends "_DeviceName:Pump" and its audit action writes to the
        // device, which shows as the "Pump:" prefix in the trail.
        var deviceLogger = new DriverLogger(this, instrumentName + "_DeviceName:Pump", new DeviceAuditActionBeforeLogging(device));

        driverLogger.LogMessage(EAuditLevel.Message, "Connected.");
        deviceLogger.LogMessage(EAuditLevel.Error, "Leak detected.");

        Assert.Equal("LC System", instrumentName);
        // Message level appears as Information, and Error keeps its name; the entries appear in
        // the order they were logged.
        Assert.Equal(new[] { "[Information] Connected.", "[Error] Pump: Leak detected." }, host.AuditTrail.ToArray());
    }

    [Fact]
    public void StoredDeviceConfigIsReadBackWithItsPackageKeyFromTheDeviceSymbol()
    {
        var host = new DDKHost("LC System");
        var device = ((IDDK)host).CreateDevice("Pump", "Pump device");
        var settings = new PumpSettings { DeviceName = "Pump", ModelName = "LC-20AD" };

        // Stores the package key together with the settings' XML in the symbol's additional
        // information.
        new ConfigInSymbol(device).StoreDeviceConfig("CBM20A", settings);

        var stored = new SymbolAdditionalInfo(((Dionex.Chromeleon.DDK.V2.Symbols.Client.ISymbol)host.Find("Pump")).GetAdditionalInformation());
        Assert.Equal("CBM20A", stored.GetPackageKey());
        // XNode.DeepEquals compares names, attributes and values, so the stored XML must be
        // exactly what ToXElement produced.
        Assert.True(XNode.DeepEquals(settings.ToXElement(), XElement.Parse(stored.GetConfigXML())));
    }

    // ---- rules ----

    [Theory]
    [InlineData(EAuditLevel.Abort, AuditLevel.Critical)]
    [InlineData(EAuditLevel.Error, AuditLevel.Error)]
    [InlineData(EAuditLevel.Warning, AuditLevel.Warning)]
    [InlineData(EAuditLevel.Message, AuditLevel.Information)]
    [InlineData(EAuditLevel.Debug, AuditLevel.Calibration)]
    [InlineData(EAuditLevel.Expert, AuditLevel.Security)]
    [InlineData((EAuditLevel)99, AuditLevel.Security)]
    public void EachDriverLevelHasItsOwnKitLevelAndUnknownOnesFallBackToExpert(EAuditLevel driverLevel, AuditLevel kitLevel)
    {
        // For example, 99 is no defined level and maps to Security like Expert.
        Assert.Equal(kitLevel, AuditLevelConverter.ToDDKAuditLevel(driverLevel));
    }

    [Theory]
    [InlineData((long)(InstrumentID.GenericData | InstrumentID.INSTRUMENT_3), "INSTRUMENT_3")]
    [InlineData((long)(InstrumentID.INSTRUMENT_2 | InstrumentID.INSTRUMENT_4), "INSTRUMENT_2")]
    [InlineData(null, "None")]
    public void TheNameIsThatOfTheLowestInstrumentInTheMapSkippingGenericData(long? map, string expected)
    {
        // The transparent proxy implements IDDK and routes every call to KitWithMap.Invoke.
        var ddk = (IDDK)new KitWithMap(map).GetTransparentProxy();

        Assert.Equal(expected, new InstrumentNameGetService().GetInstrumentName(ddk));
    }
}
