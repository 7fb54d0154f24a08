/*
 * Runs the host-side configuration class GCConfig against module classes that it loads by
 * reflection from a package definition written to disk. Package() writes Def.xml into a uniquely
 * named folder and a KEY_PackageInfo.xml file beside the driver assembly. NewConfig feeds detected
 * device settings into a fresh GCConfig, and ReadBack sends a configuration through CrateXML and
 * UpdateByXML the way the driver receives it. GCConfig creates the module instances itself, so the
 * tests can only observe them through static state: GcProcessIF.MethodsSet and
 * GcControlIF.Disposed. The constructor resets that state before each test and Dispose deletes the
 * files afterwards.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using Calvetix.ChromeleonGCDriver.Configuration;
using Calvetix.ChromeleonGCDriver.GC2030.Configuration;
using Calvetix.GCDriver.PluginSupportIF;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

// The GC2030 family's host-side configuration (part 049): GCConfig as the config plug-in and the
// driver use it, over module classes that a package definition names.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverGC2030ConfigurationTests : IDisposable
{
    /// <summary>
    /// Package folders created during one test; Dispose deletes each one recursively, which also
    /// removes the Def.xml inside it.
    /// </summary>
    private readonly List<string> _folders = new List<string>();
    /// <summary>
    /// PackageInfo files lie directly in the driver folder rather than in a package folder, so they
    /// are deleted one by one.
    /// </summary>
    private readonly List<string> _files = new List<string>();

    /// <summary>
    /// xUnit builds a new instance for every test, so the static state shared by the module classes
    /// starts from zero in each test.
    /// </summary>
    public ChromeleonGCDriverGC2030ConfigurationTests()
    {
        // MethodsSet and Disposed are static because GCConfig creates the module objects itself;
        // without this reset, counts and method records from earlier tests would leak into the
        // assertions.
        GcProcessIF.MethodsSet.Clear();
        GcControlIF.Disposed = 0;
    }

    public void Dispose()
    {
        // Recursive delete, because each folder still holds its Def.xml.
        foreach (string folder in _folders)
            Directory.Delete(folder, true);
        foreach (string file in _files)
            File.Delete(file);
    }

    // ---- module stand-ins, created by the package definition as the driver deploys them ----

    // A GC config IF: its settings list units (<Unit id type name line main chrom aux>), injectors,
    // the sequence mode, pressure digits and the wait before a full sequence.
    public class GcConfigIF : IUCConfigIFChromTrace, IUCConfigIFAuxTrace, IUCConfigIFInjector,
        IUCConfigIFSequenceProcessModes, IGCConfigIFModules, IGCConfigIFInjector
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        /// <summary>
        /// Starts as an empty GC element, so queries made before SetConfigSettings see no units and
        /// no injectors, and two pressure digits.
        /// </summary>
        private XElement _settings = new XElement("GC");

        /// <summary>
        /// ConfiguredProcessIFs_ValidatorsOnlyForInjectorsThatValidateSequences_UnknownDeviceGivesNull
        /// expects GetDefaultConfigXML("AUX") to return exactly this text.
        /// </summary>
        public void GetDefaultConfigSettings(out string xml) { xml = "<GC><Model>Default</Model></GC>"; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo(); }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        /// <summary>
        /// The Model element becomes the options' ModuleID; the first test expects the value from
        /// GcSettings back as the device's ModelName.
        /// </summary>
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("GC") { ModuleID = (string)_settings.Element("Model") }; }

        /// <summary>
        /// Splits a comma-separated attribute into IDs without trimming them. A missing or empty
        /// attribute gives an empty list, so a unit with no chrom or aux attribute contributes no
        /// signals. For example, aux="Inj2InjTemp" gives ["Inj2InjTemp"].
        /// </summary>
        private static List<string> Ids(XElement unit, string kind)
        {
            string ids = (string)unit.Attribute(kind);
            return string.IsNullOrEmpty(ids) ? new List<string>() : ids.Split(',').ToList();
        }
        /// <summary>
        /// Collects the IDs of one kind from all units in document order, so the order of the Unit
        /// elements sets the trace numbers. For GcSettings, "chrom" gives ["Signal1"] and "aux"
        /// gives ["Inj2InjTemp"].
        /// </summary>
        private List<string> Signals(string kind) { return _settings.Elements("Unit").SelectMany(u => Ids(u, kind)).ToList(); }

        /// <summary>
        /// Produces one module info per Unit, in document order; ReadConfiguration expects GCMain,
        /// Inj2, Det1 in that order. A missing line becomes Line1, and Enum.Parse throws on an
        /// unknown line name. Missing type and name become empty strings, and missing main becomes
        /// false. The flag after the constant false is true only when the unit lists chrom IDs.
        /// </summary>
        public List<GCModuleInfo> GetModulesInfo()
        {
            return _settings.Elements("Unit").Select(u => new GCModuleInfo(
                (EGCModuleLine)Enum.Parse(typeof(EGCModuleLine), (string)u.Attribute("line") ?? "Line1"),
                (string)u.Attribute("id"), (string)u.Attribute("type") ?? string.Empty, (string)u.Attribute("name") ?? string.Empty,
                (bool?)u.Attribute("main") ?? false, false, Ids(u, "chrom").Count > 0, Ids(u, "chrom"), Ids(u, "aux"))).ToList();
        }
        /// <summary>
        /// Reads two digits when the Digits element is missing; GcSettings gives 1, which the
        /// symbol test expects as PressureUnitDigits.
        /// </summary>
        public int GetPressureUnitDigits() { return (int?)_settings.Element("Digits") ?? 2; }

        public int GetTotalNumberOfChromTraces() { return Signals("chrom").Count; }
        /// <summary>
        /// The trace number n is 1-based: trace 1 reads index 0. A value of 0 or one past the count
        /// throws ArgumentOutOfRangeException. The signal list is rebuilt on every call.
        /// </summary>
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info) { info = new UCChromTraceInfo { TraceName = Signals("chrom")[n - 1], YAxisTitle = "pA", SignalID = Signals("chrom")[n - 1] }; }
        public int GetTotalNumberOfAuxTraces() { return Signals("aux").Count; }
        public void GetAuxTraceInfo(int n, out IUCAuxTraceInfo info) { info = new UCAuxTraceInfo { TraceName = Signals("aux")[n - 1], YAxisTitle = "degC", SignalID = Signals("aux")[n - 1] }; }

        public void GetInjectorInfo(out IUCInjectorInfo info)
        {
            // Builds one inject location per Injector element; its id serves as both the location
            // ID and the single description ID.
            info = new UCInjectorInformation
            {
                InjectLocation = _settings.Elements("Injector").Select(i => (IUCInjectLocationType)new UCInjectLocationType
                {
                    LocationID = (string)i.Attribute("id"),
                    InjectorDescriptions = new IUCInjectorDescription[] { new UCInjectorDescription { ID = (string)i.Attribute("id") } }
                }).ToArray()
            };
        }
        /// <summary>
        /// Places every injector on Line1 with the same position and volume ranges, whatever the
        /// settings hold.
        /// </summary>
        public List<GCInjectorInfo> GetInjectorInfo()
        {
            return _settings.Elements("Injector").Select(i => new GCInjectorInfo(EGCModuleLine.Line1, (string)i.Attribute("id"),
                new GCInjectorPositionInfo(1, 150, 1), new GCInjectorVolumeInfo(0.1, 10, 1, 1, "uL"))).ToList();
        }
        public void GetSequenceProcessingMode(out ESequenceProcessModes supported, out ESequenceProcessModes defaultMode, out bool normal)
        {
            // The supported mode comes from the Mode element, with eNormalSequence when it is
            // missing, and Enum.Parse throws on unknown text. SequenceProcessInfos expects
            // eNextSampleOverlap to enable overlap, eFullSequenceDownload to enable full download,
            // and neither for the default.
            supported = (ESequenceProcessModes)Enum.Parse(typeof(ESequenceProcessModes), (string)_settings.Element("Mode") ?? "eNormalSequence");
            defaultMode = ESequenceProcessModes.eNormalSequence;
            normal = true;
        }
    }

    // The GC's control IF: waits <Wait> seconds before a full sequence; counts its disposals.
    public class GcControlIF : IUCControlIFBase, IGCControlFullSequence, IDisposable
    {
        /// <summary>
        /// Counts Dispose calls across all instances; GCConfig creates and disposes these objects
        /// internally, so this count is the only trace the timeout test can check.
        /// </summary>
        public static int Disposed;
        public event LogErrorEventHandler LogError;
        public event DeviceNotificationEventHandler DeviceNotification;
        public event DriverRequestEventHandler DriverRequest;
        private XElement _settings = new XElement("GC");

        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        /// <summary>
        /// The wait is read from the settings last passed to SetConfigSettings, and is 0 when Wait
        /// is missing.
        /// </summary>
        public int WaitStartTimeoutSec { get { return (int?)_settings.Element("Wait") ?? 0; } }
        public bool IsReadyToStartFullSequence() { return true; }
        public void Dispose() { Disposed++; }
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo) { }
        public void InitializeDevice() { }
        public void DownloadConfigSettings(string xml) { }
        public void TerminateDevice() { }
        public void StartRun() { }
        public void AbortRun() { }
        public void SetInstrumentInfo(string tempPath, string instID) { }
    }

    // A method process IF without autosampler, runtime or trace support.
    public class PlainProcessIF : IUCProcessIFMethod
    {
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = string.Empty; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        /// <summary>
        /// Records into GcProcessIF.MethodsSet, so tests on the AUX module can check the restore of
        /// the default method in the same list.
        /// </summary>
        public void SetMethodSettings(string xml) { GcProcessIF.MethodsSet.Add(xml); }
        /// <summary>
        /// Always returns the default method, whatever was set before.
        /// </summary>
        public void GetMethodSettings(out string xml) { xml = GcProcessIF.DefaultMethod; }
        public void GetDefaultMethodSettings(out string xml) { xml = GcProcessIF.DefaultMethod; }
        public bool ValidateEntireMethod() { return true; }
    }

    // The GC's process IF: the method sets the run time (<Run>) and the highest vial (<MaxVial>);
    // volumes up to 10 uL are valid; vial "jam" makes the check throw.
    public class GcProcessIF : IUCProcessIFChromTrace, IUCProcessIFAutosampler, IUCProcessDeviceGroupRuntime, IUCProcessIFValidateSequence
    {
        /// <summary>
        /// Tests compare MethodsSet.Last() with this exact string to prove that the executor
        /// restored the default, so the restore must pass this text unchanged.
        /// </summary>
        public const string DefaultMethod = "<Method><Run>5</Run><MaxVial>150</MaxVial></Method>";
        /// <summary>
        /// Shared by every GcProcessIF and PlainProcessIF instance, in call order; the test
        /// constructor clears it.
        /// </summary>
        public static readonly List<string> MethodsSet = new List<string>();
        public event LogEntryEventHandler LogEntry;
        public event DriverRequestEventHandler DriverRequest;
        /// <summary>
        /// Starts with the default method parsed, so the run time and the highest vial can be read
        /// before any SetMethodSettings.
        /// </summary>
        private XElement _method = XElement.Parse(DefaultMethod);

        public void SetConfigSettings(string xml) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = string.Empty; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        /// <summary>
        /// Records the text before parsing, so malformed XML is still recorded before
        /// XElement.Parse throws.
        /// </summary>
        public void SetMethodSettings(string xml) { MethodsSet.Add(xml); _method = XElement.Parse(xml); }
        /// <summary>
        /// Returns XElement's formatted text rather than the text that was set, which is why one
        /// test compares the result against XElement.Parse(DefaultMethod).ToString().
        /// </summary>
        public void GetMethodSettings(out string xml) { xml = _method.ToString(); }
        public void GetDefaultMethodSettings(out string xml) { xml = DefaultMethod; }
        public bool ValidateEntireMethod() { return true; }

        /// <summary>
        /// The trace number is ignored; the explicit double cast throws if the current method has
        /// no Run element.
        /// </summary>
        public void GetChromTraceRunInfo(int n, out IUCChromTraceRunInfo info) { info = new UCChromTraceRunInfo { RunTime = (double)_method.Element("Run") }; }
        public void GetDeviceRuntime(out double runtime, out string groupID) { runtime = (double)_method.Element("Run"); groupID = "GC"; }
        public void SetDeviceRuntime(double runtime) { }

        /// <summary>
        /// A vial is valid only when it parses as an integer from 1 up to the current method's
        /// MaxVial. With MaxVial 20, vial "25" fails with "No vial 25 on AOC20i"; with the default
        /// method's 150 it passes.
        /// </summary>
        public bool ValidateVial(string injectorID, string vial, out string error)
        {
            // The throw comes before any parsing;
            // ValidateVial_RestoresTheDefaultMethodEvenWhenTheCheckThrows uses it.
            if (vial == "jam") throw new InvalidOperationException("tray jammed");
            int no;
            bool ok = int.TryParse(vial, out no) && 1 <= no && no <= (int)_method.Element("MaxVial");
            error = ok ? string.Empty : "No vial " + vial + " on " + injectorID;
            return ok;
        }
        public bool ValidateInjectionVolume(string injectorID, double volume, string vial, out string error)
        {
            // Valid volumes lie in the half-open range from just above 0 up to 10 inclusive. 20.0
            // fails with "Volume 20 uL too large for vial 25", and 1.0 passes; the double is
            // formatted with the current culture.
            bool ok = 0 < volume && volume <= 10;
            error = ok ? string.Empty : "Volume " + volume + " uL too large for vial " + vial;
            return ok;
        }
        public void GetDefaultVolume(string injectorID, out double volume, out string units) { volume = 1; units = "uL"; }
        public void GetValidVolumeDescription(string injectorID, out string shortLabel, out string message) { shortLabel = message = "0.1-10 uL"; }
        public void GetDefaultVial(string injectorID, out string vial) { vial = "1"; }
        /// <summary>
        /// Never advances: it returns the current vial and false.
        /// </summary>
        public bool IncrementVial(string injectorID, string currentVial, int incrementBy, out string nextVial) { nextVial = currentVial; return false; }
        public void GetValidVialDescription(string injectorID, out string shortLabel, out string message) { shortLabel = message = "1-150"; }

        public void StartSequenceValidation() { }
        public void AddMethodSettings(int idMethod, string xml) { }
        public void AddPretreatSettings(int idPretreat, string xml) { }
        public void SetSequence(IUCSequence sequence) { }
        public void EndSequenceValidation() { }
        /// <summary>
        /// Always reports success with null errors.
        /// </summary>
        public ESequenceValidationResult ValidateSequence(out IUCSequenceErrors errors) { errors = null; return ESequenceValidationResult.Success; }
    }

    // A headspace sampler made of sub-modules: its settings hold <Sub id="AUTOCONFIG-ID"> with each
    // sub-module's own settings.
    public class HsCombinedConfigIF : IUCConfigIFCombinedConfig
    {
        public event DriverRequestEventHandler DriverRequest;
        public event LogEntryEventHandler LogEntry;
        private XElement _settings = new XElement("HS");

        public void GetDefaultConfigSettings(out string xml) { xml = "<HS />"; }
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo(); }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions("HS") { ModuleID = "HS-20" }; }
        /// <summary>
        /// Fills the caller's array by position, so the i-th Sub goes into slot i; the array must
        /// have at least as many slots as there are Sub elements, or an IndexOutOfRangeException
        /// follows. Each entry pairs the Sub's id with its first child element serialized, and a
        /// Sub without children makes First() throw. The ids HSS-AC and HST-AC match the
        /// AutoConfigIDs that Module builds for the sub-modules.
        /// </summary>
        public void GetModuleConfigurations(ref IUCCombinedConfigModuleInfo[] moduleInfos)
        {
            List<XElement> subs = _settings.Elements("Sub").ToList();
            for (int i = 0; i < subs.Count; i++)
                moduleInfos[i] = new UCCombinedConfigModuleInfo((string)subs[i].Attribute("id"), subs[i].Elements().First().ToString());
        }
    }

    /// <summary>
    /// Identifies a trace for GetMethodRunInfo by signal type and trace number; IfID is always GC
    /// with order 0.
    /// </summary>
    private sealed class Channel : IChannelInfoID
    {
        public Channel(SignalType type, int traceNo) { SignalType = type; TraceNo = traceNo; }
        public UCIFUniqueID IfID { get { return new UCIFUniqueID("GC", 0); } }
        public int TraceNo { get; private set; }
        public SignalType SignalType { get; private set; }
    }

    /// <summary>
    /// Writes the absolute location of the type's assembly and its FullName. For nested classes the
    /// FullName contains '+', as in ChromeleonGCDriverGC2030ConfigurationTests+GcConfigIF, which is
    /// the form that reflection lookup by name accepts.
    /// </summary>
    private static string Component(string element, Type type)
    {
        return "<" + element + "><RelativeAssemblyPath>" + type.Assembly.Location + "</RelativeAssemblyPath><ClassName>" +
               type.FullName + "</ClassName></" + element + ">";
    }

    /// <summary>
    /// Derives the IDs from one id: for "GC" the AutoConfigID is "GC-AC" and the RoleID is
    /// "GCRole", which the first test expects as the device's UnitID. The components follow in the
    /// order given.
    /// </summary>
    private static string Module(string tag, string id, string name, params string[] components)
    {
        return "<" + tag + "><ID>" + id + "</ID><AutoConfigID>" + id + "-AC</AutoConfigID><NameResource>" + name + "</NameResource><RoleID>" + id + "Role</RoleID>" +
               string.Concat(components) + "</" + tag + ">";
    }

    // A package as the driver deploys it: KEY_PackageInfo.xml beside the infrastructure assembly.
    private string Package()
    {
        // The package info file has to lie in the same folder as the assembly that holds
        // UCCreator.
        string driverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);
        // A fresh GUID in "N" format (32 hex digits, no hyphens) keeps packages from different
        // tests apart; the key begins with a letter.
        string key = "G" + Guid.NewGuid().ToString("N");
        string folder = Path.Combine(driverFolder, key);
        Directory.CreateDirectory(folder);
        _folders.Add(folder);
        // GC gets config, control and process IFs; AUX gets config and PlainProcessIF but no
        // control IF, so only GC appears among the configured control IFs. HS is a combined
        // category with a combined config IF and the sub-modules HSS and HST.
        File.WriteAllText(Path.Combine(folder, "Def.xml"),
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            Module("ModuleCategory", "GC", "CalvetixGC2030", Component("ConfigIF", typeof(GcConfigIF)), Component("ControlIF", typeof(GcControlIF)), Component("ProcessIF", typeof(GcProcessIF))) +
            Module("ModuleCategory", "AUX", "AuxUnit", Component("ConfigIF", typeof(GcConfigIF)), Component("ProcessIF", typeof(PlainProcessIF))) +
            "<CombinedModuleCategory><ID>HS</ID><AutoConfigID>HS-AC</AutoConfigID><NameResource>HS20</NameResource>" + Component("CombinedConfigIF", typeof(HsCombinedConfigIF)) +
            Module("SubModuleCategory", "HSS", "Sampler", Component("ConfigIF", typeof(GcConfigIF))) +
            Module("SubModuleCategory", "HST", "Trap", Component("ConfigIF", typeof(GcConfigIF))) +
            "</CombinedModuleCategory></PackageDefinition>");
        // The file name is the key plus "_PackageInfo.xml"; the file points to Def.xml and to the
        // package folder.
        File.WriteAllText(Path.Combine(driverFolder, key + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>Def.xml</PackageDefinition><Path>" + folder + "</Path></PackageInfo>");
        _files.Add(Path.Combine(driverFolder, key + "_PackageInfo.xml"));
        return key;
    }

    /// <summary>
    /// Holds GCMain, the main unit, with no signals; Inj2 with one aux signal; Det1 with one chrom
    /// signal; and the injector AOC20i. Some tests edit this text with string.Replace, so the
    /// attribute text must stay exactly as written.
    /// </summary>
    private const string GcSettings =
        "<GC><Model>GC-2030</Model><Digits>1</Digits><Wait>90</Wait><Mode>eNextSampleOverlap</Mode>" +
        "<Unit id=\"GCMain\" main=\"true\" />" +
        "<Unit id=\"Inj2\" type=\"SPL\" name=\"INJ2\" line=\"Line1\" aux=\"Inj2InjTemp\" />" +
        "<Unit id=\"Det1\" type=\"FID\" name=\"DET1\" line=\"Line1\" chrom=\"Signal1\" />" +
        "<Injector id=\"AOC20i\" /></GC>";

    // The config plug-in's path: the detected GC goes in as device settings of the package.
    private static GCConfig NewConfig(string key, params IDeviceSettings[] devices)
    {
        var config = new GCConfig();
        // The Driver block sets the package key and device name and sets IsDefault to true; the
        // detected devices are added afterwards.
        config.UpdateByXML("<Configuration><Driver><PackageKey>" + key + "</PackageKey><DeviceName>GC</DeviceName><IsDefault>true</IsDefault></Driver></Configuration>");
        config.UpdateDeviceSettings(devices.ToList());
        return config;
    }

    private static GCConfig ReadBack(GCConfig written)
    {
        var config = new GCConfig();
        // Reads a new instance from the written XML (the method is spelled CrateXML) and requires
        // the parse to succeed.
        Assert.True(config.UpdateByXML(written.CrateXML()));
        return config;
    }

    // ---- jobs ----

    // A new configuration is made, written to the instrument XML and read back by the driver.
    [Fact]
    public void NewConfiguration_WrittenAndReadBack_KeepsDriverDevicesAndSignals()
    {
        string key = Package();
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0));
        config.UpdateGeneral(true, "Nexis 1");
        config.UpdateConnectionInfo("TCPIP", "10.0.0.5");
        config.Line1 = 3;
        config.Line2 = 4;

        string xml = config.CrateXML();
        var read = new GCConfig();
        Assert.True(read.UpdateByXML(xml));

        // Line1 and Line2 read back as long values, hence 3L and 4L; IsDefault reads back false
        // although NewConfig set it to true.
        Assert.Equal(new object[] { key, true, "Nexis 1", "TCPIP", "10.0.0.5", 3L, 4L, false, "GC" },
            new object[] { read.PackageKey, read.IsSimulationMode, read.DeviceName, read.ConnectionType, read.ConnectionInfo, read.Line1, read.Line2, read.IsDefault, read.DriverName });
        IDeviceSettings device = Assert.Single(read.DeviceSettingsList);
        // The device order is 0, the unit ID is the RoleID built by Module, the model is
        // GcSettings' Model element, and the settings come back unchanged.
        Assert.Equal(new object[] { "GC", "Calvetix GC2030", "GCRole", 0, "GC-2030", GcSettings },
            new object[] { device.ModuleID, device.DeviceName, device.UnitID, device.DeviceOrder, device.ModelName, device.CBMConfiguration });
        // Chromatograms come before aux signals; the chrom signal is named after its detector's
        // device name plus "_ch", and the aux signal keeps its ID as its name.
        Assert.Equal(new[] { "Signal1=Detector_1_ch:Chromatogram", "Inj2InjTemp=Inj2InjTemp:Aux" },
            device.GetSignalSettingsList().Select(s => s.SignalID + "=" + s.Name + ":" + s.Type));
        // Writing the read-back configuration gives the same XML, so a round trip changes nothing.
        Assert.Equal(xml, read.CrateXML());
    }

    // The driver finds devices, signals, modules and injectors of the configuration it was handed.
    [Fact]
    public void ReadConfiguration_FindsDevicesSignalsModulesAndInjectors()
    {
        string key = Package();
        GCConfig config = ReadBack(NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0)));

        // Units get numbered device names by kind; the main unit gets an empty name, as does an
        // unknown signal ID.
        Assert.Equal("Inlet_1", config.GetDDKDeviceName("Inj2"));
        Assert.Equal("Detector_1", config.GetDDKDeviceName("Det1"));
        Assert.Equal(string.Empty, config.GetDDKDeviceName("GCMain"));
        Assert.Equal("Detector_1_ch", config.GetDDKSignalName("Signal1"));
        Assert.Equal(string.Empty, config.GetDDKSignalName("Signal9"));

        var gc = new UCIFUniqueID("GC", 0);
        // Module infos are keyed by unique ID; filtering on GC order 0 keeps the order of the Unit
        // elements.
        Assert.Equal(new[] { "GCMain", "Inj2", "Det1" }, config.GetGCModuleInfoList().Where(p => p.Key.AreSame(gc)).Select(p => p.Value.LogicalDeviceID));
        Assert.Equal(new[] { "AOC20i" }, config.GetGCInjectorInfo().Select(i => i.InjectorTypeID));
        Assert.Equal(new[] { "AOC20i" }, config.GetPossibleInjectorIDs(gc));
        // No device has order 1, so no injector IDs are found for it.
        Assert.Empty(config.GetPossibleInjectorIDs(new UCIFUniqueID("GC", 1)));

        string logicalID, unitName;
        // Maps a signal ID to its unit's logical ID and name, here "Inj2/INJ2"; a module order
        // that has no device gives null.
        SignalParentInfoProvider parents = config.GetSignalParentInfoProvider("GC", 0);
        Assert.True(parents.TryGetInfo("Inj2InjTemp", out logicalID, out unitName));
        Assert.Equal("Inj2/INJ2", logicalID + "/" + unitName);
        Assert.True(parents.TryGetInfo("Signal1", out logicalID, out unitName));
        Assert.Equal("Det1/DET1", logicalID + "/" + unitName);
        Assert.False(parents.TryGetInfo("Signal9", out logicalID, out unitName));
        Assert.Null(config.GetSignalParentInfoProvider("GC", 1));
    }

    // The user renames units in the logical ID name table; the names are saved and name the DDK devices.
    [Fact]
    public void DeviceNames_RenamedByTheUser_AreSavedAndNameTheDevices()
    {
        string key = Package();
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0));

        // Only units with a name attribute are listed, so GCMain is missing; UnitID shows the name
        // attribute and Line shows the line attribute.
        List<DeviceNameSettings> names = config.CreateDeviceNameSettings();
        Assert.Equal(new[] { "Line1/INJ2/Inlet_1", "Line1/DET1/Detector_1" }, names.Select(n => n.Line + "/" + n.UnitID + "/" + n.Name));
        // Changing the returned object changes what the configuration writes, so the list holds
        // the configuration's own entries.
        names[0].Name = "FrontInlet";

        GCConfig read = ReadBack(config);
        Assert.Equal("FrontInlet", read.GetDDKDeviceName("Inj2"));
        Assert.Equal(new[] { "FrontInlet", "Detector_1" }, read.CreateDeviceNameSettings().Select(n => n.Name));
    }

    // Sequence editing checks a cell's vial and volume with the injector's process IF, which goes
    // back to its default method afterwards.
    [Fact]
    public void ProcessIFExecutor_ChecksVialAndVolume_ThenRestoresTheDefaultMethod()
    {
        string key = Package();
        GCConfig config = ReadBack(NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0)));
        // Looks up the executor by injector ID.
        ProcessIFExecutor executor = config.GetProcessIFExecuter("AOC20i");
        const string method = "<Method><Run>12.5</Run><MaxVial>20</MaxVial></Method>";

        // Both checks run against the given method (MaxVial 20) and both errors are returned;
        // afterwards the last method set is the default again.
        VialValidationResult bad = executor.ValidateVial(method, "AOC20i", "25", 20.0);
        Assert.Equal("No vial 25 on AOC20i|Volume 20 uL too large for vial 25", bad.PositionResult + "|" + bad.VolumeResult);
        Assert.Equal(GcProcessIF.DefaultMethod, GcProcessIF.MethodsSet.Last());

        // Without a method, the check runs against the default method, whose MaxVial is 150, so
        // vial 25 and 1 uL both pass.
        VialValidationResult good = executor.ValidateVial("AOC20i", "25", 1.0);
        Assert.Equal("|", good.PositionResult + "|" + good.VolumeResult);

        Assert.Equal(12.5, executor.GetMethodRunTime(method));
        var chrom = new Channel(SignalType.Chromatogram, 1);
        // Only the chromatogram channel gets run info; the aux and spectrum channels are dropped.
        KeyValuePair<Channel, IUCTraceRunInfoBase> run = Assert.Single(executor.GetMethodRunInfo(method, new List<Channel> { chrom, new Channel(SignalType.Aux, 1), new Channel(SignalType.Spectrum, 1) }));
        Assert.Same(chrom, run.Key);
        Assert.Equal(12.5, run.Value.RunTime);
        Assert.Equal(GcProcessIF.DefaultMethod, GcProcessIF.MethodsSet.Last());
        Assert.True(executor.UCId.AreSame(new UCIFUniqueID("GC", 0)));
        // The lookup by unique ID returns the same executor instance as the lookup by injector.
        Assert.Same(executor, config.GetProcessIFExecuter(new UCIFUniqueID("GC", 0)));
    }

    // The driver publishes each extracted device as a symbol's additional info; the method editor
    // rebuilds the device settings from it.
    [Fact]
    public void SymbolAdditionalInfo_OfEachDevice_RebuildsItsSettings()
    {
        string key = Package();
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0));
        // The rename is made on the live name table, without a ReadBack, and already shows in the
        // symbol info.
        config.CreateDeviceNameSettings()[1].Name = "BackFID";

        GCSymbolAddInfo info = Assert.Single(config.GetExtractedDeviceSettingsInSymbol());
        Assert.Equal("GC", info.ModuleID);
        // The factory rebuilds device settings from the symbol's XML alone; the display name and
        // pressure digits survive the trip.
        IGCDeviceSettings device = new DeviceSettingsFactory().Create(info.SymbolAditionalInfoXML);

        Assert.Equal(new object[] { key, "GC", "Calvetix GC2030", 1 }, new object[] { device.PackageKey, device.ModuleID, device.DeviceName, device.PressureUnitDigits });
        GCModuleDisplayNameSettings names = device.CreateGCNameSettings();
        Assert.Equal("BackFID", names.GetDisplayName("Det1"));
        Assert.Equal(new[] { "Signal1", "Inj2InjTemp" }, device.GetSignalSettingsList().Select(s => s.SignalID));
    }

    // ---- rules and error paths ----

    [Fact]
    public void UpdateByXML_WithoutDriverEntry_FailsAndKeepsTheConfiguration()
    {
        string key = Package();
        GCConfig config = ReadBack(NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0)));

        // XML without a Driver entry returns false and leaves the package key, device names and
        // executors as they were.
        Assert.False(config.UpdateByXML("<Configuration><Other /></Configuration>"));

        Assert.Equal(key, config.PackageKey);
        Assert.Equal("Inlet_1", config.GetDDKDeviceName("Inj2"));
        Assert.NotNull(config.GetProcessIFExecuter("AOC20i"));
    }

    // Missing or malformed values read as defaults; without a DeviceList the devices held stay.
    [Fact]
    public void UpdateByXML_ReadsMissingOrMalformedValuesAsDefaults_AndKeepsDevicesWithoutDeviceList()
    {
        string key = Package();
        GCConfig config = ReadBack(NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0)));

        // The text "True" for IsSimulationMode is expected to read as false, and "x" for Line1 as
        // 0; the missing fields fall back to defaults, and the held devices remain since there is
        // no DeviceList.
        Assert.True(config.UpdateByXML("<Configuration><Driver><PackageKey>" + key + "</PackageKey><IsSimulationMode>True</IsSimulationMode>" +
                                       "<Line1>x</Line1><Line2>2</Line2></Driver></Configuration>"));

        Assert.Equal(new object[] { false, 0L, 2L, string.Empty, false }, new object[] { config.IsSimulationMode, config.Line1, config.Line2, config.ConnectionType, config.IsDefault });
        Assert.Equal("GC", Assert.Single(config.DeviceSettingsList).ModuleID);
        Assert.Equal("Inlet_1", config.GetDDKDeviceName("Inj2"));
    }

    [Fact]
    public void ConnectionInfoDisplayItemName_NamesTcpIpAndUsb_ElseShowsTheTypeItself()
    {
        // A fresh configuration suffices here because the display name depends only on the
        // connection type.
        var config = new GCConfig();
        config.UpdateConnectionInfo("TCPIP", "10.0.0.5");
        // TCPIP and USB get fixed labels; any other type is shown as given, and
        // UpdateConnectionInfo leaves IsDefault false.
        Assert.Equal("TCP/IP (GC2030:10001)", config.GetConnectionInfoDisplayItemName());
        config.UpdateConnectionInfo("USB", "1");
        Assert.Equal("USB (GC2030)", config.GetConnectionInfoDisplayItemName());
        config.UpdateConnectionInfo("COM", "1");
        Assert.Equal("COM", config.GetConnectionInfoDisplayItemName());
        Assert.False(config.IsDefault);
    }

    // Reading the stored name table again replaces what the table holds.
    [Fact]
    public void NameTableReadTwice_HoldsEachEntryOnce_AndTheNamesOfTheLastRead()
    {
        var table = new LogicalIDNameTable();
        table.Add("GC", "Inj1", "Inlet_1");
        var saved = new XElement("Config", table.ToXElement());
        // Only the saved copy's name is changed, so the second UpdateByElement must take the name
        // from the XML.
        saved.Element(table.XML_ROOT_ID).Element("LIDName").Element("Name").Value = "Front";

        // Reading the same element twice must neither duplicate the entry nor keep the older name.
        table.UpdateByElement(saved);
        table.UpdateByElement(saved);

        Assert.Single(table.ToXElement().Elements("LIDName"));
        Assert.Equal("Front", table.GetName("Inj1"));
    }

    // Default names number the installed units of a kind in a fixed order; other IDs keep their own.
    [Fact]
    public void DefaultDeviceNames_NumberInstalledUnitsInTheirFixedOrder()
    {
        string key = Package();
        // By the expected names: inlets are numbered by ascending unit number (Inj2 gets 1, Inj4
        // gets 2) and the oven heater comes before the detector heater. Column2 keeps its own
        // number, the autosampler IDs map to role names, and HSS and Valve7 keep their IDs.
        string[] ids = { "Inj4", "Inj2", "Det3", "Heater_DET1", "Heater_Oven", "AOC20dSlave", "AOC20is", "Column2", "AUX_APC5", "HSS", "Valve7" };
        string settings = "<GC>" + string.Concat(ids.Select(id => "<Unit id=\"" + id + "\" />")) + "</GC>";
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "GC", settings, 0));

        Assert.Equal(new[] { "Inlet_2", "Inlet_1", "Detector_1", "Heater_2", "Heater_1", "SubInjector", "MainInjector", "Column_2", "AuxAPC_1", "HSS", "Valve7" },
            ids.Select(config.GetDDKDeviceName));
    }

    // A module's supported sequence mode decides overlap or full sequence download.
    [Fact]
    public void SequenceProcessInfos_FollowEachModulesSupportedMode()
    {
        string key = Package();
        GCConfig config = NewConfig(key,
            new AutoConfigDeviceSettings(key, "GC", GcSettings, 0),
            new AutoConfigDeviceSettings(key, "AUX", "<GC><Mode>eFullSequenceDownload</Mode></GC>", 1),
            new AutoConfigDeviceSettings(key, "AUX", "<GC />", 2));

        // GcSettings asks for overlap, the second device asks for full download, and the third has
        // no Mode and so gets neither.
        Assert.Equal(new[] { "True/False", "False/True", "False/False" },
            new[] { new UCIFUniqueID("GC", 0), new UCIFUniqueID("AUX", 1), new UCIFUniqueID("AUX", 2) }
                .Select(id => config.GetSequenceProcessInfos().Single(i => i.IsThis(id)))
                .Select(i => i.OverlapEnabled + "/" + i.FullSequenceDownloadEnabled));
    }

    // The wait before a run is the longest any control IF asks for, but never under 60 s; the control
    // IFs made to ask are disposed.
    [Fact]
    public void InitializeDeviceForRunTimeout_IsTheLongestWaitButAtLeast60s_AndControlIFsAreDisposed()
    {
        string key = Package();
        // A configuration without devices gives 0, so the 60-second minimum only applies once
        // there are devices.
        Assert.Equal(0, new GCConfig().GetInitializeDeviceForRunTimeoutSec());

        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0));
        // 90 is above 60 and is used as it stands; one control IF was created for the question and
        // then disposed. AUX has no control IF.
        Assert.Equal(90, config.GetInitializeDeviceForRunTimeoutSec());
        Assert.Equal(1, GcControlIF.Disposed);

        config.UpdateDeviceSettings(new List<IDeviceSettings> { new AutoConfigDeviceSettings(key, "GC", GcSettings.Replace("<Wait>90</Wait>", "<Wait>30</Wait>"), 0) });
        // A wait of 30 is raised to 60, and each call creates and disposes a fresh control IF, so
        // the count reaches 2.
        Assert.Equal(60, config.GetInitializeDeviceForRunTimeoutSec());
        Assert.Equal(2, GcControlIF.Disposed);
    }

    // One device's settings are replaced by module ID and order; its units then are the new ones only.
    [Fact]
    public void UpdateConfigXML_ReplacesOneDevicesSettings_UnknownDeviceIsRefused()
    {
        string key = Package();
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0));
        // Renames Inj2 to Inj1 and drops the line attribute, so the unit falls back to Line1.
        string changed = GcSettings.Replace("id=\"Inj2\" type=\"SPL\" name=\"INJ2\" line=\"Line1\" aux=\"Inj2InjTemp\"", "id=\"Inj1\" type=\"SPL\" name=\"INJ1\" aux=\"Inj1InjTemp\"");

        // No device has GC order 1, so the update is refused and nothing changes.
        Assert.False(config.UpdateConfigXML(new UCIFUniqueID("GC", 1), changed));
        Assert.True(config.UpdateConfigXML(new UCIFUniqueID("GC", 0), changed));

        Assert.Equal(changed, Assert.Single(config.GetExtractedDeviceSettingsList()).CBMConfiguration);
        Assert.Equal(new[] { "INJ1/Inlet_1", "DET1/Detector_1" }, config.CreateDeviceNameSettings().Select(n => n.UnitID + "/" + n.Name));
        string logicalID, unitName;
        Assert.False(config.GetSignalParentInfoProvider("GC", 0).TryGetInfo("Inj2InjTemp", out logicalID, out unitName));
        Assert.True(config.GetSignalParentInfoProvider("GC", 0).TryGetInfo("Inj1InjTemp", out logicalID, out unitName));
        // The written name table holds only the new units; the entry for Inj2 is gone.
        Assert.Equal(new[] { "Inj1", "Det1" }, XElement.Parse(config.CrateXML()).Descendants("LogicalID").Select(e => e.Value));
    }

    // Signal names other than letters, digits, '_' and '%' fall back to the signal ID.
    [Fact]
    public void SignalNames_WithOtherCharacters_FallBackToTheSignalID()
    {
        string key = Package();
        var detected = new AutoConfigDeviceSettings(key, "GC", GcSettings, 0);
        // Index 0 is the chrom signal Signal1 and index 1 is the aux signal, the same order
        // GetSignalSettingList gives elsewhere.
        detected.SignalSettingList[0].Name = "Front FID";
        detected.SignalSettingList[1].Name = "Inj_Temp%";
        GCConfig config = NewConfig(key, detected);

        // The space in "Front FID" makes the name fall back to the ID, while '_' and '%' in
        // "Inj_Temp%" are kept.
        Assert.Equal("Signal1", config.GetDDKSignalName("Signal1"));
        Assert.Equal("Inj_Temp%", config.GetDDKSignalName("Inj2InjTemp"));
    }

    // A combined device is extracted into its sub-devices, each with its own order, names and
    // signals; auxiliary signals are named after their unit's name.
    [Fact]
    public void CombinedDevice_IsExtractedIntoSubDevices_AuxSignalsNamedAfterTheirUnit()
    {
        string key = Package();
        string hs = "<HS><Sub id=\"HSS-AC\"><GC><Unit id=\"Inj3\" name=\"HSINJ\" aux=\"Inj3InjTemp\" /></GC></Sub>" +
                    "<Sub id=\"HST-AC\"><GC><Unit id=\"Column1\" name=\"COL\" aux=\"OvenTemp\" /></GC></Sub></HS>";
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "HS", hs, 0));

        // The sub-devices are numbered in order, HSS 0 and HST 1, and each gets its own symbol.
        Assert.Equal(new[] { "HSS:0", "HST:1" }, config.GetExtractedDeviceSettingsList().Select(d => d.ModuleID + ":" + d.DeviceOrder));
        Assert.Equal(new[] { "HSS", "HST" }, config.GetExtractedDeviceSettingsInSymbol().Select(s => s.ModuleID));
        // An aux signal is named after its unit's device name plus "_Temp", so Inj3 gives
        // Inlet_1_Temp.
        Assert.Equal("Inlet_1_Temp", config.GetDDKSignalName("Inj3InjTemp"));
        Assert.Equal("Oven_Temp", config.GetDDKSignalName("OvenTemp"));

        config.CreateDeviceNameSettings().Single(n => n.UnitID == "HSINJ").Name = "Front";
        // The rename reaches the signal names only after NotifyDeviceNameChange; after the read
        // back, the aux signal becomes Front_Temp.
        config.NotifyDeviceNameChange();
        GCConfig read = ReadBack(config);

        Assert.Equal("Front", read.GetDDKDeviceName("Inj3"));
        Assert.Equal("Front_Temp", read.GetDDKSignalName("Inj3InjTemp"));
        // After the read back the combined device appears as one device, holding the signals of
        // both sub-modules.
        Assert.Equal(new[] { "Front_Temp", "Oven_Temp" }, Assert.Single(read.DeviceSettingsList).GetSignalSettingsList().Select(s => s.Name));
    }

    // A module without autosampler support gives empty results; unknown injectors find nothing.
    [Fact]
    public void ProcessIFExecutor_OfANonAutosampler_GivesEmptyResults_UnknownInjectorGivesNone()
    {
        string key = Package();
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "AUX", "<GC><Injector id=\"Manual\" /></GC>", 0));
        ProcessIFExecutor executor = config.GetProcessIFExecuter("Manual");
        const string method = "<Method><Run>7</Run></Method>";

        // PlainProcessIF has no autosampler support, so both checks come back empty; the run time
        // is 0 and there is no run info, yet the default method is still set again afterwards.
        VialValidationResult result = executor.ValidateVial(method, "Manual", "1", 1.0);
        Assert.Equal("|", result.PositionResult + "|" + result.VolumeResult);
        Assert.Equal(0.0, executor.GetMethodRunTime(method));
        Assert.Empty(executor.GetMethodRunInfo(method, new List<Channel> { new Channel(SignalType.Chromatogram, 1) }));
        Assert.Equal(GcProcessIF.DefaultMethod, GcProcessIF.MethodsSet.Last());
        // An injector that no device lists and a module order that does not exist both give null.
        Assert.Null(config.GetProcessIFExecuter("AOC20i"));
        Assert.Null(config.GetProcessIFExecuter(new UCIFUniqueID("AUX", 1)));
    }

    [Fact]
    public void ValidateVial_RestoresTheDefaultMethodEvenWhenTheCheckThrows()
    {
        string key = Package();
        GCConfig config = NewConfig(key, new AutoConfigDeviceSettings(key, "GC", GcSettings, 0));

        // The exception from the check reaches the caller, and the default method is still
        // restored, as the next line checks.
        Assert.Throws<InvalidOperationException>(() => config.GetProcessIFExecuter("AOC20i").ValidateVial("<Method><Run>1</Run><MaxVial>9</MaxVial></Method>", "AOC20i", "jam", 1.0));
        Assert.Equal(GcProcessIF.DefaultMethod, GcProcessIF.MethodsSet.Last());
    }

    // Only injector modules whose process IF validates sequences give validators; process IFs come
    // loaded with the default method.
    [Fact]
    public void ConfiguredProcessIFs_ValidatorsOnlyForInjectorsThatValidateSequences_UnknownDeviceGivesNull()
    {
        string key = Package();
        GCConfig config = NewConfig(key,
            new AutoConfigDeviceSettings(key, "GC", GcSettings, 0),
            new AutoConfigDeviceSettings(key, "AUX", "<GC><Injector id=\"Manual\" /></GC>", 1));

        // Only the GC module yields a validator: its process IF implements
        // IUCProcessIFValidateSequence, while PlainProcessIF does not.
        ConfiguredValidatorIF validator = Assert.Single(config.CreateConfiguredSequenceValidatorIFs());
        Assert.True(validator.UCID.AreSame(new UCIFUniqueID("GC", 0)));
        Assert.Equal(new[] { "AOC20i" }, validator.InjectorIDs);
        Assert.IsType<GcProcessIF>(validator.UCIF);

        Assert.Null(config.CreateConfiguredProcessIF(new UCIFUniqueID("GC", 1)));
        string method;
        // A configured process IF comes with the default method loaded, in XElement's formatting.
        config.CreateConfiguredProcessIF(new UCIFUniqueID("GC", 0)).GetMethodSettings(out method);
        Assert.Equal(XElement.Parse(GcProcessIF.DefaultMethod).ToString(), method);
        Assert.Equal(new[] { "GC", "AUX" }, config.CreateConfiguredExtractedConfigIF().Select(c => c.ModuleID));
        // AUX has no ControlIF in Def.xml, so only GC yields a control IF; an unknown module ID
        // gives an empty default configuration.
        Assert.Equal(new[] { "GC" }, config.CreateConfiguredControlIF().Select(c => c.ModuleID));
        Assert.Equal(string.Empty, config.GetDefaultConfigXML("NONE"));
        Assert.Equal("<GC><Model>Default</Model></GC>", config.GetDefaultConfigXML("AUX"));
    }
}
