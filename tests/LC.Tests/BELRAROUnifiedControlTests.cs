/*
 * Drives the unified control through the same interface a host driver uses. It is created by
 * reflection from its own assembly, given one XML configuration per device number, initialized,
 * and then asked for status or sent requests. The configuration XML is built three ways: the
 * controller's by serializing its ConfigData and patching elements, the oven's by hand, and the
 * sampler's by running the sampler's own auto configuration. Private fields (_rcControls,
 * _cbmDemo, _cbm, _pda) are read by reflection to check what the control created and connected.
 * Tests that initialize the control dispose it in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CbmNet;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UnifiedControlInterfaces;
using Xunit;
using SC = Calvetix.BELRARO.CBM20A.SystemController;

/// <summary>
/// The BELRARO CBM20A unified control (204+205): the host-side driver creates it by class name,
/// hands it each module's configuration, and it creates the module classes the configurations
/// name and drives them on one controller link (here the code's own demo engine).
/// </summary>
public class BELRAROUnifiedControlTests
{
    /// <summary>
    /// The type is looked up in the loaded assembly with throwOnError true, so a wrong name fails
    /// at once instead of giving null to Activator.
    /// </summary>
    const string UnifiedClass = "Calvetix.BELRARO.CBM20A.UnifiedControl.UnifiedControlIF";

    // ---- helpers: the unified control as the driver creates it, module configurations as the host hands them over ----

    static Assembly UnifiedAssembly
    {
        // The assembly is expected in the same directory as the system controller assembly, so
        // both must be copied to one output folder for any test here to run.
        get { return Assembly.LoadFrom(System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(SC.ConfigIF).Assembly.Location), "Calvetix.BELRARO.CBM20A.UnifiedControl.dll")); }
    }

    static IUCUnifiedControlDeviceControl CreateUnified()
    {
        // Uses the parameterless constructor; the cast throws InvalidCastException if the created
        // type does not implement the control interface.
        return (IUCUnifiedControlDeviceControl)Activator.CreateInstance(UnifiedAssembly.GetType(UnifiedClass, true));
    }

    /// <summary>A system controller (CBM20A, pump A installed) with its link address, the given elements replaced.</summary>
    static string Syscon(params string[] nameValues)
    {
        // Starting from a serialized default ConfigData with a LAN connection to the loopback
        // address means the XML already holds every serialized element, including
        // ConnectionInfo/Address, which the no-address test later blanks.
        var data = new SC.ConfigData();
        data.ConnectionInfo = new ConnectionInfo { Address = "127.0.0.1", Type = "LAN" };
        var w = new System.IO.StringWriter();
        SC.ConfigData.Serializer.Serialize(w, data);
        XElement root = XElement.Parse(w.ToString());
        // Flat name/value pairs with the defaults first and the caller's pairs after them, so a
        // caller's pair is applied later and wins. For example, Syscon("UnitID", "SC-2") sets
        // UnitID to SC-1 and then to SC-2.
        string[] all = new[] { "Type", "SYSCON", "DemoMode", "true", "HasDeviceConfig", "true", "Model", "CBM20A", "ModelName", "Controller X",
            "UnitID", "SC-1", "PressureUnit", "2", "Attribute_ContainPump", "true", "Attribute_ContainOven", "true" }.Concat(nameValues).ToArray();
        // Pairs are read two at a time, so nameValues must have an even length.
        for (int i = 0; i < all.Length; i += 2)
        {
            // A missing element is appended to the root so that its value can be set; elements
            // that already exist keep their position.
            if (root.Element(all[i]) == null) root.Add(new XElement(all[i]));
            root.Element(all[i]).Value = all[i + 1];
        }
        // InstalledDevice is not among the pairs, so it must already be in the serialized default;
        // only the pump flag inside it is changed.
        root.Element("InstalledDevice").Element("PumpA_Installed").Value = "true";
        return root.ToString();
    }

    /// <summary>A column oven on port A (OvenConfig) in demo mode.</summary>
    static string Oven(string port = "A")
    {
        // Written by hand rather than serialized; ModulePort, which defaults to A, is the only
        // part a caller can change.
        return new XElement("OvenConfig", new XAttribute("Version", 1),
            new XElement("DemoMode", "true"),
            new XElement("Type", "OVEN"),
            new XElement("HasDeviceConfig", "true"),
            new XElement("ConnectionInfo", new XElement("Address", "127.0.0.1"), new XElement("SharedPort", "false"), new XElement("Type", "LAN")),
            new XElement("Model", "CTO20AC"),
            new XElement("ModelName", "CTO-20AC"),
            new XElement("ModulePort", port),
            new XElement("SerialNumber", "L20305"),
            new XElement("ROMVersion", "1.20"),
            new XElement("UnitID", "U3"),
            new XElement("ValveL_Installed", "false"),
            new XElement("ValveL_Model", "None"),
            new XElement("ValveR_Installed", "false"),
            new XElement("ValveR_Model", "None"),
            new XElement("UseColumnSettings", "false")).ToString();
    }

    /// <summary>A SIL-30AC sampler (loop 50 uL) in demo mode, configured by its own auto configuration.</summary>
    static string Sampler()
    {
        // The sampler's configuration class is created from its own assembly and given
        // auto-configuration data as XML. Its GetConfigSettings output is what the unified control
        // receives, so the module-specific elements come from the sampler's code, not from this
        // helper.
        string dll = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(typeof(SC.ConfigIF).Assembly.Location), "Calvetix.BELRARO.CBM20A.Autosampler.dll");
        var config = (Calvetix.UniversalControl.ConfigInterfaces.IUCConfigIFAutoCFGBase)Activator.CreateInstanceFrom(dll, "Calvetix.BELRARO.CBM20A.Autosampler.ConfigIF").Unwrap();
        // One configuration entry for the sampler model at port 0, with DemoMode on; AuxEnv
        // carries the loop volume as CBM parameter text made by MakeValueText.
        var data = new AutoConfigData
        {
            ConnectionInfo = new CbmConnectionInfo { Address = "127.0.0.1", Type = "TCP/IP", SubAddress = "" },
            ComponentID = EnumComponentID.SAMPLER,
            Configurations = new[] { new CbmConfigData { ID = (byte)LCID.SIL30AC, Port = 0, Name = "SIL-30AC", SerialNo = "L20445012345", RomVersion = "2.10" } },
            Option = new byte[0x22],
            AuxEnv = new[] { new CbmParamData { Command = "SLOOP.V", Value = CBMCommand.MakeValueText(50f) } },
            DemoMode = true,
        };
        var w = new System.IO.StringWriter();
        new System.Xml.Serialization.XmlSerializer(typeof(AutoConfigData)).Serialize(w, data);
        config.SetAutoConfigSettings(w.ToString());
        string xml;
        config.GetConfigSettings(out xml);
        return xml;
    }

    /// <summary>
    /// Looks only at fields declared on the object's own runtime type. An inherited private field
    /// or an unknown name gives a null FieldInfo and then a NullReferenceException.
    /// </summary>
    static T Field<T>(object owner, string name)
    {
        FieldInfo f = owner.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
        return (T)f.GetValue(owner);
    }

    /// <summary>
    /// Status comes through a second interface that the unified control also implements, and the
    /// cast throws if it does not. The text is parsed so that callers can check the root element
    /// name.
    /// </summary>
    static XElement Status(object unified, int deviceNum)
    {
        string status;
        ((IUCUnifiedControlDeviceStatus)unified).GetDeviceStatus(deviceNum, out status);
        return XElement.Parse(status);
    }

    /// <summary>
    /// Wraps the command and data in the request XML the control expects and returns only the text
    /// of the response's Data element. A response without Data makes .Value throw.
    /// </summary>
    static string Request(IUCUnifiedControlDeviceControl unified, int deviceNum, string command, string data)
    {
        string response;
        unified.DoRequestResponse(deviceNum, ControlRequestHelper.CreateXmlRequest(command, data), out response);
        return XElement.Parse(response).Element("Data").Value;
    }

    /// <summary>Controller as device 0 and oven as device 1, both on the demo engine, initialized.</summary>
    static IUCUnifiedControlDeviceControl DemoSystem()
    {
        // Order matters: configurations are set per device number before InitializeDevice creates
        // and connects the modules. The caller owns the result and must dispose it.
        IUCUnifiedControlDeviceControl unified = CreateUnified();
        unified.SetConfigSettings(0, Syscon());
        unified.SetConfigSettings(1, Oven());
        unified.InitializeDevice();
        return unified;
    }

    // ---- jobs ----

    [Fact]
    public void DemoSystemCreatesTheNamedModulesConnectsThemAndReportsTheirStatus()
    {
        IUCUnifiedControlDeviceControl unified = CreateUnified();
        var states = new List<string>();
        unified.SetConfigSettings(0, Syscon());
        unified.SetConfigSettings(1, Oven());
        unified.InitializeDevice();
        try
        {
            // The configurations' Type elements named the module classes it created.
            var controls = Field<System.Collections.IDictionary>(unified, "_rcControls");
            // Each dictionary entry, keyed by device number, exposes its created module through a
            // ControlIF property, which is read by reflection.
            Func<int, object> module = num => controls[num].GetType().GetProperty("ControlIF").GetValue(controls[num], null);
            Assert.Equal("Calvetix.BELRARO.CBM20A.SystemController.ControlIF", module(0).GetType().FullName);
            Assert.Equal("Calvetix.BELRARO.CBM20A.Oven.ControlIF", module(1).GetType().FullName);

            // Both share one demo engine, which the unified control connected.
            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            Assert.True(demo.Connected);
            // ConnectModule returns -1 for both a controller and an oven on port 0 because those
            // slots were already taken when the unified control connected its modules.
            Assert.Equal(-1, demo.ConnectModule(EnumComponentID.SYSCON, 0, new[] { "other" }));
            Assert.Equal(-1, demo.ConnectModule(EnumComponentID.OVEN, 0, new[] { "other" }));

            // The root element name of each status shows which kind of module answered for that
            // device number.
            Assert.Equal("SysconStatus", Status(unified, 0).Name.LocalName);
            Assert.Equal("OvenStatus", Status(unified, 1).Name.LocalName);

            // TerminateDevice disconnects the shared demo engine; Dispose in the finally block
            // still runs afterwards.
            unified.TerminateDevice();
            Assert.False(demo.Connected);
        }
        finally { ((IDisposable)unified).Dispose(); }
    }

    [Fact]
    public void CommandsReachTheModuleOfTheirDeviceNumber()
    {
        // DemoSystem has already initialized the control, with the controller as device 0 and the
        // oven as device 1.
        IUCUnifiedControlDeviceControl unified = DemoSystem();
        try
        {
            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            // The response text is ignored here; the demo engine's PumpOn flag shows that the
            // command reached the controller module.
            Request(unified, 0, "PumpOn", string.Empty);
            Assert.True(demo.PumpOn);

            // The oven gets a method property, and its response must contain an OK element value.
            var temp = new ResourceRequestHelper { ResourceID = "method" };
            temp.AddProperty("Temperature", 55.0);
            Assert.Contains(">OK<", Request(unified, 1, "SetProperty", temp.Serialize()));
            Assert.Equal(55f, demo.Par.GetValue(49));      // the oven temperature parameter of port A
        }
        finally { ((IDisposable)unified).Dispose(); }
    }

    [Fact]
    public void DemoSystemWithASamplerInitializesAndReportsTheSamplerStatus()
    {
        IUCUnifiedControlDeviceControl unified = CreateUnified();
        unified.SetConfigSettings(0, Syscon());
        unified.SetConfigSettings(1, Sampler());
        try
        {
            // The sampler's model check finds on the demo controller the unit it was configured for.
            unified.InitializeDevice();
            DemoEngine demo = Field<DemoEngine>(unified, "_cbmDemo");
            Assert.True(demo.Connected);
            // StInf gives the station information the demo keeps per configuration number. The
            // sampler slot holds the configured model, and the oven slot is null because no oven
            // was configured.
            Assert.Equal(LCID.SIL30AC, demo.StInf(CNFNO.SIL).StID);
            Assert.Null(demo.StInf(CNFNO.CTOA));
            Assert.Equal("SamplerStatus", Status(unified, 1).Name.LocalName);

            // A method value set on the sampler reaches the demo's sampler table and is read back from it.
            var cooler = new ResourceRequestHelper { ResourceID = "method" };
            // The use flag and the temperature go in one SetProperty request. The demo table then
            // holds the value, which is compared as an int (10.0 gives 10).
            cooler.AddProperty("CoolerTemperature_IsUsed", true);
            cooler.AddProperty("CoolerTemperature", 10.0);
            Assert.Contains(">OK<", Request(unified, 1, "SetProperty", cooler.Serialize()));
            Assert.Equal(10, (int)demo.SilPar.Par1.CLTEMP);
        }
        finally { ((IDisposable)unified).Dispose(); }
    }

    // ---- rules and error paths ----

    sealed class Connection : IUCConnectionInfo
    {
        /// <summary>
        /// A plain settable IUCConnectionInfo, so tests can pass any type, address and sub-address
        /// to SetConnectionInfo.
        /// </summary>
        public string Address { get; set; }
        public string SubAddress { get; set; }
        public string Details { get; set; }
        public bool SharedPort { get; set; }
        public string Type { get; set; }
    }

    [Fact]
    public void DeviceNumbersAreConfiguredOnceAndUnknownOnesAreRefused()
    {
        // A second SetConfigSettings on device 0 throws even with a different module type. Device
        // numbers that were never configured are refused for both status and requests, and the
        // message names the number.
        IUCUnifiedControlDeviceControl unified = CreateUnified();
        unified.SetConfigSettings(0, Syscon());
        Assert.Throws<UCControlException>(() => unified.SetConfigSettings(0, Oven()));
        var unknown = Assert.Throws<UCControlException>(() => Status(unified, 7));
        Assert.Contains("7", unknown.Message);
        Assert.Throws<UCControlException>(() => Request(unified, 5, "PumpOn", string.Empty));
    }

    [Fact]
    public void InitializationNeedsOneSystemControllerWithAnAddress()
    {
        // Without a system controller, InitializeDevice throws and the demo engine is left
        // disconnected.
        IUCUnifiedControlDeviceControl ovenOnly = CreateUnified();
        ovenOnly.SetConfigSettings(1, Oven());
        Assert.Throws<UCControlException>(() => ovenOnly.InitializeDevice());
        Assert.False(Field<DemoEngine>(ovenOnly, "_cbmDemo").Connected);

        IUCUnifiedControlDeviceControl twoControllers = CreateUnified();
        twoControllers.SetConfigSettings(0, Syscon());
        // A second controller is refused as soon as SetConfigSettings is called, before
        // initialization, even though it has another UnitID.
        Assert.Throws<UCControlException>(() => twoControllers.SetConfigSettings(2, Syscon("UnitID", "SC-2")));

        // Blanking only the controller's address is enough for InitializeDevice to throw before
        // anything connects.
        IUCUnifiedControlDeviceControl noAddress = CreateUnified();
        string syscon = Syscon();
        XElement root = XElement.Parse(syscon);
        root.Element("ConnectionInfo").Element("Address").Value = string.Empty;
        noAddress.SetConfigSettings(0, root.ToString());
        Assert.Throws<UCControlException>(() => noAddress.InitializeDevice());
        Assert.False(Field<DemoEngine>(noAddress, "_cbmDemo").Connected);
    }

    [Fact]
    public void TcpConnectionInfoSetsTheControllerAndPdaAddresses()
    {
        // Only the controller is configured. SetConnectionInfo on device 0 updates both the
        // controller link and the PDA connection that the unified control keeps.
        IUCUnifiedControlDeviceControl unified = CreateUnified();
        unified.SetConfigSettings(0, Syscon());
        object cbm = Field<object>(unified, "_cbm");
        PdaConnection pda = Field<PdaConnection>(unified, "_pda");
        Func<string> cbmAddress = () => (string)cbm.GetType().GetProperty("Address").GetValue(cbm, null);

        unified.SetConnectionInfo(0, new Connection { Type = CbmConnectionType.TCPIP, Address = "10.0.0.5", SubAddress = "PDA:10.0.0.6;x" });
        Assert.Equal("10.0.0.5", cbmAddress());
        Assert.Equal("10.0.0.6", pda.Address);

        // Only the first field may name the PDA; other connection types leave the addresses alone.
        unified.SetConnectionInfo(0, new Connection { Type = CbmConnectionType.TCPIP, Address = "10.0.0.7", SubAddress = "x;PDA:10.0.0.8" });
        Assert.Equal("", pda.Address);
        unified.SetConnectionInfo(0, new Connection { Type = "USB", Address = "10.0.0.9", SubAddress = "PDA:10.0.0.10" });
        Assert.Equal("10.0.0.7", cbmAddress());
    }

    [Fact]
    public void ControllerLinkGivesPumpSlotsByPumpTypeAndReportsUnitsByConfigurationNumber()
    {
        // The real link engine the unified control keeps for non-demo modules.
        ICbmConnection cbm = Field<ICbmConnection>(CreateUnified(), "_cbm");

        // A binary pump on port A takes pumps A and B; a second binary pair on port C switches
        // to two binary pairs, after which no single pump may join.
        Assert.Equal(CNFNO.PUMPA, cbm.ConnectModule(EnumComponentID.BGE, 0, new[] { "A", "B" }));
        // An isocratic pump asking for B is refused because the binary pump on port A already
        // holds B.
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.ISO, 1, new[] { "B" }));
        Assert.Equal(CNFNO.PUMPC, cbm.ConnectModule(EnumComponentID.BGE, 2, new[] { "C", "D" }));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.LPGE, 0, new[] { "A" }));

        // Ovens, detectors and sub-controllers get their configuration numbers; a slot is taken once.
        Assert.Equal(CNFNO.CTOB, cbm.ConnectModule(EnumComponentID.OVEN, 1, new[] { "O2" }));
        Assert.Equal(-1, cbm.ConnectModule(EnumComponentID.OVEN, 1, new[] { "O2" }));
        Assert.Equal(CNFNO.DETB, cbm.ConnectModule(EnumComponentID.RF, 1, new[] { "F" }));
        Assert.Equal(CNFNO.SUBCB, cbm.ConnectModule(EnumComponentID.SUBCONB, 0, new[] { "S" }));

        // PUMPD was never asked for directly, but it is in use because the binary pair on port C
        // took both C and D.
        Assert.True(cbm.StUseFlag(CNFNO.PUMPD));
        Assert.True(cbm.StUseFlag(CNFNO.CTOB));
        // The use flags follow the granted slots only: CTOA, DETA and SIL were never connected.
        Assert.False(cbm.StUseFlag(CNFNO.CTOA));
        Assert.True(cbm.StUseFlag(CNFNO.DETB));
        Assert.False(cbm.StUseFlag(CNFNO.DETA));
        Assert.True(cbm.StUseFlag(CNFNO.SUBCB));
        Assert.False(cbm.StUseFlag(CNFNO.SIL));

        // A single low-pressure pump only joins while no pump mode is set.
        ICbmConnection fresh = Field<ICbmConnection>(CreateUnified(), "_cbm");
        // A new control has its own link with no pump mode, so a single low-pressure pump gets
        // PUMPA. After that, a ternary pump that asks for A is refused.
        Assert.Equal(CNFNO.PUMPA, fresh.ConnectModule(EnumComponentID.LPGE, 0, new[] { "A" }));
        Assert.Equal(-1, fresh.ConnectModule(EnumComponentID.TGE, 0, new[] { "A", "B", "C" }));
    }
}
