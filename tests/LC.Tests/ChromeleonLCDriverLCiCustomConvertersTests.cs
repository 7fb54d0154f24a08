/*
 * Tests the converters that turn LCi method settings into unit-prefixed device property IDs and
 * back, along with the resolver, filter, enum tables and method XML programs they depend on.
 * LCiTestModule stands in for an LCi module: it keeps the configuration and method XML it is given
 * and answers resource and description lookups from its public dictionaries. Each test builds
 * values with V or At and runs converters one at a time through Run or together through Convert.
 * It then compares the "id@time=value" text from Show with the expected values. Tests that install
 * a package write an info file and change the shared test package XML, and Dispose undoes both
 * after each test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.LCiCustomConverters;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.Types;
using Xunit;

/// <summary>
/// An LCi module as the converters meet it: its config IF answers the valve model from the CBM
/// configuration it was given; its process IF hands out report and method XML and its method
/// resources (descriptions and values).
/// </summary>
public class LCiTestModule : IUCConfigIFBase, IUCProcessIFFormatMethodSettingsXML, IUCResourcesProvider, IUCResourceDescriptions
{
    /// <summary>
    /// Holds the last string passed to SetConfigSettings. GetDefaultConfigSettings returns it and
    /// GetResourceProperty serves it as Valve_Model, so while it is null no valve model is offered.
    /// </summary>
    private string _config;
    /// <summary>
    /// FormatMethodSettingsXML returns this string; the IDResolver tests replace it with report XML
    /// whose Parameter and Table IDs decide which property IDs come out.
    /// </summary>
    public string Report = "<ReportSettings/>";
    /// <summary>
    /// SetMethodSettings overwrites this, and both GetMethodSettings and GetDefaultMethodSettings
    /// return it, so after a set the default equals the set value.
    /// </summary>
    public string Method = "<Method/>";
    /// <summary>
    /// GetResourceDescription reads from this map and returns null for a missing ID; the port test
    /// relies on that to make port steps fail.
    /// </summary>
    public readonly Dictionary<string, IUCKeyIdentification> Keys = new Dictionary<string, IUCKeyIdentification>();
    /// <summary>
    /// GetResourceProperty and CheckResource answer only from this map; the one addition is
    /// Valve_Model, which is copied in from the configuration on lookup.
    /// </summary>
    public readonly Dictionary<string, IUCKeyValue> Values = new Dictionary<string, IUCKeyValue>();

    /// <summary>
    /// Both accessors have empty bodies, so handlers are discarded and these events never reach a
    /// subscriber.
    /// </summary>
    public event DriverRequestEventHandler DriverRequest { add { } remove { } }
    public event LogEntryEventHandler LogEntry { add { } remove { } }
    /// <summary>
    /// The config pair is a plain store: a set followed by a get returns the same string.
    /// </summary>
    public void GetDefaultConfigSettings(out string xmlConfigSettings) { xmlConfigSettings = _config; }
    public void SetConfigSettings(string xmlConfigSettings) { _config = xmlConfigSettings; }
    public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) { connectionInfo = null; }
    public void GetKeySlots(out int[] slots) { slots = new int[0]; }
    public void GetConfigOptions(out IUCConfigOptions configOptions) { configOptions = null; }
    public bool IsOKToExit(string status, out string whyNot) { whyNot = null; return true; }
    public double GetDeviceMaximumRunTime() { return 0; }
    public void SetMethodSettings(string xmlMethodSettings) { Method = xmlMethodSettings; }
    public void GetMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = Method; }
    public void GetDefaultMethodSettings(out string xmlMethodSettings) { xmlMethodSettings = Method; }
    public bool ValidateEntireMethod() { return true; }
    public string FormatMethodSettingsXML() { return Report; }
    /// <summary>
    /// Every identifier yields this same module, so resources, descriptions and values all come
    /// from one object.
    /// </summary>
    public void GetResourceInterface(string identifier, out IUCResources resources) { resources = this; }

    public IUCResourceResult GetResourceProperty(string id, out IUCKeyValue value)
    {
        // Valve_Model is rewritten on each lookup, so the latest configuration wins; with a null
        // configuration it is found only if a test put it into Values directly.
        if (id == "Valve_Model" && _config != null) Values[id] = new KeyValueString { ID = id, Value = _config };
        // On a miss TryGetValue leaves value null and the result is UnknownID.
        return Values.TryGetValue(id, out value) ? UCResourceResult.OK : UCResourceResult.UnknownID;
    }
    public IUCKeyIdentification GetResourceDescription(string id) { IUCKeyIdentification key; return Keys.TryGetValue(id, out key) ? key : null; }
    public IUCKeyIdentification[] GetResourceDescriptions(string[] ids) { return ids.Select(GetResourceDescription).ToArray(); }
    /// <summary>
    /// The category is ignored and every stored description is returned.
    /// </summary>
    public IUCKeyIdentification[] GetResourceDescriptions(string strCategory) { return Keys.Values.ToArray(); }
    /// <summary>
    /// These members throw NotSupportedException on every call, so any test whose code path reaches
    /// them fails.
    /// </summary>
    public bool GetResourceProperties(string[] ids, out IUCKeyValue[] values, out IUCResourceResult[] results) { throw new NotSupportedException(); }
    public IUCResourceResult SetResourceProperty(IUCKeyValue value) { throw new NotSupportedException(); }
    public bool SetResourceProperties(IUCKeyValue[] values, bool rollbackOnUnavailableProperties, out IUCResourceResult[] results) { throw new NotSupportedException(); }
    /// <summary>
    /// Only Values is checked, so Valve_Model counts here only after a GetResourceProperty call has
    /// stored it.
    /// </summary>
    public IUCResourceResult CheckResource(string id) { return Values.ContainsKey(id) ? UCResourceResult.OK : UCResourceResult.UnknownID; }
    public bool CheckResources(string[] ids, out IUCResourceResult[] results) { throw new NotSupportedException(); }
    public IUCResourceResult ExecuteResourceAction(string id, IUCKeyValueCollection inParameters, out IUCKeyValueCollection outParameters) { throw new NotSupportedException(); }
}

/// <summary>
/// xUnit makes a new instance for each test and calls Dispose after it, so the written files and
/// the static package XML are reset for every test.
/// </summary>
public class ChromeleonLCDriverLCiCustomConvertersTests : IDisposable
{
    /// <summary>
    /// Paths of package info files written by InstallPackage, which Dispose deletes.
    /// </summary>
    private readonly List<string> _written = new List<string>();

    public void Dispose()
    {
        // LCInfrastructureTestPackage.Xml is static and shared, so it is set back to the
        // infrastructure tests' definition after InstallPackage has changed it.
        LCInfrastructureTestPackage.Xml = ChromeleonLCDriverInfrastructureTests.Definition;
        // File.Delete does not throw when the file is already gone.
        _written.ForEach(File.Delete);
    }

    /// <summary>
    /// A minimal device. It is always enabled with order 1, ModuleID equals UnitID, and
    /// TryCreateChanged reports success with this same object.
    /// </summary>
    private class Device : IDeviceSettings
    {
        /// <summary>
        /// The CBM configuration defaults to null; the solenoid valve tests pass the valve model
        /// string through it.
        /// </summary>
        public Device(string unitID, string cbmConfiguration = null) { UnitID = unitID; CBMConfiguration = cbmConfiguration; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get; private set; }
        public int DeviceOrder { get { return 1; } }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device"); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID) { created = this; return true; }
    }

    // Offers this test assembly as the LC package (with the given definition) under a fresh key.
    private string InstallPackage(string definition)
    {
        // The GUID in "N" format (32 hex digits, no dashes) makes each key unique, so no two tests
        // share a package name or info file.
        string key = "T087_" + Guid.NewGuid().ToString("N");
        // The info file is written next to the assembly that defines UCCreator and is named after
        // the key.
        string info = Path.Combine(Path.GetDirectoryName(typeof(UCCreator).Assembly.Location), key + "_PackageInfo.xml");
        // CodeBase is a URI, so it goes through Uri.LocalPath to give a file path; the info file
        // names this test assembly's folder as the package path.
        string folder = Path.GetDirectoryName(new Uri(typeof(LCiTestModule).Assembly.CodeBase).LocalPath);
        // The folder is inserted without XML escaping.
        File.WriteAllText(info, "<PackageInfo><PackageDefinition>LC.Tests.dll</PackageDefinition><Path>" + folder + "</Path></PackageInfo>");
        _written.Add(info);
        // Set before GetPackage, so the definition is already in place when the package is first
        // requested under the new key.
        LCInfrastructureTestPackage.Xml = definition;
        // The returned package is not kept; callers work with the key.
        PackageDefinitionFactory.GetPackage(key);
        return key;
    }

    /// <summary>
    /// Every unit is instance 1, which is why device IDs in the expected strings start with PUMP1,
    /// OVEN1 and so on.
    /// </summary>
    private static ModuleUniqueID Uid(string unit) { return new ModuleUniqueID(unit, 1); }
    /// <summary>
    /// V builds an untimed setting and At builds a time step. In Show, V("x", 1) prints as "x=1"
    /// and At("x", 3.0, "C") prints as "x@3=C".
    /// </summary>
    private static PropertyValue<T> V<T>(string id, T value) { return new PropertyValue<T>(id, value); }
    private static PropertyValue<T> At<T>(string id, double time, T value) { return new PropertyValue<T>(id, time, value); }

    // The converters of one device run together, as the method operator's converter factory joins them.
    private static List<IPropertyValueInternal> Convert(IEnumerable<IPropertyConverter> converters, IEnumerable<IPropertyValueInternal> values, params IPropertyValueInternal[] related)
    {
        // All of a device's converters share one value list, and related holds context such as
        // StopTime that converters read but are not targeted by.
        OverallConvertResult result = new ConverterCollection(converters.ToList()).ConvertUCtoDDK(values.ToList(), related.ToList());
        // A failure from any converter fails the test here, so callers see only converted values.
        Assert.Empty(result.GetFailList());
        return result.GetConverted();
    }

    /// <summary>
    /// Run passes an empty related list, so converters that need StopTime from it cannot get it
    /// this way.
    /// </summary>
    private static ConvertResult Run(IPropertyConverter converter, params IPropertyValueInternal[] values)
    {
        return converter.ConvertValues(values.ToList(), new List<IPropertyValueInternal>());
    }

    // "id@time=value" (time only for time steps) of each converted value, in order.
    private static string Show(IEnumerable<IPropertyValueInternal> values)
    {
        // Values are joined by single spaces in the order the converters produced them.
        return string.Join(" ", values.Select(v =>
        {
            double time;
            // Value is read by reflection because each PropertyValue<T> has its own Value type; a
            // null element would throw at v.GetType().
            object value = v.GetType().GetProperty("Value").GetValue(v, null);
            // Doubles use the invariant culture so 12.5 prints as "12.5" everywhere; anything else
            // uses ToString, so bools print as True or False.
            string shown = value is double ? ((double)value).ToString(System.Globalization.CultureInfo.InvariantCulture) : value.ToString();
            // A time appears only when TryGetTime succeeds, and it is printed invariantly too.
            return v.ID + (v.TryGetTime(out time) ? "@" + time.ToString(System.Globalization.CultureInfo.InvariantCulture) : "") + "=" + shown;
        }));
    }

    private static IUCKeyIdentification Choice(string id, params string[] values)
    {
        // Builds a string description whose default is values[0], with each possible value named
        // by itself; Choice("MobilePhasePort", "A", "B", "C", "D") defaults to A.
        return new KeyValueString_Identification_Default_PossibleValue(id, values[0], id, values[0],
            values.Select(v => (IUCKeyIdentificationPossibleValuesNamedString)new KeyValueString_Named(v, v)).ToArray());
    }

    // ---- Jobs: one per converter family ----

    [Fact]
    public void PumpMethodSettingsBecomeThePumpsDeviceValues()
    {
        var module = new LCiTestModule();
        // Without this description the port step fails, as PortStepsNeedTheModulesPortDescription
        // shows.
        module.Keys["MobilePhasePort"] = Choice("MobilePhasePort", "A", "B", "C", "D");
        var pump = Uid("PUMP");

        var converted = Convert(new IPropertyConverter[]
            {
                new UCtoDDK_PumpCompress("CompressA1", pump, "A1"),
                new UCtoDDK_PumpCompress("CompressB1", pump, "B1"),
                new UCtoDDK_PumpFlowProgramStop(pump),
                new UCtoDDK_PumpTimePort(pump, module),
            },
            new IPropertyValueInternal[]
            {
                V("CompressA1_Value", 45.0), V("CompressA1_Type", "Water"),
                V("CompressB1_Value", 80.0), V("CompressB1_Type", "UserDefined"),
                V("StopTime", 12.5), At("@UCTime.Integrated_Pump_Command_Port", 3.0, "C"),
            });

        // Type Water replaces the number 45 with -1, while UserDefined keeps the number 80. The
        // untimed StopTime 12.5 becomes a FlowProgram_Stop step at 12.5 with value 1, and port C
        // at time 3 becomes Solvent 2.
        Assert.Equal("PUMP1.CompressibilityA1=-1 PUMP1.CompressibilityB1=80 PUMP1.@Time.FlowProgram_Stop@12.5=1 PUMP1.@Time.Solvent@3=2", Show(converted));
    }

    [Fact]
    public void FlowAndGradientProgramGoesIntoTheMethodXmlAndComesBack()
    {
        // Three time points (0, 5 and 10) plus an untimed Flow of 9.0.
        var program = new FlowProgram(new List<IPropertyValueInternal>
        {
            At("@UCTime.Flow", 0.0, 1.0), At("@UCTime.PercentB", 0.0, 20.0), At("@UCTime.CurveB", 0.0, 2),
            At("@UCTime.PercentB", 5.0, 50.0), At("@UCTime.Flow", 10.0, 0.5), V("Flow", 9.0),
        });
        // FlowProgram's string constructor parses method XML, so the element is wrapped in a
        // Method root first.
        string method = new XElement("Method", program.CreateMethodXMLElement()).ToString();

        // Only FlowProgramData rows are kept; each is printed as time:flow/percentB/curveB.
        var rows = new FlowProgram(method).OfType<FlowProgramData>()
            .Select(r => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}/{2}/{3}",
                r.Time.GetDoubleValue(), r.Flow.GetDoubleValue(), r.PercentB.GetDoubleValue(), r.CurveB.GetIntValue()));
        // A row that changes one value keeps the others of the row before it.
        Assert.Equal(new[] { "0:1/20/2", "5:1/50/2", "10:0.5/50/2" }, rows);
    }

    [Fact]
    public void TimeProgramGoesIntoTheMethodXmlAndComesBack()
    {
        // The steps are given out of time order (2.0, then 0.5, then 1.25), and StopTime carries
        // no time.
        var program = new TimeProgramList(new List<IPropertyValueInternal>
        {
            At("@UCTime.Integrated_Oven_Command_Valve_Position", 2.0, 3),
            At("@UCTime.Integrated_Autosampler_Command_Inject", 0.5, true),
            At("@UCTime.Integrated_UVD_Command_Wavelength1", 1.25, 254.0),
            V("StopTime", 10.0),
        });
        // The expected argument names "", "Wavelength" and "Rv" belong to the inject step at 0.5,
        // the wavelength step at 1.25 and the valve step at 2, in that order.
        XElement xml = program.CreateMethodXMLElement();
        // Lines come in time order; the command is the element's xsi:type and its argument an element named for it.
        Assert.Equal(new[] { "", "Wavelength", "Rv" },
            xml.Elements("TimeProgramData").Select(d => d.Element("Command").Elements().Select(e => e.Name.LocalName).FirstOrDefault() ?? ""));

        // The module's serialized method declares xsi at its root.
        XNamespace xsi = "http://www.w3.org/2001/XMLSchema-instance";
        // Parsing back also yields time order. The inject step's true shows no argument, and the
        // wavelength 254.0 prints as 254.
        var lines = new TimeProgramList(new XElement("Method", new XAttribute(XNamespace.Xmlns + "xsi", xsi), xml).ToString()).Lines
            .Select(l => string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0}:{1}({2})", l.Time.GetDoubleValue(), l.CommandType.GetStringValue(), l.CommandArg.GetStringValue()));
        Assert.Equal(new[] { "0.5:Integrated_Autosampler_Command_Inject()", "1.25:Integrated_UVD_Command_Wavelength1(254)", "2:Integrated_Oven_Command_Valve_Position(3)" }, lines);
    }

    [Fact]
    public void SolenoidValveStepsTakeTheCodesOfThePumpsValveModel()
    {
        // The package names the pump's config IF; its valve model comes from the CBM configuration.
        string key = InstallPackage("<PackageDefinition><ModuleCategory><ID>PUMP</ID><ConfigIF><RelativeAssemblyPath>LC.Tests.dll</RelativeAssemblyPath>" +
                                    "<ClassName>LCiTestModule</ClassName></ConfigIF></ModuleCategory></PackageDefinition>");

        // The converter gets the package key and the device rather than a module, and the package
        // points the PUMP config IF at LCiTestModule. The FCV11AL configuration therefore reaches
        // it as Valve_Model.
        var converted = Convert(new[] { new UCtoDDK_PumpTimeSolenoidValve(key, new Device("PUMP", "FCV11AL")) },
            new[] { At("@UCTime.Integrated_Pump_Command_SolenoidValve", 2.0, "B-A-B"), At("@UCTime.Integrated_Pump_Command_SolenoidValve", 4.0, "A-A-B") });

        // B-A-B at time 2 becomes 5 and A-A-B at time 4 becomes 1, taken from the eight-entry
        // FCV11AL table.
        Assert.Equal("PUMP1.@Time.SolenoidValve@2=5 PUMP1.@Time.SolenoidValve@4=1", Show(converted));
    }

    [Fact]
    public void OvenValveStepsCountFromOneInTheDataSystemAndFromZeroOnTheDevice()
    {
        var oven = Uid("OVEN");
        // Data system position 2 becomes device position 1, and the step time 4 is kept.
        var ddk = Convert(new[] { new UCtoDDK_OvenValveTime("@UCTime.Integrated_Oven_Command_Valve_Position", oven) },
            new[] { At("@UCTime.Integrated_Oven_Command_Valve_Position", 4.0, 2) });
        Assert.Equal("OVEN1.@Time.ValvePosition@4=1", Show(ddk));

        // The device values from the first pass are fed straight back in, and the result must
        // match the original step exactly.
        var uc = Convert(new[] { new DDKtoUC_OvenValveTime("@UCTime.Integrated_Oven_Command_Valve_Position", oven) }, ddk);
        Assert.Equal("@UCTime.Integrated_Oven_Command_Valve_Position@4=2", Show(uc));
    }

    [Fact]
    public void UvDetectorAcquisitionLampAndPolarityGoToTheDeviceAndBack()
    {
        var uvd = Uid("UVD");
        // With WavelengthMode 2, Signal1 and Signal2 both get On steps at 0. Their Off steps land
        // at 8, the AcquisitionStopTime, because UseAcquisitionStopTime is true; the related
        // StopTime of 10 is not used. Lamp 0 stays 0, and polarity -1 becomes 1.
        var ddk = Convert(new IPropertyConverter[]
            {
                new UCtoDDK_DetAcquisitionStopTime(uvd, 2), new UCtoDDK_UVLampTime(uvd),
                new UCtoDDK_DetPolarityTime(uvd, "@UCTime.Integrated_UVD_Command_PolarityType"),
            },
            new IPropertyValueInternal[]
            {
                V("AcquisitionStopTime", 8.0), V("UseAcquisitionStopTime", true), V("DataAcquisition", true), V("WavelengthMode", 2),
                At("@UCTime.Integrated_UVD_Command_Lamp", 1.0, 0), At("@UCTime.Integrated_UVD_Command_PolarityType", 2.0, -1),
            },
            V("StopTime", 10.0));
        Assert.Equal("UVD1.@Time.@Signal#Signal1.AcqOn@0=1 UVD1.@Time.@Signal#Signal2.AcqOn@0=1 " +
                     "UVD1.@Time.@Signal#Signal1.AcqOff@8=1 UVD1.@Time.@Signal#Signal2.AcqOff@8=1 " +
                     "UVD1.@Time.Lamp@1=0 UVD1.@Time.Polarity@2=1", Show(ddk));

        // Only lamp and polarity converters run back, so the acquisition steps in ddk produce
        // nothing, and polarity 1 returns as -1.
        var uc = Convert(new IPropertyConverter[] { new DDKtoUC_UVLampTime(uvd), new DDKtoUC_DetPolarityTime(uvd, "@UCTime.Integrated_UVD_Command_PolarityType") }, ddk);
        Assert.Equal("@UCTime.Integrated_UVD_Command_Lamp@1=0 @UCTime.Integrated_UVD_Command_PolarityType@2=-1", Show(uc));
    }

    [Fact]
    public void RefractiveIndexDetectorRecycleAndRecorderRangeGoToTheDeviceAndBack()
    {
        var rid = Uid("RID");
        // RecycleDrain passes the threshold 250 through unchanged, unlike Recycle (9999) and Drain
        // (0) in RecycleModeIsCodedInTheThresholdLevel. With sync off, the range 50 is sent as is.
        var ddk = Convert(new IPropertyConverter[] { new UCtoDDK_RIDRecycleValve("RecycleValve", rid, false), new UCtoDDK_RIDRecorderOutputRange(rid) },
            new IPropertyValueInternal[] { V("RecycleMode", "RecycleDrain"), V("RecycleThresholdLevel", 250.0), V("RecorderSyncWithIntegratorRange", false), V("RecorderOutputRange", 50.0) });
        Assert.Equal("RID1.RecycleThresholdLevel=250 RID1.RecorderOutputRange=50", Show(ddk));

        // The device form of the sync flag is an integer, so 0 is added here. The threshold 250
        // then comes back as both RecycleDrain and the level 250.
        var uc = Convert(new IPropertyConverter[] { new DDKtoUC_RIDRecycleValve("RecycleValve", rid, false), new DDKtoUC_RIDRecorderOutputRange(rid) },
            ddk.Concat(new[] { V("RID1.RecorderSyncWithIntegratorRange", 0) }));
        Assert.Equal("RecycleMode=RecycleDrain RecycleThresholdLevel=250 RecorderOutputRange=50", Show(uc));
    }

    [Fact]
    public void FluorescenceDetectorTemperatureControlStepsBecomeDeviceSteps()
    {
        // true and false become device values 1 and 0 at the same step times.
        var ddk = Convert(new[] { new UCtoDDK_RFTempCtrlTime(Uid("FLD")) },
            new[] { At("@UCTime.FLD_DetB_Command_UseTemperatureControl", 3.0, true), At("@UCTime.FLD_DetB_Command_UseTemperatureControl", 6.0, false) });

        Assert.Equal("FLD1.@Time.TempCtrl@3=1 FLD1.@Time.TempCtrl@6=0", Show(ddk));
    }

    [Fact]
    public void PdaSettingsGoToTheDeviceAndBack()
    {
        var pda = Uid("PDA");
        // Eight channel flags, with only Ch2 set to acquire.
        var flags = Enumerable.Range(1, 8).Select(i => (IPropertyValueInternal)V("WavelengthSetting2D_Ch" + i + ".Acquire", i == 2));
        var ddk = Convert(new IPropertyConverter[]
            {
                new UCtoDDK_PDAStep(pda, UCtoDDK_PDAStep.ID), new UCtoDDK_PDAPolarity(pda, UCtoDDK_PDAPolarity.ID),
                new UCtoDDK_PDAResponse(pda, UCtoDDK_PDAResponse.ID), new UCtoDDK_PDAAcquisitionStopTime(pda, UCtoDDK_PDAAcquisitionStopTime.ID),
            },
            new IPropertyValueInternal[]
            {
                V("Step", 0), V("Polarity", "Reversed"), V("TimeConstant", 0), V("TimeConstantType", "Slow"), V("TimeConstant_NoFilter", false),
                V("AcquisitionStopTime", 7.5), V("Acquire3D", true), V("OutputReferenceChannel", false), V("UseAcquisitionStopTime", true),
            }.Concat(flags),
            V("StopTime", 10.0));
        // Step 0 becomes BunchWidth 0.5, Reversed becomes 1, and Slow with the filter on becomes
        // Response 4. Only Signal2 and, because Acquire3D is true, Spectrum get steps, ending at
        // 7.5. OutputReferenceChannel is false, so no Reference steps appear.
        Assert.Equal("PDA1.@Signal#Spectrum.BunchWidth=0.5 PDA1.Polarity=1 PDA1.Response=4 " +
                     "PDA1.@Time.@Signal#Signal2.AcqOn@0=1 PDA1.@Time.@Signal#Spectrum.AcqOn@0=1 " +
                     "PDA1.@Time.@Signal#Signal2.AcqOff@7.5=1 PDA1.@Time.@Signal#Spectrum.AcqOff@7.5=1", Show(ddk));

        // Polarity is replaced through CreateValueChanged(1) with the int form, which
        // DDKtoUC_PDAPolarity reads (int 0 gives Positive in a later test). The collection rate
        // and the use flag are added because the back conversion needs them.
        var uc = Convert(new IPropertyConverter[]
            {
                new DDKtoUC_PDAStep(pda, DDKtoUC_PDAStep.ID), new DDKtoUC_PDAPolarity(pda, DDKtoUC_PDAPolarity.ID),
                new DDKtoUC_PDAResponse(pda, DDKtoUC_PDAResponse.ID), new DDKtoUC_PDAAcquisitionStopTime(pda, DDKtoUC_PDAAcquisitionStopTime.ID),
            },
            ddk.Select(v => v.ID == "PDA1.Polarity" ? v.CreateValueChanged(1) : v)
               .Concat(new[] { V("PDA1.Data_Collection_Rate", 20), V("PDA1.UseAcquisitionStopTime", 1) }));
        // Response 4 at rate 20 returns TimeConstant 100 Slow, matching the theory row (4, 20,
        // 100, Slow). BunchWidth 0.5 returns as Step 0, and the channel flags come back from the
        // On and Off steps.
        Assert.Equal("Step=0 Polarity=Reversed TimeConstant=100 TimeConstantType=Slow TimeConstant_NoFilter=False " +
                     "WavelengthSetting2D_Ch1.Acquire=False WavelengthSetting2D_Ch2.Acquire=True WavelengthSetting2D_Ch3.Acquire=False " +
                     "WavelengthSetting2D_Ch4.Acquire=False WavelengthSetting2D_Ch5.Acquire=False WavelengthSetting2D_Ch6.Acquire=False " +
                     "WavelengthSetting2D_Ch7.Acquire=False WavelengthSetting2D_Ch8.Acquire=False Acquire3D=True OutputReferenceChannel=False " +
                     "AcquisitionStopTime=7.5", Show(uc));
    }

    [Fact]
    public void AutosamplerUseAndCoInjectionVolumeBecomeDeviceValues()
    {
        var sampler = Uid("SAMPLER");
        // UseAutosampler true adds Inject at 0 plus an unprefixed Wait step with value Ready. With
        // UseSourceVolume false, the reagent volume 2.5 is sent as is.
        var ddk = Convert(new IPropertyConverter[] { new UCtoDDK_SamplerInject(sampler), new UCtoDDK_SamplerCoInjectRegantVolume(sampler) },
            new IPropertyValueInternal[] { V("UseAutosampler", true), V("Pretreat_CoInjection_ReagentVolume", 2.5), V("Pretreat_CoInjection_UseSourceVolume", false) });

        Assert.Equal("SAMPLER1.@Time.Inject@0=1 Wait@0=Ready SAMPLER1.Pretreat_CoInjection.ReagentVolume=2.5", Show(ddk));
    }

    [Fact]
    public void ResolverListsThePropertiesAPumpMethodTouches()
    {
        var module = new LCiTestModule
        {
            Report = "<ReportSettings><Group><Parameter><ID>SelectedPort</ID></Parameter><Parameter><ID>Pressure</ID></Parameter>" +
                     "<Table><ID>Solvents</ID><Row><ID>CompressA1_Value</ID></Row></Table></Group>" +
                     "<Parameter><ID>MobilePhaseSettings_MobilePhaseA1Name</ID></Parameter></ReportSettings>",
            Method = "<Method xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\"><TimeProgram><TimeProgramData><Time>1</Time>" +
                     "<Command xsi:type=\"Integrated_Pump_Command_Port\"><Port>B</Port></Command><Comment/></TimeProgramData></TimeProgram>" +
                     "<FlowProgram><FlowProgramData><Time>0</Time><Flow>1</Flow><PercentB>0</PercentB><PercentC>0</PercentC><PercentD>0</PercentD>" +
                     "<CurveB>0</CurveB><CurveC>0</CurveC><CurveD>0</CurveD></FlowProgramData></FlowProgram></Method>",
        };

        // The report is read through FormatMethodSettingsXML and the time and flow programs
        // through the module's method XML.
        List<string> ids = new IDResolver().CreatePropertyValueIDs(new Device("PUMP"), module);

        // SelectedPort expands to MobilePhasePort and four PortX_ValvePosition IDs, and the
        // Solvents table is followed by its row and that row's CompressA1_Type. The
        // MobilePhaseSettings_ prefix is dropped, and the time and flow programs add their @UCTime
        // IDs, with every gradient channel listed.
        Assert.Equal(new[]
        {
            "MobilePhasePort", "PortA_ValvePosition", "PortB_ValvePosition", "PortC_ValvePosition", "PortD_ValvePosition", "Pressure",
            "Solvents", "CompressA1_Value", "CompressA1_Type", "MobilePhaseA1Name", "@UCTime.Integrated_Pump_Command_Port",
            "@UCTime.Flow", "@UCTime.PercentB", "@UCTime.PercentC", "@UCTime.PercentD", "@UCTime.CurveB", "@UCTime.CurveC", "@UCTime.CurveD",
        }, ids);
    }

    [Fact]
    public void FilterTellsTimeStepOnlyAndRampProperties()
    {
        var filter = new PropertyFilter();

        // OvenOff, SolenoidValve and AcqOn steps count as time-step-only, and %B.Value is a ramp
        // step; FilterLeavesOtherUnitsAndSettingsAlone covers the negative cases.
        Assert.True(filter.IsTimeStepOnly(At("OVEN1.@Time.OvenOff", 1.0, 1)));
        Assert.True(filter.IsTimeStepOnly(At("PUMP1.@Time.SolenoidValve", 1.0, 1)));
        Assert.True(filter.IsTimeStepOnly(At("PDA1.@Time.@Signal#Signal1.AcqOn", 0.0, 1)));
        Assert.True(filter.IsRampStep("PUMP1.@Time.%B.Value"));
    }

    // ---- Rules, branches and error paths ----

    [Fact]
    public void CompressibilityTakesTheSolventCodeOrTheNumberAndNeedsBothValues()
    {
        // The pump compressibility table has 11 entries, no two sharing a code, and every code is
        // below zero.
        var table = new EnumValueTableFactory().CreatePumpCompress().GetTable();
        Assert.Equal(11, table.Values.Distinct().Count());
        Assert.True(table.Values.All(v => v < 0));

        var converter = new UCtoDDK_PumpCompress("CompressD2", Uid("PUMP"), "D2");
        // Acetonitrile gives -2 and ignores the number 5.0.
        Assert.Equal("PUMP1.CompressibilityD2=-2", Show(Run(converter, V("CompressD2_Value", 5.0), V("CompressD2_Type", "Acetonitrile")).GetConverted()));
        // A missing input is named in the message, and a string value where a number is expected
        // fails.
        Assert.Equal("Not found:CompressD2_Type", Run(converter, V("CompressD2_Value", 5.0)).GetMessage());
        Assert.Equal("Not found:CompressD2_Value", Run(converter, V("CompressD2_Type", "Water")).GetMessage());
        Assert.False(Run(converter, V("CompressD2_Value", "x"), V("CompressD2_Type", "Water")).IsOK());
    }

    [Fact]
    public void SolenoidValveTablesFollowTheValveModel()
    {
        var factory = new EnumValueTableFactory();
        // FCV11AL has eight codes, FCV11ALS only A and B, and an empty model gives an empty table.
        Assert.Equal(8, factory.CreatePumpSolenoidValveTable("FCV11AL").GetTable().Count);
        Assert.Equal(new Dictionary<string, int> { { "A", 0 }, { "B", 1 } }, factory.CreatePumpSolenoidValveTable("FCV11ALS").GetTable());
        Assert.Empty(factory.CreatePumpSolenoidValveTable(string.Empty).GetTable());

        // A package without the pump module tells no valve model.
        var getter = new PumpValveTypeGetter(new UCCreator(InstallPackage("<PackageDefinition/>")));
        Assert.Equal(string.Empty, getter.GetValveType(new Device("PUMP", "FCV11AL")));
    }

    [Fact]
    public void PortStepsNeedTheModulesPortDescription()
    {
        // A module with no MobilePhasePort description.
        var converter = new UCtoDDK_PumpTimePort(Uid("PUMP"), new LCiTestModule());

        ConvertResult result = Run(converter, At("@UCTime.Integrated_Pump_Command_Port", 1.0, "A"));

        Assert.False(result.IsOK());
        // The message names the step ID that could not be converted.
        Assert.Equal("No Convert information:@UCTime.Integrated_Pump_Command_Port", result.GetMessage());
    }

    [Theory]
    [InlineData(2, 40, 40, "Fast", false)]
    [InlineData(3, 10, 25, "Standard", false)]
    [InlineData(3, 40, 80, "Standard", false)]
    [InlineData(4, 20, 100, "Slow", false)]
    [InlineData(4, 25, 100, "Slow", false)]
    [InlineData(4, 600, 2000, "Slow", false)]
    [InlineData(1, 40, 0, "Other", true)]
    [InlineData(300, 40, 300, "Other", false)]
    public void PdaResponseAndSamplingRateGiveTheTimeConstant(int response, int rate, int timeConstant, string type, bool noFilter)
    {
        // Each row feeds Response and Data_Collection_Rate. Response 3 gives 25 at rate 10 but 80
        // at rate 40, so the rate matters, and Response 4 gives 100 at both 20 and 25 but 2000 at
        // 600. Response 1 means no filter with time constant 0, and 300 passes through as Other.
        var converted = Run(new DDKtoUC_PDAResponse(Uid("PDA"), DDKtoUC_PDAResponse.ID), V("PDA1.Response", response), V("PDA1.Data_Collection_Rate", rate)).GetConverted();

        Assert.Equal("TimeConstant=" + timeConstant + " TimeConstantType=" + type + " TimeConstant_NoFilter=" + noFilter, Show(converted));
    }

    [Fact]
    public void PdaResponseRefusesValuesOutsideItsRangeAndUnknownTypes()
    {
        var toUC = new DDKtoUC_PDAResponse(Uid("PDA"), DDKtoUC_PDAResponse.ID);
        // Response 2001 is out of range, a missing rate is invalid, and no input at all gives "No
        // properties".
        Assert.Equal("Invalid values", Run(toUC, V("PDA1.Response", 2001), V("PDA1.Data_Collection_Rate", 40)).GetMessage());
        Assert.Equal("Invalid values", Run(toUC, V("PDA1.Response", 3)).GetMessage());
        Assert.Equal("No properties", Run(toUC).GetMessage());

        var toDDK = new UCtoDDK_PDAResponse(Uid("PDA"), UCtoDDK_PDAResponse.ID);
        // No filter wins over the type; "Other" sends the time constant itself.
        Assert.Equal("PDA1.Response=1", Show(Run(toDDK, V("TimeConstant", 500), V("TimeConstantType", "Fast"), V("TimeConstant_NoFilter", true)).GetConverted()));
        Assert.Equal("PDA1.Response=500", Show(Run(toDDK, V("TimeConstant", 500), V("TimeConstantType", "Other"), V("TimeConstant_NoFilter", false)).GetConverted()));
        // An unknown type such as Quick fails.
        Assert.False(Run(toDDK, V("TimeConstant", 500), V("TimeConstantType", "Quick"), V("TimeConstant_NoFilter", false)).IsOK());
    }

    [Fact]
    public void PdaStepAndPolarityRefuseWhatTheyDoNotKnow()
    {
        var pda = Uid("PDA");
        // BunchWidth 4.0 becomes Step 4 and Step 4 becomes BunchWidth 4. A double Step fails, as
        // do device polarity 2 and lowercase "positive".
        Assert.Equal("Step=4", Show(Run(new DDKtoUC_PDAStep(pda, DDKtoUC_PDAStep.ID), V("PDA1.@Signal#Spectrum.BunchWidth", 4.0)).GetConverted()));
        Assert.Equal("PDA1.@Signal#Spectrum.BunchWidth=4", Show(Run(new UCtoDDK_PDAStep(pda, UCtoDDK_PDAStep.ID), V("Step", 4)).GetConverted()));
        Assert.False(Run(new UCtoDDK_PDAStep(pda, UCtoDDK_PDAStep.ID), V("Step", 4.0)).IsOK());
        Assert.False(Run(new DDKtoUC_PDAPolarity(pda, DDKtoUC_PDAPolarity.ID), V("PDA1.Polarity", 2)).IsOK());
        Assert.False(Run(new UCtoDDK_PDAPolarity(pda, UCtoDDK_PDAPolarity.ID), V("Polarity", "positive")).IsOK());
        Assert.Equal("Polarity=Positive", Show(Run(new DDKtoUC_PDAPolarity(pda, DDKtoUC_PDAPolarity.ID), V("PDA1.Polarity", 0)).GetConverted()));
    }

    [Fact]
    public void PdaAcquisitionEventsGiveTheStopTimeOrAMessage()
    {
        var toUC = new DDKtoUC_PDAAcquisitionStopTime(Uid("PDA"), DDKtoUC_PDAAcquisitionStopTime.ID);
        // The device use flag is the integer 1.
        var use = V("PDA1.UseAcquisitionStopTime", 1);

        // The latest off time of all channels, cut to two decimals.
        var result = Run(toUC, use, At("PDA1.@Time.@Signal#Signal1.AcqOn", 0.0, 1), At("PDA1.@Time.@Signal#Signal1.AcqOff", 5.0, 1),
            At("PDA1.@Time.@Signal#Spectrum.AcqOn", 0.0, 1), At("PDA1.@Time.@Signal#Spectrum.AcqOff", 8.349, 1));
        // Skip(10) passes the eight channel flags, Acquire3D and OutputReferenceChannel, leaving
        // AcquisitionStopTime as the eleventh and last value; 8.349 gives 8.34.
        Assert.Equal("AcquisitionStopTime=8.34", Show(result.GetConverted().Skip(10)));

        // Acquisition never switched off: it runs to the end of the run stage.
        result = Run(toUC, use, V("RunStageDuration", 12.0), At("PDA1.@Time.@Signal#Reference.AcqOn", 0.0, 1));
        // Reference switched on gives OutputReferenceChannel True, and the double RunStageDuration
        // 12.0 becomes the stop time.
        Assert.Equal("OutputReferenceChannel=True AcquisitionStopTime=12", Show(result.GetConverted().Skip(9)));

        // An off without an on leaves the channel unacquired; an on after the start still acquires.
        result = Run(toUC, use, At("PDA1.@Time.@Signal#Signal3.AcqOff", 4.0, 1), At("PDA1.@Time.@Signal#Signal4.AcqOn", 1.0, 1), At("PDA1.@Time.@Signal#Signal4.AcqOff", 3.0, 1));
        Assert.True(result.IsOK());
        Assert.Equal("WavelengthSetting2D_Ch3.Acquire=False WavelengthSetting2D_Ch4.Acquire=True", Show(result.GetConverted().Skip(2).Take(2)));
        // Ten values is one fewer than the eleven of the first case, where AcquisitionStopTime
        // came last.
        Assert.Equal(10, result.GetConverted().Count);

        // Without the use flag, nothing is produced.
        Assert.Empty(Run(toUC, At("PDA1.@Time.@Signal#Signal1.AcqOn", 0.0, 1)).GetConverted());
        // An ID the converter does not know is refused, and so is RunStageDuration given as an int
        // instead of a double.
        Assert.Equal("Invalid values", Run(toUC, use, V("PDA1.Other", 1)).GetMessage());
        Assert.Equal("Invalid values", Run(toUC, use, V("RunStageDuration", 12)).GetMessage());
    }

    [Fact]
    public void AcquisitionStopTimeFollowsTheUsersChoiceAndNeedsEveryInput()
    {
        var pda = new UCtoDDK_PDAAcquisitionStopTime(Uid("PDA"), UCtoDDK_PDAAcquisitionStopTime.ID);
        var inputs = Enumerable.Range(1, 8).Select(i => (IPropertyValueInternal)V("WavelengthSetting2D_Ch" + i + ".Acquire", i == 1))
            .Concat(new[] { V("AcquisitionStopTime", 7.5), V("Acquire3D", false), V("OutputReferenceChannel", true), (IPropertyValueInternal)V("UseAcquisitionStopTime", false) }).ToList();
        // With UseAcquisitionStopTime false, the off time is the related StopTime 10 rather than
        // 7.5. Only Ch1 and Reference get steps, and Acquire3D false leaves out Spectrum.
        var result = pda.ConvertValues(inputs, new List<IPropertyValueInternal> { V("StopTime", 10.0) });
        Assert.Equal("PDA1.@Time.@Signal#Signal1.AcqOn@0=1 PDA1.@Time.@Signal#Reference.AcqOn@0=1 PDA1.@Time.@Signal#Signal1.AcqOff@10=1 PDA1.@Time.@Signal#Reference.AcqOff@10=1",
            Show(result.GetConverted()));
        // Without a related StopTime, and also with the Ch1 flag dropped, the result is "Invalid
        // values".
        Assert.Equal("Invalid values", pda.ConvertValues(inputs, new List<IPropertyValueInternal>()).GetMessage());
        Assert.Equal("Invalid values", pda.ConvertValues(inputs.Skip(1).ToList(), new List<IPropertyValueInternal> { V("StopTime", 10.0) }).GetMessage());

        // Detectors: the wavelength mode picks how many channels run, the system controller has a single unnumbered signal.
        var det = new UCtoDDK_DetAcquisitionStopTime(Uid("FLD"), 4);
        // WavelengthMode 1 gives this FLD a single Signal1 channel, ending at StopTime 6.
        var detInputs = new List<IPropertyValueInternal> { V("AcquisitionStopTime", 3.0), V("UseAcquisitionStopTime", false), V("DataAcquisition", true), V("WavelengthMode", 1) };
        Assert.Equal("FLD1.@Time.@Signal#Signal1.AcqOn@0=1 FLD1.@Time.@Signal#Signal1.AcqOff@6=1",
            Show(det.ConvertValues(detInputs, new List<IPropertyValueInternal> { V("StopTime", 6.0) }).GetConverted()));
        Assert.Equal("Invalid values", det.ConvertValues(detInputs, new List<IPropertyValueInternal>()).GetMessage());
        // With DataAcquisition false nothing is emitted, even though WavelengthMode is left out of
        // the inputs.
        Assert.Empty(det.ConvertValues(detInputs.Take(2).Concat(new[] { V("DataAcquisition", false) }).ToList(), new List<IPropertyValueInternal> { V("StopTime", 6.0) }).GetConverted());

        var syscon = new UCtoDDK_DetAcquisitionStopTime(Uid("SYSCON"), 1);
        // The unit built with 1 does not target WavelengthMode and writes "Signal" with no number;
        // its off time is 3 because UseAcquisitionStopTime is true.
        Assert.DoesNotContain("WavelengthMode", syscon.GetTargetPropertyIDs());
        Assert.Equal("SYSCON1.@Time.@Signal#Signal.AcqOn@0=1 SYSCON1.@Time.@Signal#Signal.AcqOff@3=1",
            Show(syscon.ConvertValues(new List<IPropertyValueInternal> { V("AcquisitionStopTime", 3.0), V("UseAcquisitionStopTime", true), V("DataAcquisition", true) },
                new List<IPropertyValueInternal> { V("StopTime", 6.0) }).GetConverted()));
    }

    [Fact]
    public void RecycleModeIsCodedInTheThresholdLevel()
    {
        var rid = Uid("RID");
        var toDDK = new UCtoDDK_RIDRecycleValve("RecycleValve", rid, false);
        // Recycle sends 9999 and Drain sends 0, both regardless of the level 250; the level is
        // still required, as the next line shows.
        Assert.Equal("RID1.RecycleThresholdLevel=9999", Show(Run(toDDK, V("RecycleMode", "Recycle"), V("RecycleThresholdLevel", 250.0)).GetConverted()));
        Assert.Equal("RID1.RecycleThresholdLevel=0", Show(Run(toDDK, V("RecycleMode", "Drain"), V("RecycleThresholdLevel", 250.0)).GetConverted()));
        Assert.Equal("Not found : [KeyValueID]RecycleThresholdLevel", Run(toDDK, V("RecycleMode", "Drain")).GetMessage());

        var toUC = new DDKtoUC_RIDRecycleValve("RecycleValve", rid, false);
        // The reverse direction maps 9999 to Recycle and 0 to Drain, and a missing device value
        // names its DDK ID.
        Assert.Equal("RecycleMode=Recycle", Show(Run(toUC, V("RID1.RecycleThresholdLevel", 9999.0)).GetConverted()));
        Assert.Equal("RecycleMode=Drain", Show(Run(toUC, V("RID1.RecycleThresholdLevel", 0.0)).GetConverted()));
        Assert.Equal("Not found : [DDKID]RID1.RecycleThresholdLevel", Run(toUC).GetMessage());

        // In the time program the threshold level only changes its name.
        Assert.Equal("RID1.@Time.RecycleThresholdLevel@2=100", Show(Run(new UCtoDDK_RIDRecycleValve("@UCTime.RecycleValve", rid, true), At("@UCTime.RID_DetB_Command_ThresholdLevel", 2.0, 100.0)).GetConverted()));
        // Both time-program converters are built with true and an @UCTime ID, unlike the setting
        // converters above, which are built with false.
        Assert.Equal("@UCTime.RID_DetB_Command_ThresholdLevel@2=100", Show(Run(new DDKtoUC_RIDRecycleValve("@UCTime.RecycleValve", rid, true), At("RID1.@Time.RecycleThresholdLevel", 2.0, 100.0)).GetConverted()));
    }

    [Fact]
    public void RecorderRangeIsFixedWhileSyncedWithTheIntegrator()
    {
        var rid = Uid("RID");
        // Sync on forces 1000 in both directions and ignores 50, but the range is still required,
        // and a string sync flag gives "Invalid type".
        Assert.Equal("RID1.RecorderOutputRange=1000", Show(Run(new UCtoDDK_RIDRecorderOutputRange(rid), V("RecorderSyncWithIntegratorRange", true), V("RecorderOutputRange", 50.0)).GetConverted()));
        Assert.Equal("RecorderOutputRange=1000", Show(Run(new DDKtoUC_RIDRecorderOutputRange(rid), V("RID1.RecorderSyncWithIntegratorRange", 1), V("RID1.RecorderOutputRange", 50.0)).GetConverted()));
        Assert.Equal("Not found : [KeyValueID]RecorderOutputRange", Run(new UCtoDDK_RIDRecorderOutputRange(rid), V("RecorderSyncWithIntegratorRange", true)).GetMessage());
        Assert.Equal("Invalid type : [KeyValueID]RecorderSyncWithIntegratorRange", Run(new DDKtoUC_RIDRecorderOutputRange(rid), V("RID1.RecorderSyncWithIntegratorRange", "on"), V("RID1.RecorderOutputRange", 50.0)).GetMessage());
    }

    [Fact]
    public void TimeStepsTheDeviceCannotTakeAreDropped()
    {
        var oven = Uid("OVEN");
        // A device position below 0 and values of another type have no data system position.
        Assert.Empty(Run(new DDKtoUC_OvenValveTime("v", oven), At("OVEN1.@Time.ValvePosition", 1.0, -1), At("OVEN1.@Time.ValvePosition", 2.0, "x")).GetConverted());
        // The data system position -1 is dropped, and an untimed temperature-control value
        // produces nothing.
        Assert.Empty(Run(new UCtoDDK_OvenValveTime("v", oven), At("@UCTime.Integrated_Oven_Command_Valve_Position", 1.0, -1)).GetConverted());
        Assert.Empty(Run(new UCtoDDK_RFTempCtrlTime(Uid("FLD")), V("@UCTime.FLD_DetB_Command_UseTemperatureControl", true)).GetConverted());
        // Polarity and lamp values outside their tables come back empty.
        Assert.Equal(new IPropertyValueInternal[] { null }, Run(new UCtoDDK_DetPolarityTime(Uid("RID"), "@UCTime.RID_DetB_Command_PolarityType"), At("@UCTime.RID_DetB_Command_PolarityType", 1.0, 0)).GetConverted());
        Assert.Equal(new IPropertyValueInternal[] { null }, Run(new UCtoDDK_UVLampTime(Uid("UVD")), At("@UCTime.Integrated_UVD_Command_Lamp", 1.0, 2)).GetConverted());
    }

    [Fact]
    public void SamplerInjectsOnlyWithTheAutosamplerAndCoInjectionCanTakeTheSampleVolume()
    {
        var sampler = Uid("SAMPLER");
        // With UseAutosampler false only the Wait step remains, and with the flag missing the
        // message names it.
        Assert.Equal("Wait@0=Ready", Show(Run(new UCtoDDK_SamplerInject(sampler), V("UseAutosampler", false)).GetConverted()));
        Assert.Equal("Invalid data: UseAutosampler", Run(new UCtoDDK_SamplerInject(sampler)).GetMessage());

        var coInject = new UCtoDDK_SamplerCoInjectRegantVolume(sampler);
        // UseSourceVolume true sends -0.1 without needing ReagentVolume. false needs
        // ReagentVolume, and ReagentVolume without the flag is invalid.
        Assert.Equal("SAMPLER1.Pretreat_CoInjection.ReagentVolume=-0.1", Show(Run(coInject, V("Pretreat_CoInjection_UseSourceVolume", true)).GetConverted()));
        Assert.Equal("Invalid values", Run(coInject, V("Pretreat_CoInjection_ReagentVolume", 2.5)).GetMessage());
        Assert.Equal("Invalid values", Run(coInject, V("Pretreat_CoInjection_UseSourceVolume", false)).GetMessage());
        Assert.Equal("No properties", Run(coInject).GetMessage());
    }

    [Fact]
    public void FlowProgramStopNeedsANumber()
    {
        var stop = new UCtoDDK_PumpFlowProgramStop(Uid("PUMP"));
        // When StopTime appears twice, the later value 9 is used.
        Assert.Equal("PUMP1.@Time.FlowProgram_Stop@9=1", Show(Run(stop, V("StopTime", 5.0), V("StopTime", 9.0)).GetConverted()));
        // A missing StopTime is named in the message, and a string StopTime fails.
        Assert.Equal("Not found:StopTime", Run(stop).GetMessage());
        Assert.False(Run(stop, V("StopTime", "end")).IsOK());
    }

    [Fact]
    public void TimeProgramCommandsNameTheirArguments()
    {
        var service = new TimeProgramDataArgumentIDService();
        // Mark has no argument, so its ID is empty; the others name the element that holds their
        // argument.
        Assert.Equal(string.Empty, service.GetArgumentID("RID_DetB_Command_Mark"));
        Assert.Equal("Rv", service.GetArgumentID("Integrated_Oven_Command_Valve_Position"));
        Assert.Equal("Wavelength", service.GetArgumentID("FLD_DetB_Command_EmissionWavelength2"));
        Assert.Equal("Temperature", service.GetArgumentID("FLD_DetB_Command_UseTemperatureControl"));
        Assert.Equal("RecorderRange", service.GetArgumentID("RID_DetB_Command_RecorderOutputRange"));
        Assert.Equal("Polarity", service.GetArgumentID("Integrated_UVD_Command_PolarityType"));
        Assert.Equal("XeLamp", service.GetArgumentID("FLD_DetB_Command_Lamp"));
        Assert.Equal("Port", service.GetArgumentID("Integrated_Pump_Command_Port"));

        // A method with no time program gives an empty list.
        Assert.Empty(new TimeProgramList("<Method/>").Lines);
    }

    [Fact]
    public void ResolverExpandsGroupedSettingsAndListsWavelengthChannelsOnce()
    {
        // Stored in Values so the resolver can expand the channel into Wavelength and Acquire.
        var channel = new KeyValueCollection { ID = "WavelengthSetting2D_Ch1" };
        channel.Add(new KeyValueDouble { ID = "Wavelength", Value = 254 });
        channel.Add(new KeyValueBool { ID = "Acquire", Value = true });
        var module = new LCiTestModule
        {
            Report = "<R><Parameter><ID>RecycleMode</ID></Parameter><Parameter><ID>TimeConstant_NoFilter</ID></Parameter>" +
                     "<Parameter><ID>GradientAdjustment</ID></Parameter><Parameter><ID>Pretreat_CoInjection_AspirationSettings</ID></Parameter>" +
                     "<Parameter><ID>WavelengthSetting2D_Ch1</ID></Parameter><Parameter><ID>WavelengthSetting2D_Ch1</ID></Parameter>" +
                     "<Parameter><ID>WavelengthSettingAnalog_Ch1</ID></Parameter><Parameter/>" +
                     "<Table><ID>T</ID><Row><ID>CompressB2_Value</ID></Row></Table></R>",
        };
        module.Values["WavelengthSetting2D_Ch1"] = channel;

        List<string> ids = new IDResolver().CreatePropertyValueIDs(new Device("RID"), module);

        // RecycleMode adds RecycleThresholdLevel, TimeConstant_NoFilter brings in the whole time
        // constant group, and GradientAdjustment becomes Mode and Value_Volume. The aspiration
        // settings become VialSettings. The channel listed twice appears once as its two sub-IDs,
        // and the analog channel and the ID-less Parameter add nothing.
        Assert.Equal(new[]
        {
            "RecycleMode", "RecycleThresholdLevel", "TimeConstant", "TimeConstantType", "TimeConstant_NoFilter",
            "GradientAdjustmentMode", "GradientAdjustmentValue_Volume", "Pretreat_CoInjection_VialSettings",
            "WavelengthSetting2D_Ch1.Wavelength", "WavelengthSetting2D_Ch1.Acquire", "T", "CompressB2_Value",
        }, ids);

        var reagents = new IDResolver().CreatePropertyValueIDs(new Device("SAMPLER"),
            new LCiTestModule { Report = "<R><Parameter><ID>Pretreat_Reagent_ReagentSettings</ID></Parameter></R>" });
        // The single reagent settings parameter expands to 12 IDs, ending with
        // Pretreat_Reagent_Reagent3Volume.
        Assert.Equal(12, reagents.Count);
        Assert.Equal("Pretreat_Reagent_Reagent3Volume", reagents.Last());
    }

    [Fact]
    public void FilterLeavesOtherUnitsAndSettingsAlone()
    {
        var filter = new PropertyFilter();

        // Temperature.Nominal and a Polarity step are not time-step-only, and %B.Curve is not a
        // ramp step.
        Assert.False(filter.IsTimeStepOnly(At("OVEN1.@Time.Temperature.Nominal", 1.0, 40.0)));
        Assert.False(filter.IsTimeStepOnly(At("PDA1.@Time.Polarity", 1.0, 1)));
        Assert.False(filter.IsRampStep("PUMP1.@Time.%B.Curve"));
        // Flow.Nominal counts as a ramp step when given by its device name without a unit prefix.
        Assert.True(filter.IsRampStepDDKName("Flow.Nominal"));
    }
}
