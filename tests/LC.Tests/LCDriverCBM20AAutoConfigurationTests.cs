/*
 * Exercises the CBM-20A auto configuration end to end: a virtual module list is built with
 * VirtualAutoConfigurationModel, wrapped with an address and option into AutoConfigUIData XML, and
 * fed to AutoConfigIF. The parallel id and settings arrays that come back are read through each
 * module's ConfigIF. Other tests drive the WinForms editors (VirtualAutoConfigurationUI,
 * AutoConfigUI, PostAutoConfigUI) on a shown Form and search their control trees with All, so they
 * need a display. The helpers share no state, and each test builds its own model, AutoConfigIF and
 * forms. The later tests pin the rules these paths rely on: pump grouping, regrouping after
 * configuration, and address and option validation.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Calvetix.LCDriver.CBM20A.AutoConfiguration;
using Calvetix.LCDriver.CBM20A.AutoConfiguration.VirtualAutoConfiguration;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.VirtualMode;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.Types;
using Infragistics.Win.UltraWinEditors;
using Xunit;

public class LCDriverCBM20AAutoConfigurationTests
{
    /// <summary>
    /// Module ids from EnumModuleID cast to int, because VirtualSystem and
    /// CreateDefaultModuleInformation take them as plain numbers.
    /// </summary>
    const int PUMP = (int)EnumModuleID.Pump, SAMPLER = (int)EnumModuleID.Autosampler,
              OVEN = (int)EnumModuleID.Oven, DETECTOR = (int)EnumModuleID.Detector;

    // A virtual CBM-20A system as the compact virtual-mode editor (165) builds it on 147's model.
    static VirtualAutoConfigurationData VirtualSystem(params int[] moduleIDs)
    {
        // Each call builds a fresh model, so module lists never carry over between tests. Modules
        // are added in the order given, and a repeated id adds one more module of that kind; the
        // pump test passes PUMP three times.
        var model = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
            new CalvetixVirtualAutoConfigDataCreator(), new CalvetixVirtualAutoConfigUIDataCreator()));
        foreach (int id in moduleIDs)
        {
            model.LCModulesModel.ModuleAdded(model.LCModulesModel.CreateDefaultModuleInformation(id));
        }
        return model.GetAutoConfigurationData();
    }

    /// <summary>
    /// Serializes the address, option and virtual data into the XML string that both AutoConfigIF
    /// and VirtualAutoConfigurationUI accept. The address is passed on unchecked, so an invalid one
    /// reaches the validation in the code under test (see AddressRules).
    /// </summary>
    static string AutoConfigInfo(AutoConfigUIData.EnumOption option, string address, VirtualAutoConfigurationData data)
    {
        var info = new AutoConfigUIData { IPAddress = address, OptionType = option, VirtualAutoConfigData = data };
        return XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, info);
    }

    // The driver's auto configuration: the option XML in, the found modules out.
    static void AutoConfigure(string xmlAutoConfigInfo, out string[] ids, out string[] settings)
    {
        // SetAutoConfigInfo must come first, because a fresh AutoConfigIF throws
        // InvalidOperationException from GetDeviceInformation (OnlineOption test). The two out
        // arrays are parallel: settings[i] belongs to ids[i].
        var autoConfig = new AutoConfigIF();
        autoConfig.SetAutoConfigInfo(xmlAutoConfigInfo);
        autoConfig.GetDeviceInformation(out ids, out settings);
    }

    /// <summary>
    /// Hands one module's settings string to a ConfigIF and returns the config XML it builds from
    /// it; the caller must pick the ConfigIF type that matches the id at that index.
    /// </summary>
    static string ReadBy(IUCConfigIFAutoCFGBase configIF, string autoConfigSettings)
    {
        string xml;
        configIF.SetAutoConfigSettings(autoConfigSettings);
        configIF.GetConfigSettings(out xml);
        return xml;
    }

    /// <summary>
    /// Walks the control tree depth first, each parent before its children, and yields every
    /// descendant but not root itself; the tests use it to find Infragistics controls by type or
    /// name inside the composed user controls.
    /// </summary>
    static IEnumerable<Control> All(Control root)
    {
        foreach (Control child in root.Controls)
        {
            yield return child;
            foreach (Control grandChild in All(child)) yield return grandChild;
        }
    }

    // ---- jobs ----

    [Fact]
    public void VirtualSystem_FoundModulesBecomeTheConfigurationsTheModuleConfigIFsRead()
    {
        string[] ids, settings;
        AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", VirtualSystem(PUMP, SAMPLER, OVEN, DETECTOR)),
            out ids, out settings);

        // Four modules come back as five ids. The extra last entry, 70, is the system controller,
        // whose settings at index 4 carry every module's installed flag and model.
        Assert.Equal(new[] { "10", "90", "B0", "20", "70" }, ids);
        string syscon = ReadBy(new Calvetix.LCDriver.CBM20A.SystemController.ConfigIF(), settings[4]);
        Assert.Contains("<PumpA_Installed>true</PumpA_Installed><PumpA_Model>LC30AD</PumpA_Model>", syscon);
        Assert.Contains("<Sampler_Installed>true</Sampler_Installed>", syscon);
        Assert.Contains("<OvenA_Installed>true</OvenA_Installed><OvenA_Model>CTO30A</OvenA_Model>", syscon);
        Assert.Contains("<UvdA_Installed>true</UvdA_Installed><UvdA_Model>SPD20A</UvdA_Model>", syscon);
        // A single pump fills only PumpA, so PumpB stays uninstalled.
        Assert.Contains("<PumpB_Installed>false</PumpB_Installed>", syscon);
        // The address given to AutoConfigInfo ends up in the controller configuration.
        Assert.Contains("<Address>127.0.0.1</Address>", syscon);
        Assert.Contains("<Model>LC30AD</Model>", ReadBy(new Calvetix.LCDriver.CBM20A.Pump.ConfigIF(), settings[0]));
        Assert.Contains("<Model>CTO30A</Model>", ReadBy(new Calvetix.LCDriver.CBM20A.Oven.ConfigIF(), settings[2]));
        Assert.Contains("<Model>SPD20A</Model>", ReadBy(new Calvetix.LCDriver.CBM20A.UVD.ConfigIF(), settings[3]));
    }

    [Fact]
    public void VirtualConfigurationForm_OpensUnderXvfbWithTheFoundModules()
    {
        string xml = AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", VirtualSystem(PUMP, SAMPLER, OVEN, DETECTOR));
        using (var form = new Form { Width = 800, Height = 700 })
        {
            var ui = new VirtualAutoConfigurationUI();
            ui.SetAutoConfigInfo(xml);
            ui.OptionType = AutoConfigUIData.EnumOption.Virtual;
            form.Controls.Add(ui);
            form.Show();
            // DoEvents processes the messages queued by Show before the control texts are
            // collected.
            Application.DoEvents();

            // Only visible controls count, so each model must actually be shown and not merely
            // present in a hidden panel.
            var shown = All(form).Where(c => c.Visible).Select(c => c.Text).ToList();
            Assert.Contains("127.0.0.1", shown);
            Assert.Contains("Port (4/8)", shown);
            // Besides the modules passed in, the list must also name the controller, CBM20A.
            foreach (var model in new[] { "CBM20A", "LC30AD", "SIL30AC", "CTO30A", "SPD20A" })
            {
                Assert.Contains(model, shown);
            }

            string back;
            // Round trip: the XML the editor hands back must configure to the same five ids the
            // input did.
            ui.GetAutoConfigInfo(out back);
            string[] ids, settings;
            AutoConfigure(back, out ids, out settings);
            Assert.Equal(new[] { "10", "90", "B0", "20", "70" }, ids);
        }
    }

    [Fact]
    public void InstrumentSettingCancelled_OfflineKeepsTheSystemItHadBefore()
    {
        using (var form = new Form { Width = 500, Height = 200 })
        {
            var autoConfigUI = new AutoConfigUI();
            form.Controls.Add(autoConfigUI);
            form.Show();
            Application.DoEvents();
            // The option is switched through the UltraOptionSet after Show, as a user's choice
            // would be; the state captured in before must then survive a cancelled dialog.
            All(form).OfType<UltraOptionSet>().Single().Value = AutoConfigUIData.EnumOption.Offline;
            string before;
            autoConfigUI.GetAutoConfigInfo(out before);

            // The user opens the instrument setting dialog and presses Cancel.
            EventHandler cancel = (s, e) =>
            {
                // Application.Idle fires while the modal dialog's message loop waits. This lets
                // the handler find the open VirtualAutoConfigurationFrameUI and set DialogResult
                // to Cancel, which closes the dialog and lets PerformClick return. While no dialog
                // is open the lookup is null and nothing happens.
                Form dialog = Application.OpenForms.OfType<VirtualAutoConfigurationFrameUI>().FirstOrDefault();
                if (dialog != null) dialog.DialogResult = DialogResult.Cancel;
            };
            // The handler is removed in finally, even if the click throws, so it cannot cancel
            // dialogs opened later on the same thread.
            Application.Idle += cancel;
            try { All(form).OfType<Infragistics.Win.Misc.UltraButton>().Single().PerformClick(); }
            finally { Application.Idle -= cancel; }

            string after;
            autoConfigUI.GetAutoConfigInfo(out after);
            // before must already hold virtual data; otherwise the equality below would pass
            // without proving anything.
            Assert.Contains("<VirtualAutoConfigData>", before);
            Assert.Equal(before, after);
        }
    }

    [Fact]
    public void VirtualSystem_AnAD2BoardAloneIsConfiguredAsAD2()
    {
        var model = new VirtualAutoConfigurationModel(new VirtualAutoConfigModelInfoFactory(
            new CalvetixVirtualAutoConfigDataCreator(), new CalvetixVirtualAutoConfigUIDataCreator()));
        // No modules are added; only the controller's UseAD2 flag is set, and it alone must yield
        // an analog board entry.
        model.SysconModel.SysconSettings.UseAD2 = true;
        string[] ids, settings;
        AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", model.GetAutoConfigurationData()), out ids, out settings);

        // The position of id 01 is not fixed, so it is looked up. If the id is absent, IndexOf
        // gives -1 and the indexer throws, which fails the test.
        Assert.Contains("<Model>AD2</Model>", ReadBy(new Calvetix.LCDriver.CBM20A.Analog.ConfigIF(), settings[Array.IndexOf(ids, "01")]));
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void Pumps_FirstTwoFormOneBinaryGradient_TheRestStaySingle()
    {
        string[] ids, settings;
        AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", VirtualSystem(PUMP, PUMP, PUMP, SAMPLER)),
            out ids, out settings);

        // Three pumps and a sampler: the first two pumps collapse into one 11 entry, the third
        // stays a single 10, and the controller's 70 closes the list, so four ids in all.
        Assert.Equal(new[] { "11", "10", "90", "70" }, ids);
        // The grouped entry's settings are AutoConfigData XML holding both pump configurations.
        var binary = (AutoConfigData)AutoConfigData.Serializer.Deserialize(new System.IO.StringReader(settings[0]));
        Assert.Equal(EnumComponentID.BGE, binary.ComponentID);
        Assert.Equal(EnumSolventDeliveryMode.BGE, binary.Mode);
        Assert.Equal(2, binary.Configurations.Length);
        // The controller entry, now at index 3, records the BGE operation mode.
        Assert.Contains("<PumpOperationMode>BGE</PumpOperationMode>", ReadBy(new Calvetix.LCDriver.CBM20A.SystemController.ConfigIF(), settings[3]));
    }

    [Fact]
    public void PostAutoConfigForm_OffersPumpModesByPumpsAndValve_AndRegroupsPumpsByTheChosenMode()
    {
        string[] ids, settings;
        AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", VirtualSystem(PUMP, PUMP, PUMP, PUMP, OVEN)),
            out ids, out settings);
        // Four pumps leave the grouping open, so PostAutoConfigIF reports that resolution is
        // needed.
        Assert.True(new PostAutoConfigIF().IsAutoConfigResolutionNeeded(ids, settings));

        using (var form = new Form())
        {
            var ui = new PostAutoConfigUI();
            form.Controls.Add(ui);
            form.Show();
            ui.SetDeviceInformation(ids, settings);
            var pumpMode = All(ui).OfType<UltraComboEditor>().First(c => c.Name == "_ultraComboPumpMode");
            // With four pumps all five modes are offered, in this order.
            Assert.Equal(new object[] { EnumSolventDeliveryMode.ISO, EnumSolventDeliveryMode.BGE, EnumSolventDeliveryMode.TGE, EnumSolventDeliveryMode.LPGE, EnumSolventDeliveryMode.BGEx2 },
                pumpMode.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue).ToArray());

            // Expected ids for four pumps and an oven, with B0 and 70 always after the pumps: ISO
            // keeps four singles, TGE groups three into 12 and leaves one 10, LPGE makes one 13
            // and three 10s, and BGEx2 makes two 11 pairs.
            var expected = new Dictionary<EnumSolventDeliveryMode, string[]> {
                { EnumSolventDeliveryMode.ISO, new[] { "10", "10", "10", "10", "B0", "70" } },
                { EnumSolventDeliveryMode.TGE, new[] { "12", "10", "B0", "70" } },
                { EnumSolventDeliveryMode.LPGE, new[] { "13", "10", "10", "10", "B0", "70" } },
                { EnumSolventDeliveryMode.BGEx2, new[] { "11", "11", "B0", "70" } } };
            foreach (var mode in expected)
            {
                // Setting Value regroups the pumps with no other action; GetDeviceInformation is
                // read after each change.
                pumpMode.Value = mode.Key;
                string[] newIds, newSettings;
                ui.GetDeviceInformation(out newIds, out newSettings);
                Assert.Equal(mode.Value, newIds);
            }
        }
    }

    [Fact]
    public void WithoutPumps_NoPostAutoConfigResolution()
    {
        string[] ids, settings;
        AutoConfigure(AutoConfigInfo(AutoConfigUIData.EnumOption.Virtual, "127.0.0.1", VirtualSystem(OVEN, DETECTOR)), out ids, out settings);
        // Without pumps the ids are only oven, detector and controller, and nothing needs
        // resolving.
        Assert.Equal(new[] { "B0", "20", "70" }, ids);
        Assert.False(new PostAutoConfigIF().IsAutoConfigResolutionNeeded(ids, settings));
        // ids and settings must have equal length; three ids with two settings throw
        // ArgumentException.
        Assert.Throws<ArgumentException>(() => new PostAutoConfigIF().IsAutoConfigResolutionNeeded(ids, settings.Take(2).ToArray()));
    }

    [Fact]
    public void OnlineOption_ScansTheControllerAtTheAddress_AndFailsAsNotConnectedWhenNoneAnswers()
    {
        var autoConfig = new AutoConfigIF();
        string[] ids, settings;
        // Nothing has been set on this instance, so GetDeviceInformation throws.
        Assert.Throws<InvalidOperationException>(() => autoConfig.GetDeviceInformation(out ids, out settings));

        // Binding to port 0 lets the OS pick a free port. Stopping the listener leaves that port
        // with no listener, so the connection attempt is refused.
        var listener = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
        listener.Start();
        int closedPort = ((System.Net.IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        var e = Assert.Throws<UCControlException>(() => autoConfig.SetConnectionInfo(new UCConnectionInfo { Address = "127.0.0.1:" + closedPort }));
        // The failure is raised as UCControlException, and its action code tells the caller to log
        // and abort the sequence.
        Assert.Equal(UCControlException.UCActions.LogAndAbortSequence, e.ActionCode);
    }

    [Fact]
    public void AddressRules_OfflineNeedsAValidAddress_OnlineDropsTheVirtualSystem()
    {
        var data = VirtualSystem(PUMP);
        // 300 is out of range for an IPv4 octet, so the Offline option rejects the address as soon
        // as the XML is applied.
        Assert.Throws<InvalidOperationException>(() => new AutoConfigIF().SetAutoConfigInfo(
            AutoConfigInfo(AutoConfigUIData.EnumOption.Offline, "192.168.300.1", data)));

        var uiData = new AutoConfigUIData();
        // SetData checks the address for the Virtual option too.
        Assert.Throws<InvalidOperationException>(() => uiData.SetData("not an address", AutoConfigUIData.EnumOption.Virtual, data));
        uiData.SetData("10.1.2.3", AutoConfigUIData.EnumOption.Offline, data);
        // Offline keeps the very same virtual data object.
        Assert.Same(data, uiData.VirtualAutoConfigData);
        uiData.SetData("10.1.2.3", AutoConfigUIData.EnumOption.Online, data);
        // Online drops the virtual data, and the serialized XML then has Address directly followed
        // by OptionType.
        Assert.Null(uiData.VirtualAutoConfigData);
        Assert.Contains("<Address>10.1.2.3</Address><OptionType>Online</OptionType>",
            XmlUtil.GetSerializedString(AutoConfigUIData.Serializer, uiData));
    }
}
