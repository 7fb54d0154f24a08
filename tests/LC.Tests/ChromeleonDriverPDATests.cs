/*
 * Tests the PDA driver's module side: DDKConfig building its device from the registered "PDA"
 * package and round-tripping through XML, converter and validator factories that join a method
 * property map with PDA rules, the assembly resolver and help launcher reading the package folder
 * from the registry, and two small value helpers. The constructor writes a package definition
 * whose only component's ConfigIF is PdaConfigModule, registers it under "PDA" while saving any
 * existing key for restore, and writes the map file. Dispose undoes all of this, newest first.
 * PdaProcessModule supplies the resource descriptions that validation reads, and Program builds a
 * complete valid property set that tests then break one rule at a time.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;
using Calvetix.ChromeleonDriver.DataHelper.RCImplementation;
using Calvetix.ChromeleonDriver.DataValidator;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.ChromeleonDriver.InstrumentDomain;
using Calvetix.ChromeleonDriver.PDA;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Microsoft.Win32;
using Xunit;

/// <summary>
/// The PDA driver family's module side (024): its configuration (DDKConfig) with the PDA device
/// settings read from the installed package, the converters and validators it builds for a PDA
/// device from the method property map, and its assembly resolver. The PDA module (197) is absent:
/// a test module in this assembly stands in, registered as the package "PDA" (the key DDKConfig uses).
/// </summary>
// DDKConfig logs through NLog; the package key "PDA", the map file and DefaultConfiguration.xml sit
// beside the shared assemblies.
[Collection("LC NLog configuration")]
public class ChromeleonDriverPDATests : IDisposable
{
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\";
    /// <summary>
    /// Name passed to both factories; the constructor writes the file beside the assemblies.
    /// </summary>
    private const string MapFile = "T024_MethodPropertyMap.xml";
    private static readonly string Folder = Path.GetDirectoryName(typeof(PathCreator).Assembly.Location);
    /// <summary>
    /// Module PDA with index 1, which is why every DDK ID in these tests starts with "PDA1.".
    /// </summary>
    private static readonly ModuleUniqueID Pda = new ModuleUniqueID("PDA", 1);
    private readonly List<Action> _undo = new List<Action>();

    public ChromeleonDriverPDATests()
    {
        string definition = Path.Combine(Folder, "T024_PDA_PackageDefinition.xml");
        // One component with ID PDA and UnitID DET; DDKConfig builds its default device from this
        // entry, as the first job test asserts.
        Put(definition, "<PackageDefinition><Name>PDA</Name><Component><ID>PDA</ID><Name>PDA detector</Name><UnitID>DET</UnitID>" +
            "<ConfigIF><AssemblyName>" + Path.GetFileName(typeof(PdaConfigModule).Assembly.Location) + "</AssemblyName>" +
            "<ClassName>" + typeof(PdaConfigModule).FullName + "</ClassName></ConfigIF></Component></PackageDefinition>");
        Register("PDA", Folder, Path.GetFileName(definition));
        // PDA's Signal1 wavelength maps to the nested module ID
        // WavelengthSetting2D_Ch1.Wavelength; UV's Wavelength maps one to one and is used only by
        // the other-module test.
        Put(Path.Combine(Folder, MapFile), "<ArrayOfPropertyIDMap>" +
            "<PropertyIDMap><ModuleID>PDA</ModuleID><DDKName>@Signal#Signal1.Wavelength</DDKName><RCID>WavelengthSetting2D_Ch1.Wavelength</RCID></PropertyIDMap>" +
            "<PropertyIDMap><ModuleID>UV</ModuleID><DDKName>Wavelength</DDKName><RCID>Wavelength</RCID></PropertyIDMap>" +
            "</ArrayOfPropertyIDMap>");
    }

    public void Dispose()
    {
        _undo.Reverse();
        _undo.ForEach(undo => undo());
    }

    private void Put(string file, string text)
    {
        string old = File.Exists(file) ? File.ReadAllText(file) : null;
        File.WriteAllText(file, text);
        _undo.Add(() => { if (old == null) File.Delete(file); else File.WriteAllText(file, old); });
    }

    // A package key as the installer registers it (values Path and PackageDefinition); what was there is put back.
    private void Register(string key, string path, string definition)
    {
        // Values are captured before deleting so the undo can put them back; subkeys are not
        // captured.
        Dictionary<string, object> old = null;
        using (RegistryKey existing = Registry.LocalMachine.OpenSubKey(Packages + key))
            if (existing != null)
                old = existing.GetValueNames().ToDictionary(n => n, n => existing.GetValue(n));
        // Deleting first removes values left from any earlier key; false means a missing key
        // raises nothing.
        Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
        {
            // A null path leaves the key without a Path value, which the resolver and help test
            // relies on.
            if (path != null) reg.SetValue("Path", path);
            reg.SetValue("PackageDefinition", definition);
        }
        // The undo always deletes the test's key and recreates it only if values existed before.
        _undo.Add(() =>
        {
            Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
            if (old != null)
                using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
                    foreach (var value in old) reg.SetValue(value.Key, value.Value);
        });
    }

    // ---- the PDA module as the driver meets it ----

    public class Trace : IUCChromTraceInfo, IUCUVSpectrumTraceInfo, IUCTraceInfoEx
    {
        /// <summary>
        /// One settable class implements all three trace interfaces, so both chromatogram and
        /// spectrum queries can return it.
        /// </summary>
        public bool WantMultiChannnel { get; set; }
        public bool IsIntegrable { get; set; }
        public bool IsEquidistant { get; set; }
        public int Type { get; set; }
        public string XAxisTitle { get; set; }
        public double XAxisMult { get; set; }
        public string TraceName { get; set; }
        public string DetectorName { get; set; }
        public string YAxisTitle { get; set; }
        public double YAxisMult { get; set; }
        public int SignalIndex { get; set; }
        public string SignalID { get; set; }
        public string DeviceShortName { get; set; }
        public string DetectorPositionID { get; set; }
    }

    // Config side: the config XML holds the address and model; four chromatogram traces and the 3D spectrum.
    public class PdaConfigModule : IUCConfigIFBase, IUCConfigIFChromTrace, IUCConfigIFUVSpectrumTrace
    {
        /// <summary>
        /// Trace numbers are 1-based: GetChromTraceInfo(1) gives Signal1 and (4) gives CellTemp,
        /// while 0 or 5 throws IndexOutOfRangeException.
        /// </summary>
        private static readonly string[] Chromatograms = { "Signal1", "Signal2", "Reference", "CellTemp" };
        private XElement _settings;
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        /// <summary>
        /// DDKConfig reads Address for the connection info and Model for the device's ModelName, as
        /// the configuration tests assert.
        /// </summary>
        public void GetDefaultConfigSettings(out string xml) { xml = "<Config><Address>192.168.200.99</Address><Model>SPD-M40</Model></Config>"; }
        /// <summary>
        /// Must be called before GetConnectionInfo or GetConfigOptions, which otherwise dereference
        /// a null _settings.
        /// </summary>
        public void SetConfigSettings(string xml) { _settings = XElement.Parse(xml); }
        /// <summary>
        /// The explicit string cast yields null when the element is missing instead of throwing.
        /// </summary>
        public void GetConnectionInfo(out IUCConnectionInfo info) { info = new UCConnectionInfo { Address = (string)_settings.Element("Address") }; }
        public void GetKeySlots(out int[] slots) { slots = new int[0]; }
        public void GetConfigOptions(out IUCConfigOptions options) { options = new UCConfigOptions { ModuleID = (string)_settings.Element("Model") }; }
        public int GetTotalNumberOfChromTraces() { return Chromatograms.Length; }
        public void GetChromTraceInfo(int n, out IUCChromTraceInfo info) { info = new Trace { TraceName = "Ch" + n, YAxisTitle = "mAU", SignalID = Chromatograms[n - 1] }; }
        public int GetTotalNumberOfUVSpectrumTraces() { return 1; }
        /// <summary>
        /// The single spectrum trace with SignalID "Spectrum", which the configuration test expects
        /// after the four chromatograms.
        /// </summary>
        public void GetUVSpectrumTraceInfo(int n, out IUCUVSpectrumTraceInfo info) { info = new Trace { TraceName = "3D", YAxisTitle = "mAU", XAxisTitle = "nm", SignalID = "Spectrum" }; }
    }

    // Process side: only the "method" resource descriptions answer (TimeConstant format, Ch1 wavelength).
    private class PdaProcessModule : IUCProcessIFBase, IUCResourcesProvider, IUCResourceDescriptions
    {
        private readonly Dictionary<string, IUCKeyIdentification> _keys = new Dictionary<string, IUCKeyIdentification>();
        public PdaProcessModule()
        {
            var rw = eKeyIdentificationAccessModeTypes.ReadWrite;
            // TimeConstant is described as a read-write double in seconds.
            _keys["TimeConstant"] = UCPropertyDescription.CreateDoubleMinmax("TimeConstant", "TimeConstant", "s", 1, 0.1, 0, 10, 1, rw);
            // A collection named WavelengthSetting2D_Ch1 with one Wavelength member; the map's ID
            // "WavelengthSetting2D_Ch1.Wavelength" addresses that member, and its format rejects
            // 254.5 in the validator test.
            _keys["WavelengthSetting2D_Ch1"] = UCPropertyDescription.CreateCollection("WavelengthSetting2D_Ch1", "Ch1",
                new[] { UCPropertyDescription.CreateDoubleMinmax("Wavelength", "Wavelength", "nm", 0, 1, 190, 800, 254, rw) }, null, rw);
        }
        public event DriverRequestEventHandler DriverRequest { add { } remove { } }
        public event LogEntryEventHandler LogEntry { add { } remove { } }
        public void SetConfigSettings(string xmlConfigSettings) { }
        public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
        public double GetDeviceMaximumRunTime() { return 0; }
        /// <summary>
        /// Only the "method" identifier gets resources; any other identifier gets null.
        /// </summary>
        public void GetResourceInterface(string identifier, out IUCResources resources) { resources = identifier == "method" ? this : null; }
        /// <summary>
        /// Reads and writes all refuse, because validation here uses only the descriptions.
        /// </summary>
        public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value) { value = null; return UCResourceResult.UnknownID; }
        public IUCKeyIdentification GetResourceDescription(string id) { IUCKeyIdentification key; return _keys.TryGetValue(id, out key) ? key : null; }
        public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
        /// <summary>
        /// The category is ignored, and every description is returned.
        /// </summary>
        public IUCKeyIdentification[] GetResourceDescriptions(string category) { return _keys.Values.ToArray(); }
        public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { values = null; results = null; return false; }
        public IUCResourceResult SetResourceProperty(IUCKeyValue value) { return UCResourceResult.AccessDenied; }
        public bool SetResourceProperties(IUCKeyValue[] values, bool rollback, out IUCResourceResult[] results) { results = null; return false; }
        public IUCResourceResult CheckResource(string id) { return _keys.ContainsKey(id) ? UCResourceResult.OK : UCResourceResult.UnknownID; }
        public bool CheckResources(string[] ids, out IUCResourceResult[] results) { results = ids.Select(CheckResource).ToArray(); return true; }
        public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection input, out IUCKeyValueCollection output) { output = null; return UCResourceResult.AccessDenied; }
    }

    /// <summary>
    /// Indexing replaces any existing entry under the same ID, so a test can override a value from
    /// Program.
    /// </summary>
    private static void Set<T>(Dictionary<string, IPropertyValue> p, string id, T value) { p["PDA1." + id] = new PropertyValue<T>("PDA1." + id, value); }
    /// <summary>
    /// Timed entry: the time goes into the value with the ID, and the dictionary keeps one entry
    /// per ID.
    /// </summary>
    private static void SetAt(Dictionary<string, IPropertyValue> p, string id, double time) { p["PDA1." + id] = new PropertyValue<int>("PDA1." + id, time, 1); }

    // A valid PDA program: signal 1 (absorbance 254 nm) and the spectrum acquire from 0 to 10 min.
    private static Dictionary<string, IPropertyValue> Program()
    {
        var p = new Dictionary<string, IPropertyValue>();
        // Five integer settings, each set to 1.
        foreach (var id in new[] { "AnalogUseReference", "LampMode", "SlitWidth", "Data_Collection_Rate", "Polarity" }) Set(p, id, 1);
        Set(p, "Response", 0.5);
        Set(p, "@Signal#Reference.Wavelength", 360.0);
        Set(p, "@Signal#Reference.Bandwidth", 100.0);
        Set(p, "@Signal#Spectrum.MinWavelength", 190.0);
        Set(p, "@Signal#Spectrum.MaxWavelength", 800.0);
        Set(p, "@Signal#Spectrum.BunchWidth", 4.0);
        // Items are set for all eight signals and all four analog outputs, because validation
        // names each missing one even where no acquisition runs.
        for (int i = 1; i <= 8; i++)
        {
            Set(p, "@Signal#Signal" + i + ".ChromatogramType", 0.0);
            Set(p, "@Signal#Signal" + i + ".UseReference", 0);
            Set(p, "@Signal#Signal" + i + ".Wavelength", 254.0);
            Set(p, "@Signal#Signal" + i + ".Bandwidth", 4.0);
        }
        for (int i = 1; i <= 4; i++)
        {
            Set(p, "Analog_" + i + ".ChromatogramType", 0.0);
            Set(p, "Analog_" + i + ".OutputRange", 1.0);
            Set(p, "Analog_" + i + ".Wavelength", 254.0);
            Set(p, "Analog_" + i + ".Bandwidth", 4.0);
        }
        // Signal1 and the spectrum both acquire from 0 to 10 minutes.
        SetAt(p, "@Time.@Signal#Signal1.AcqOn", 0);
        SetAt(p, "@Time.@Signal#Signal1.AcqOff", 10);
        SetAt(p, "@Time.@Signal#Spectrum.AcqOn", 0);
        SetAt(p, "@Time.@Signal#Spectrum.AcqOff", 10);
        return p;
    }

    // As the driver (028) validates a run: MethodValidator over the family's validator factory, messages with DDK IDs as paths.
    private static List<string> Validate(List<IPropertyValue> values)
    {
        // A fresh process module and factory on each call, so no state carries over between
        // validations.
        var validator = new MethodValidator(new PdaProcessModule(), new PDAValidatorFactory("Instrument1", MapFile));
        OverallValidateResult result = validator.Validate(Pda, values);
        // Checks on every call that IsOK agrees with an empty error list.
        Assert.Equal(result.IsOK(), result.GetErrorResultList().Count == 0);
        // Messages use DDK IDs as their paths and are flattened in result order.
        return result.GetErrorResultList().SelectMany(r => r.GetErrorMessageList(r.DDKPropertyIDs)).ToList();
    }

    private static object ValueOf(IEnumerable<IPropertyValue> values, string id)
    {
        IPropertyValue value = values.FirstOrDefault(v => v.ID == id);
        // Returns null for an absent ID, so a failed assertion shows null rather than throwing.
        return value == null ? null : new DefaultKeyValueUpdator().GetValue(value);
    }

    // ---- jobs ----

    [Fact]
    public void Configuration_NewInstrumentGetsThePdaDeviceFromThePackage_AndReadsBackWhatItWrites()
    {
        // The parameterless constructor uses package "PDA" and builds its device through the
        // registered definition and PdaConfigModule.
        var config = new DDKConfig();

        DeviceSettings device = config.DeviceSettings;
        Assert.Equal("PDA", config.PackageKey);
        // DeviceName and ModuleID both come from the component ID, UnitID from the definition, and
        // ModelName from the Model value.
        Assert.Equal(new[] { "PDA", "PDA", "DET", "SPD-M40" }, new[] { device.DeviceName, device.ModuleID, device.UnitID, device.ModelName });
        // signals get display names by their ID: SignalN -> PDA_N, Reference, Spectrum; others keep the ID
        Assert.Equal(new[] { "Signal1|PDA_1", "Signal2|PDA_2", "Reference|PDA_Reference", "CellTemp|CellTemp", "Spectrum|PDA_Spectrum" },
            device.SignalSettingsList.Select(s => s.SignalID + "|" + s.Name));
        Assert.Equal("192.168.200.99", config.GetConnectionInfo());

        config.IsSimulationMode = true;
        // Round trip: the written XML is parsed into a new configuration.
        var reread = new DDKConfig(config.ToXMLString());

        Assert.True(reread.IsSimulationMode);
        Assert.Equal("PDA", reread.PackageKey);
        Assert.Equal(device.ToXElement().ToString(), reread.DeviceSettings.ToXElement().ToString());
        // Assert.Single returns the only element, and Same shows that DeviceSettings is that
        // list's element, not a copy.
        Assert.Same(reread.DeviceSettings, Assert.Single(reread.DeviceSettingsList));
    }

    [Fact]
    public void Configuration_StoredXmlKeepsWhatThePartDoesNotModel_AndTheDevicesPlace()
    {
        XElement device = new DDKConfig().DeviceSettings.ToXElement();
        string xml = new XElement("Configuration",
            new XElement("Driver", new XElement("PackageKey", "PDA"), new XElement("IsSimulationMode", "false"), device, new XElement("Extra", "kept")),
            new XElement("Host", "kept too")).ToString();
        var config = new DDKConfig(xml);

        config.IsSimulationMode = true;
        config.DeviceSettings.DeviceName = "PDA-Left";
        XElement written = XElement.Parse(config.ToXMLString());

        XElement driver = written.Element("Driver");
        // Elements the class does not model stay in their original order next to the rewritten
        // ones.
        Assert.Equal(new[] { "PackageKey", "IsSimulationMode", "Device", "Extra" }, driver.Elements().Select(e => e.Name.LocalName));
        Assert.Equal("true", (string)driver.Element("IsSimulationMode"));
        Assert.Equal("kept too", (string)written.Element("Host"));
        Assert.Equal("PDA-Left", new DDKConfig(written.ToString()).DeviceSettings.DeviceName);
    }

    [Fact]
    public void Converters_ForAPdaDevice_JoinTheMapWithThePdaConverters_BothWays()
    {
        var factory = new PDAConverterFactory("Instrument1", MapFile);
        var ddk = new List<IPropertyValue> { new PropertyValue<double>("PDA1.@Signal#Signal1.Wavelength", 254.0), new PropertyValue<double>("PDA1.Polarity", 0) };

        // DDK to module: the Signal1 wavelength is renamed through the map, and Polarity 0 becomes
        // "Reversed" through the PDA converter.
        List<IPropertyValue> rc = factory.CreateDDKtoRC(Pda, ddk.ConvertAll(v => v.ID)).Convert(ddk).GetConverted();

        Assert.Equal(254.0, ValueOf(rc, "WavelengthSetting2D_Ch1.Wavelength"));
        Assert.Equal("Reversed", ValueOf(rc, "Polarity"));

        var rcMethod = new List<IPropertyValue> { new PropertyValue<double>("WavelengthSetting2D_Ch1.Wavelength", 280.0), new PropertyValue<string>("Polarity", "Positive") };
        // Back again: "Positive" becomes 1.0 and the nested wavelength returns to its DDK ID.
        List<IPropertyValue> back = factory.CreateRCtoDDK(Pda, rcMethod.ConvertAll(v => v.ID)).Convert(rcMethod).GetConverted();

        Assert.Equal(280.0, ValueOf(back, "PDA1.@Signal#Signal1.Wavelength"));
        Assert.Equal(1.0, ValueOf(back, "PDA1.Polarity"));
    }

    [Fact]
    public void Validators_ForAPdaDevice_PassAValidProgram_AndReportEachRuleBroken()
    {
        Assert.Empty(Validate(Program().Values.ToList()));

        var program = Program();
        // Three rules broken: a fractional wavelength, a Response value with too many digits, and
        // a missing LampMode.
        Set(program, "@Signal#Signal1.Wavelength", 254.5);
        Set(program, "Response", 0.25);
        program.Remove("PDA1.LampMode");

        // the map's ID change (module format: whole nm), the response format, the property items
        Assert.Equal(new[]
        {
            "PDA1.@Signal#Signal1.Wavelength has more digits than the module allows.",
            "PDA1.Response has more digits than the module allows.",
            "PDA1.LampMode is missing.",
        }, Validate(program.Values.ToList()));
    }

    [Fact]
    public void AssemblyResolver_LoadsByItsSimpleNameFromTheRegisteredPackageFolder()
    {
        // A fresh key, so the resolver reads a package that was never registered before.
        string key = "T024_" + Guid.NewGuid().ToString("N");
        // DefaultConfiguration.xml beside the assemblies names the package key the resolver looks
        // up; Put restores any earlier file.
        Put(Path.Combine(Folder, "DefaultConfiguration.xml"), "<Configuration><Driver><PackageKey>" + key + "</PackageKey></Driver></Configuration>");
        Register(key, Folder, "none.xml");

        System.Reflection.Assembly found = PDAAssemblyResolver.ResolveEventHandler(null,
            new ResolveEventArgs("Calvetix.ChromeleonDriver.AbstructInstrument, Version=9.9.9.9, Culture=neutral, PublicKeyToken=null"));

        Assert.Equal("Calvetix.ChromeleonDriver.AbstructInstrument", found.GetName().Name);
        // no such file in the folder: nothing, and no exception for the host
        Assert.Null(PDAAssemblyResolver.ResolveEventHandler(null, new ResolveEventArgs("T024.NoSuchAssembly, Version=1.0.0.0")));
    }

    // ---- rules ----

    [Fact]
    public void ConfigurationXml_OnlyLowercaseTrueSimulates_MissingDeviceKeepsThePackageDefault_BadXmlKeepsDefaults()
    {
        XElement device = new DDKConfig().DeviceSettings.ToXElement();
        device.Element("ModelName").Value = "Stored";
        // Capitalized "True" does not switch on simulation, while the stored device still replaces
        // the package default.
        var capital = new DDKConfig("<Configuration><Driver><PackageKey>PDA</PackageKey><IsSimulationMode>True</IsSimulationMode>" + device + "</Driver></Configuration>");
        Assert.False(capital.IsSimulationMode);
        Assert.Equal("Stored", capital.DeviceSettings.ModelName);

        var noDevice = new DDKConfig("<Configuration><Driver><PackageKey>PDA</PackageKey><IsSimulationMode>true</IsSimulationMode></Driver></Configuration>");
        Assert.True(noDevice.IsSimulationMode);
        Assert.Equal("SPD-M40", noDevice.DeviceSettings.ModelName);

        // a broken document is only logged: the defaults stay
        var broken = new DDKConfig("<Configuration><Driver>");
        Assert.Equal("PDA", broken.PackageKey);
        Assert.False(broken.IsSimulationMode);
        Assert.Equal("SPD-M40", broken.DeviceSettings.ModelName);
    }

    [Fact]
    public void ConfigurationXml_WithoutStoredXml_IsBuiltFresh_AndAnEmptyPackageKeyHasNoConnection()
    {
        // An empty string builds a fresh document with Driver Version "1.0", simulation off and
        // the package's device.
        XElement fresh = XElement.Parse(new DDKConfig("").ToXMLString());
        XElement driver = fresh.Element("Driver");
        Assert.Equal("1.0", (string)driver.Elements("Parameter").First(p => (string)p.Attribute("name") == "Driver Version"));
        Assert.Equal("false", (string)driver.Element("IsSimulationMode"));
        Assert.Equal("PDA", (string)driver.Element("Device").Element("ModuleID"));

        // An empty PackageKey element gives an empty connection string instead of an exception.
        var noKey = new DDKConfig("<Configuration><Driver><PackageKey /><IsSimulationMode>false</IsSimulationMode></Driver></Configuration>");
        Assert.Equal("", noKey.GetConnectionInfo());
    }

    [Fact]
    public void Converters_ForAnotherModule_AreTheMapsOnly()
    {
        var factory = new PDAConverterFactory("Instrument1", MapFile);
        var uv = new ModuleUniqueID("UV", 1);
        var ddk = new List<IPropertyValue> { new PropertyValue<double>("UV1.Wavelength", 254.0), new PropertyValue<double>("UV1.Polarity", 0) };

        // For module UV only the map applies: Wavelength converts and UV1.Polarity is dropped.
        List<IPropertyValue> rc = factory.CreateDDKtoRC(uv, ddk.ConvertAll(v => v.ID)).Convert(ddk).GetConverted();

        Assert.Equal(new[] { "Wavelength" }, rc.Select(v => v.ID));
        // Polarity has no map row for UV and no PDA converter applies, so nothing comes back.
        Assert.Empty(factory.CreateRCtoDDK(uv, new List<string> { "Polarity" }).Convert(new List<IPropertyValue> { new PropertyValue<string>("Polarity", "Positive") }).GetConverted());
    }

    [Fact]
    public void Validation_ALaterValueOfTheSameIdAndTimeReplacesTheEarlier()
    {
        var values = Program().Values.ToList();
        // Inserted first, this 0.25 is replaced by Program's later 0.5, so validation passes.
        values.Insert(0, new PropertyValue<double>("PDA1.Response", 0.25));
        Assert.Empty(Validate(values));

        // Appended last, 254.5 replaces the earlier 254 and is reported.
        values.Add(new PropertyValue<double>("PDA1.@Signal#Signal1.Wavelength", 254.5));
        Assert.Equal(new[] { "PDA1.@Signal#Signal1.Wavelength has more digits than the module allows." }, Validate(values));
    }

    [Fact]
    public void AssemblyResolver_AndHelp_WithoutARegisteredPackageFolder_GiveNothing()
    {
        string key = "T024_" + Guid.NewGuid().ToString("N");
        Put(Path.Combine(Folder, "DefaultConfiguration.xml"), "<Configuration><Driver><PackageKey>" + key + "</PackageKey></Driver></Configuration>");
        var name = new ResolveEventArgs("Calvetix.ChromeleonDriver.AbstructInstrument, Version=1.0.0.0");

        // No registry key yet: the resolver returns null and help reports false.
        Assert.Null(PDAAssemblyResolver.ResolveEventHandler(null, name));
        Assert.False(HelpLauncher.ShowHelp(null, HelpTopicID.ProgEdit_PDADetector));

        // registered without its Path value
        Register(key, null, "none.xml");
        Assert.Null(PDAAssemblyResolver.ResolveEventHandler(null, name));
        Assert.False(HelpLauncher.ShowHelp(null, HelpTopicID.Config_Modules_CalvetixPDADetector_CalvetixPDADetector));
    }

    [Fact]
    public void LampStatus_IsTwoBitsPerLamp_D2LowVisNext()
    {
        // Two bits per lamp: 0x9 is binary 1001, so the D2 bits read 01 and the Vis bits read 10;
        // 0x30 leaves the Vis bits at 00.
        Assert.Equal(SignleLampState.On, LightStatus.GetD2State(0x9));
        Assert.Equal(SignleLampState.TurningOnOFf, LightStatus.GetVisState(0x9));
        Assert.Equal(SignleLampState.Off, LightStatus.GetVisState(0x30));
    }

    [Fact]
    public void SignalInfo_ScalesLimitsAndDigitsByTheFactor_BelowAThousandthUnscaled()
    {
        // Limits are the unscaled -100 to 1000 divided by the factor, and digits are 3 plus log10
        // of the factor: factor 10 gives -10 to 100 with 4 digits, and 0.01 gives -10000 to 100000
        // with 1 digit.
        var ten = new PDASignalInfo(10);
        Assert.Equal(new[] { -10.0, 100.0 }, new[] { ten.MinValue, ten.MaxValue });
        Assert.Equal(4, ten.Digit);
        var hundredth = new PDASignalInfo(0.01);
        Assert.Equal(new[] { -10000.0, 100000.0 }, new[] { hundredth.MinValue, hundredth.MaxValue });
        Assert.Equal(1, hundredth.Digit);
        // Below a thousandth the factor is ignored, so the limits stay -100 to 1000 with 3 digits.
        var tiny = new PDASignalInfo(0.0001);
        Assert.Equal(new[] { -100.0, 1000.0 }, new[] { tiny.MinValue, tiny.MaxValue });
        Assert.Equal(3, tiny.Digit);
    }
}
