/*
 * Checks the search service that picks chromatogram and spectrum signal settings out of a
 * configuration, and the small value types used to find per-device sequence options and unit type
 * IDs. Each case builds an in-memory Config of Device objects that hold Signal objects. It hands
 * that Config to the one shared ConfigSearchService, then checks either the exact instance
 * returned or the order of a joined "module/signal" string. The stubs only return constants or
 * stored arguments, so every result comes from the service's own filtering and ordering.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Xunit;

public class ChromeleonGCDriverAbstructConfigTests
{
    // The instrument configuration and its devices and signals as the GC configuration classes
    // hand them to the search service: only the members the service reads carry values.
    private class Signal : ISignalSettings
    {
        /// <summary>
        /// Enabled defaults to true, so only the cases about disabled signals pass it; Name, Unit
        /// and Factor stay null or zero.
        /// </summary>
        public Signal(string moduleID, string signalID, SignalType type, bool enabled = true)
        {
            ModuleID = moduleID; SignalID = signalID; Type = type; Enabled = enabled;
        }
        public string SignalID { get; }
        public string ModuleID { get; set; }
        public int TraceNum { get { return 0; } }
        public SignalType Type { get; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
    }

    private class Device : IDeviceSettings
    {
        private List<ISignalSettings> _signals;
        /// <summary>
        /// The params array is copied into a list, and GetSignalSettingsList hands that list out as
        /// is; UpdateSignalSettingsList swaps in the caller's list without copying.
        /// </summary>
        public Device(string moduleID, bool enabled, params ISignalSettings[] signals)
        {
            ModuleID = moduleID; Enabled = enabled; _signals = signals.ToList();
        }
        public bool Enabled { get; }
        public string DeviceName { get; set; }
        public string ModuleID { get; }
        /// <summary>
        /// UnitID and TypeName both echo ModuleID and DeviceOrder is fixed at 0, so a device is
        /// known only by the module name given to its constructor.
        /// </summary>
        public string UnitID { get { return ModuleID; } }
        public int DeviceOrder { get { return 0; } }
        public string TypeName { get { return ModuleID; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public string PackageKey { get; set; }
        public List<ISignalSettings> GetSignalSettingsList() { return _signals; }
        public void UpdateSignalSettingsList(List<ISignalSettings> signalSettingsList) { _signals = signalSettingsList; }
    }

    private class Config : IConfiguration
    {
        /// <summary>
        /// Null entries in devices are kept, which lets a case put a null device in the list;
        /// GetExtractedDeviceSettingsList returns this same list.
        /// </summary>
        public Config(params IDeviceSettings[] devices) { DeviceSettingsList = devices.ToList(); }
        public string DriverName { get { return "GC"; } }
        public bool IsSimulationMode { get { return true; } }
        public string DeviceName { get { return "GC"; } }
        public string PackageKey { get { return "GC"; } }
        public string ConnectionType { get { return "LAN"; } }
        public string ConnectionInfo { get { return "127.0.0.1"; } }
        public bool IsDefault { get { return false; } }
        public List<IDeviceSettings> DeviceSettingsList { get; private set; }
        public List<IDeviceSettings> GetExtractedDeviceSettingsList() { return DeviceSettingsList; }
        public string GetConnectionInfoDisplayItemName() { return "IP address"; }
        public long Line1 { get; set; }
        public long Line2 { get; set; }
        /// <summary>
        /// The XML members throw NotSupportedException, so any path through the service that
        /// reached them would fail the case instead of passing quietly.
        /// </summary>
        public string CrateXML() { throw new NotSupportedException(); }
        public bool UpdateByXML(string systemProvidedConfigXML) { throw new NotSupportedException(); }
        public bool UpdateConfigXML(UCIFUniqueID ucID, string configXML) { throw new NotSupportedException(); }
        public void UpdateDeviceSettings(List<IDeviceSettings> deviceSettingsList) { DeviceSettingsList = deviceSettingsList; }
        /// <summary>
        /// These two updates do nothing, so the connection and general values above never change.
        /// </summary>
        public void UpdateConnectionInfo(string connectionType, string connectionInfo) { }
        public void UpdateGeneral(bool isSimulationMode, string deviceName) { }
    }

    /// <summary>
    /// Static and shared by every case; each call gets its configuration as an argument.
    /// </summary>
    private static readonly ConfigSearchService Service = new ConfigSearchService();

    /// <summary>
    /// Joins in enumeration order, so the string also checks ordering: GC signals FID1 then TCD1
    /// give "GC/FID1,GC/TCD1", and no signals give an empty string.
    /// </summary>
    private static string Ids(IEnumerable<ISignalSettings> signals)
    {
        return string.Join(",", signals.Select(s => s.ModuleID + "/" + s.SignalID));
    }

    // Job: the report lists the used signals of a line (chromatograms and spectra of its devices).
    [Fact]
    public void UsedSignalsOfTheConfigurationAreListedInDeviceThenSignalOrder()
    {
        var config = new Config(
            new Device("GC", true, new Signal("GC", "FID1", SignalType.Chromatogram), new Signal("GC", "TCD1", SignalType.Chromatogram)),
            new Device("MS", true, new Signal("MS", "TIC", SignalType.Spectrum)));

        // Devices come first in list order, then each device's signals in order, so both GC
        // chromatograms come before the MS spectrum.
        Assert.Equal("GC/FID1,GC/TCD1,MS/TIC", Ids(Service.GetAllChromSpectrumSettingsOrdered(config)));
    }

    [Fact]
    public void UsedSignalsSkipNullAndDisabledDevicesAndOtherSignalTypesButNotDisabledSignals()
    {
        // Trace: the null device and the disabled OFF device are skipped whole. Of GC's signals,
        // Scan, Aux and Monitor are dropped by type, while the chromatogram with enabled false is
        // kept. So the list filters on the device's Enabled flag but not on the signal's.
        var config = new Config(
            null,
            new Device("OFF", false, new Signal("OFF", "FID1", SignalType.Chromatogram)),
            new Device("GC", true,
                new Signal("GC", "Scan", SignalType.Scan), new Signal("GC", "Aux", SignalType.Aux),
                new Signal("GC", "Oven", SignalType.Monitor), new Signal("GC", "Unused", SignalType.Chromatogram, enabled: false)));

        Assert.Equal("GC/Unused", Ids(Service.GetAllChromSpectrumSettingsOrdered(config)));
    }

    // Job: a data channel finds its signal settings by module and signal ID.
    [Fact]
    public void ChannelFindsItsSignalSettingsByModuleAndSignalID()
    {
        var fid = new Signal("GC", "FID1", SignalType.Chromatogram);
        var config = new Config(new Device("GC", true, new Signal("GC", "TCD1", SignalType.Chromatogram), fid));

        // Assert.Same proves the stored instance itself is returned; TCD1 comes first in the list
        // but its signal ID does not match.
        Assert.Same(fid, Service.FindChromSpectrumSignalSettings(config, "GC", "FID1"));
    }

    [Fact]
    public void SignalSearchMatchesSignalsOwnModuleSkipsOtherTypesAndGoesOnToLaterDevices()
    {
        // The sub module's spectrum sits under the main device; a same-named monitor comes first
        // and the same IDs on a disabled device are never looked at.
        var wanted = new Signal("SUB", "S1", SignalType.Spectrum);
        // Trace for "SUB"/"S1": the SUB device is disabled and never searched. Under GC the IDs
        // match but the type is Monitor, so the search goes on. Under GC2 the spectrum matches.
        // The match uses the signal's own ModuleID, not the device's.
        var config = new Config(
            new Device("SUB", false, new Signal("SUB", "S1", SignalType.Chromatogram)),
            new Device("GC", true, new Signal("SUB", "S1", SignalType.Monitor)),
            new Device("GC2", true, wanted));

        Assert.Same(wanted, Service.FindChromSpectrumSignalSettings(config, "SUB", "S1"));
        // No signal carries ModuleID "GC", so a device named GC alone does not give a match.
        Assert.Null(Service.FindChromSpectrumSignalSettings(config, "GC", "S1"));
        // "s1" finds nothing, so signal IDs are compared case-sensitively.
        Assert.Null(Service.FindChromSpectrumSignalSettings(config, "SUB", "s1"));
    }

    // Job: per-device sequence options are found by the device's unique ID (driver method
    // conversion) and compared to see whether the configuration changed.
    [Fact]
    public void SequenceOptionsAreFoundByDeviceIDAndComparedWithFlags()
    {
        // The arguments are the device ID, then OverlapEnabled, then FullSequenceDownloadEnabled,
        // as the asserts on the second entry show.
        var options = new List<SequenceProcessInfo>
        {
            new SequenceProcessInfo(new UCIFUniqueID("GC", 0), true, false),
            new SequenceProcessInfo(new UCIFUniqueID("GC", 1), false, true),
        };

        // IsThis is given a fresh UCIFUniqueID, so entries match by module and order values, not
        // by reference.
        SequenceProcessInfo found = options.FirstOrDefault(one => one.IsThis(new UCIFUniqueID("GC", 1)));

        Assert.True(found.FullSequenceDownloadEnabled);
        Assert.False(found.OverlapEnabled);
        // A clone has the same ID and flags, so AreSame reports it unchanged.
        Assert.True(found.Clone().AreSame(found));
        // No entry has module "HS", so FirstOrDefault yields null.
        Assert.Null(options.FirstOrDefault(one => one.IsThis(new UCIFUniqueID("HS", 1))));
    }

    [Fact]
    public void SequenceOptionsDifferWhenAnyFlagOrTheDeviceDiffers()
    {
        var id = new UCIFUniqueID("GC", 0);
        var both = new SequenceProcessInfo(id, true, true);

        // Each comparison changes exactly one of the three compared parts, and any single
        // difference makes AreSame false.
        Assert.False(both.AreSame(new SequenceProcessInfo(id, false, true)));
        Assert.False(both.AreSame(new SequenceProcessInfo(id, true, false)));
        Assert.False(both.AreSame(new SequenceProcessInfo(new UCIFUniqueID("GC", 1), true, true)));
        Assert.True(new SequenceProcessInfo(id, false, false).IsThis(new UCIFUniqueID("GC", 0)));
        // IsThis needs a non-null ID on the options; with null it throws NullReferenceException
        // instead of returning false.
        Assert.Throws<NullReferenceException>(() => new SequenceProcessInfo(null, false, false).IsThis(id));
    }

    [Fact]
    public void UniqueIDComparesModuleAndOrderByValueWhileItsStringCanCollide()
    {
        var id = new UCIFUniqueID("AB", 12);

        Assert.True(id.AreSame(new UCIFUniqueID("AB", 12)));
        Assert.False(id.AreSame(new UCIFUniqueID("AB", 2)));
        Assert.False(id.AreSame(new UCIFUniqueID("AC", 12)));
        Assert.Equal("AB12", id.GetUniqueIDString());
        // Module "AB1" with order 2 gives "AB12", the same as "AB" with 12, because the string is
        // the module then the order with no separator; AreSame still tells them apart by comparing
        // the parts.
        Assert.Equal(id.GetUniqueIDString(), new UCIFUniqueID("AB1", 2).GetUniqueIDString());
        // AreSame needs a non-null argument.
        Assert.Throws<NullReferenceException>(() => id.AreSame(null));
    }

    // Job: a device's logical IDs resolve to unit type IDs.
    [Fact]
    public void UnitTypeTableResolvesLogicalIDsAndGivesEmptyForUnknownOnes()
    {
        // Trace: "INJ1" and "DET1" are added. "DET2" was never added and reads as an empty string,
        // not null. Adding "INJ1" again throws ArgumentException, and the first mapping "SPL"
        // stays.
        var table = new UnitTypeIDTable();
        table.Add("INJ1", "SPL");
        table.Add("DET1", "FID");

        Assert.Equal("FID", table.GetUnitTypeId("DET1"));
        Assert.Equal(string.Empty, table.GetUnitTypeId("DET2"));
        Assert.Throws<ArgumentException>(() => table.Add("INJ1", "WBI"));
        Assert.Equal("SPL", table.GetUnitTypeId("INJ1"));
    }
}
