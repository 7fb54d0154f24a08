/*
 * Tests the GC2030 configuration, method and status controls by hosting each in a shown Form and
 * calling Application.DoEvents so handles, layout and bindings settle. Child controls are then
 * found by type and Name through the recursive All helper and driven as a user would. Results are
 * read back through the controls' own getters (GetConfigData, GetMethodSettings) or the
 * DirectControl event, so each test checks that an edit reaches the data and not only the screen.
 * Some tests work on view models or sender collections directly, and the wizard test runs in a
 * second AppDomain over a copied output folder that carries its own settings file.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCDriver.GC2030Status;
using Calvetix.GCDriver.GC2030UI.Config.MainTree;
using Calvetix.GCDriver.GC2030UI.Status.DirectControl;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.TalleDex.GC2Def;
using Infragistics.Win.UltraWinTree;
using Xunit;

// Part 110 (GC2030 UI) through part 101's configuration, method and status UIs.
public class GC2030UITests
{
    // The unified status view (part 106) hands the GC status UI a system check window factory
    // before the first status arrives; this one keeps what it is given.
    private sealed class SystemCheckFactory : IDirectControlUIFactoryPlugInSystemCheck
    {
        /// <summary>
        /// The last view model passed to SetViewModel; it stays null until the status UI calls it.
        /// </summary>
        public SystemCheckUIPlugInViewModel ViewModel;
        public void SetViewModel(Calvetix.GCDriver.GC2030UI.Status.GCZStatusUIInfo uiInfo, SystemCheckUIPlugInViewModel viewModel) { ViewModel = viewModel; }
        public IDirectControlUI Create() { return null; }
    }

    /// <summary>
    /// Depth-first walk of root's Controls, collecting every descendant assignable to T, with each
    /// parent listed before its children; root itself is never included. It returns an empty list
    /// when nothing matches, so a Single on the result fails the test on zero or duplicate matches.
    /// </summary>
    private static List<T> All<T>(Control root) where T : class
    {
        var found = new List<T>();
        foreach (Control child in root.Controls)
        {
            if (child is T) found.Add(child as T);
            found.AddRange(All<T>(child));
        }
        return found;
    }

    // A user's click: raises the button's Click event (the stand-in button takes no focus, so
    // PerformClick would skip it).
    private static void Click(Control button)
    {
        // OnClick is protected, so it is reached by reflection with NonPublic and Instance binding
        // and invoked with EventArgs.Empty, raising Click whatever the button's focus state.
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .Invoke(button, new object[] { EventArgs.Empty });
    }

    /// <summary>
    /// Walks every node at every depth using an explicit stack, roots included. The order is not
    /// tree order (the last root is visited first), so callers search by Text or Tag, never by
    /// position.
    /// </summary>
    private static List<UltraTreeNode> Nodes(UltraTree tree)
    {
        var found = new List<UltraTreeNode>();
        var stack = new Stack<UltraTreeNode>(tree.Nodes.Cast<UltraTreeNode>());
        while (stack.Count > 0)
        {
            var n = stack.Pop();
            found.Add(n);
            foreach (UltraTreeNode c in n.Nodes) stack.Push(c);
        }
        return found;
    }

    private static GCZConfigData ConfigWithInjector(string name)
    {
        var config = new GCZConfigData();
        var inj = config.Modules.GCInjs.Inj1;
        inj.InjPortNo.UpdateByEnum(InjNo.Inj1);
        inj.UnitType.UpdateByEnum(Inj_ID.SPL);
        inj.Name.UpdateByStringValue(name);
        inj.LineNo.UpdateByEnum(ELineNo.Line1);
        config.Modules.GCAutoSamplers.AOC20i.AOCInfo.UnitType.UpdateByEnum(EAOCType.AOC20i);
        return config;
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationTreeShowsTheConfigAndAddingAModuleReachesTheData()
    {
        using (var form = new Form())
        {
            var ui = new GC2030ConfigUI();
            ui.SetConfigData(ConfigWithInjector("FrontInlet"));
            form.Controls.Add(ui);
            form.Show();
            // DoEvents drains the queued messages from Show, so both trees are filled before they
            // are searched.
            Application.DoEvents();

            // These names are the controls' Name values; Single fails if the tree is missing or
            // appears twice.
            var used = All<UltraTree>(ui).Single(t => t.Name == "_ultraTreeUseModules");
            var available = All<UltraTree>(ui).Single(t => t.Name == "_ultraTreeAvailableModules");
            Assert.Contains(Nodes(used), n => n.Text == "FrontInlet");

            // Matching on the Tag type as well as the Text picks out the autosampler node and not
            // some other node with the same caption.
            var aoc = Nodes(available).Single(n => n.Tag is AutosamplerNodeData && n.Text == "AOC20i");
            // The node is made both active and selected before Add is pressed.
            available.ActiveNode = aoc;
            aoc.Selected = true;
            All<Button>(ui).Single(b => b.Name == "_ultraButtonAdd").PerformClick();
            Application.DoEvents();

            Assert.Contains(Nodes(used), n => n.Text == "AOC20i");
            Assert.Equal(ELineNo.Line1, ui.GetConfigData().Modules.GCAutoSamplers.AOC20i.LineNo.GetEnumValue());
            Assert.Equal("FrontInlet", ui.GetConfigData().Modules.GCInjs.Inj1.Name.GetStringValue());
        }
    }

    /// <summary>
    /// The oven temperature is set to 87 in the data before the UI receives it, so a _txValue box
    /// reading 87 proves the method reached the screen. The assertion message lists every _txValue
    /// text, to show what appeared instead.
    /// </summary>
    [Fact]
    public void MethodPagesShowTheMethodAndACheckedBoxReachesTheMethod()
    {
        var config = new GCZConfigData();
        var method = new GCZMethodData(config);
        method.OvenMethod.Temp.UpdateByDoubleValue(87);
        using (var form = new Form())
        {
            var ui = new GC2030MethodUI();
            // The method XML is handed over before the config XML, and the UI is built from both.
            ui.SetMethodSettings(method.GetXmlValue());
            ui.SetConfigSettings(config.GetXmlValue());
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();

            Assert.True(All<Control>(ui).Any(c => c.Name == "_txValue" && c.Text == "87"), string.Join("|", All<Control>(ui).Where(c => c.Name == "_txValue").Select(c => c.Text)));

            // The user picks the oven page in the selector, then ticks the box on it.
            var ovenPage = All<CheckBox>(ui).Single(c => c.Text == "Column Oven");
            // The page selector is a CheckBox captioned Column Oven; raising its Click switches to
            // the oven page, after which Hold Last Temp must be visible and unticked.
            Click(ovenPage);
            Application.DoEvents();
            var hold = All<CheckBox>(ui).Single(c => c.Text == "Hold Last Temp");
            Assert.True(hold.Visible);
            Assert.False(hold.Checked);
            // Setting Checked raises CheckedChanged just as a tick would; DoEvents lets the change
            // settle before the XML is read.
            hold.Checked = true;
            Application.DoEvents();

            string xml;
            ui.GetMethodSettings(out xml);
            // A fresh GCZMethodData on the same config parses the returned XML, so the ticked box
            // and the untouched 87 must both survive the round trip.
            var edited = new GCZMethodData(config);
            edited.UpdateByXML(xml);
            Assert.True(edited.OvenMethod.HoldLastTemp.GetBoolValue());
            Assert.Equal(87, edited.OvenMethod.Temp.GetDoubleValue());
        }
    }

    // A heart-cut AFT on a line with no injector of its own (the injector joined straight to the
    // column oven) has no injector method: its page still opens.
    [Fact]
    public void HeartCutPageOpensOnALineWithoutInjector()
    {
        var config = new GCZConfigData();
        config.Modules.GCAFTs.AFT1.UnitType.UpdateByEnum(AFTType.HeartCut);
        config.Modules.GCAFTs.AFT1.LineNo.UpdateByEnum(ELineNo.Line1);
        var method = new GCZMethodData(config);
        using (var form = new Form())
        {
            var ui = new GC2030MethodUI();
            ui.SetMethodSettings(method.GetXmlValue());
            ui.SetConfigSettings(config.GetXmlValue());
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();

            // Exactly one heart-cut page must exist; finding none would mean the page failed to
            // open.
            Assert.Single(All<Calvetix.GCDriver.GC2030UI.Method.AftHeartCutUIContents>(ui));
        }
    }

    [Fact]
    public void StatusTilesShowTheStatusAndThePowerButtonSendsItsCommand()
    {
        // The status is system on, power off, state Ready and oven at 123.4; this combination
        // enables both SystemOff and the power button.
        var config = ConfigWithInjector("FrontInlet");
        var status = new GCZStatusData(config);
        status.OvenStatus.Temp.UpdateByDoubleValue(123.4);
        status.SystemStatus.SystemOn.UpdateByBoolValue(true);
        status.SystemStatus.PowerOn.UpdateByBoolValue(false);
        status.SystemStatus.SystemStatus.UpdateByEnum(EGCUCStatus.Ready);
        using (var form = new Form())
        {
            var ui = new GC2030StatusUI();
            var sent = new List<string>();
            // Each direct command arrives as an XML string, and the list keeps them in order.
            ui.DirectControl += xml => sent.Add(xml);
            ui.SetSystemCheckUIFactory(new SystemCheckFactory());
            ui.SetDeviceStatus(status.GetXmlValue());
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();

            // The monitor label shows 123.4 exactly as it was set.
            Assert.Contains(All<Control>(ui), c => c.Name == "_lbMonitor" && c.Text == "123.4");
            Assert.True(All<Button>(SystemButton(ui, "SystemOff")).Single().Enabled);

            // There is exactly one power command control, and its inner Button is what gets
            // clicked.
            var power = All<Calvetix.GCDriver.GC2030UI.Status.UIControl.SoftSWCommandButton>(ui).Single();
            var button = All<Button>(power).Single();
            Assert.True(button.Enabled);
            // No DoEvents follows, so the assertions rely on the command being raised
            // synchronously inside the click.
            Click(button);

            Assert.Single(sent);
            // With power off, the single command sent is the one whose XML contains PowerOn.
            Assert.Contains("PowerOn", sent[0]);
        }
    }

    // The injector tile shows the view of its frame's size, small at first, as the detector
    // tile does.
    [Fact]
    public void InjectorTileShowsTheViewOfTheFrameSize()
    {
        var status = new GCZStatusData(ConfigWithInjector("FrontInlet"));
        using (var form = new Form())
        {
            var ui = new GC2030StatusUI();
            ui.SetSystemCheckUIFactory(new SystemCheckFactory());
            ui.SetDeviceStatus(status.GetXmlValue());
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();

            // The tile holds several InjStatusUIBase views; Single(v => v.Visible) requires
            // exactly one of them to be shown, and at first that is the small normal view.
            var tile = All<Calvetix.GCDriver.GC2030UI.Status.InjTile>(ui).Single();
            Assert.IsType<Calvetix.GCDriver.GC2030UI.Status.Inj.S_InjNormalStatusUI>(All<Calvetix.GCDriver.GC2030UI.Status.Inj.InjStatusUIBase>(tile).Single(v => v.Visible));

            // The frame's choice when the user switches to large details.
            tile.SelectUI(Calvetix.GCUCDriverUI.EUIContentsMode.Detail, Calvetix.GCUCDriverUI.EUISizeMode.Large);
            // After SelectUI with Detail and Large, the advanced large view is the only one
            // visible.
            Assert.IsType<Calvetix.GCDriver.GC2030UI.Status.Inj.L_InjAdvanceStatusUI>(All<Calvetix.GCDriver.GC2030UI.Status.Inj.InjStatusUIBase>(tile).Single(v => v.Visible));
        }
    }

    /// <summary>
    /// Finds the command button whose ID_CMD_Set equals the given command name; Single fails if
    /// none or several carry it.
    /// </summary>
    private static Control SystemButton(Control ui, string command)
    {
        return All<Calvetix.GCDriver.GC2030UI.Status.UIControl.StatusControlledCMDButton>(ui).Single(b => b.ID_CMD_Set == command);
    }

    [Fact]
    public void StatusOfAGCThatIsOffOffersSystemOn()
    {
        var status = new GCZStatusData(ConfigWithInjector("FrontInlet"));
        // System off together with the Power_Off state is one of the cases that enables SystemOn.
        status.SystemStatus.SystemOn.UpdateByBoolValue(false);
        status.SystemStatus.SystemStatus.UpdateByEnum(EGCUCStatus.Power_Off);
        using (var form = new Form())
        {
            var ui = new GC2030StatusUI();
            ui.SetSystemCheckUIFactory(new SystemCheckFactory());
            ui.SetDeviceStatus(status.GetXmlValue());
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();

            Assert.True(All<Button>(SystemButton(ui, "SystemOn")).Single().Enabled);
        }
    }

    /// <summary>
    /// Two config controls on one form each get their own config. Removing FrontInlet from the
    /// first must set only the first's injector to NotInLine, which shows that the two controls
    /// share no data.
    /// </summary>
    [Fact]
    public void TwoOpenConfigurationsEachEditTheirOwnData()
    {
        using (var form = new Form())
        {
            var first = new GC2030ConfigUI();
            first.SetConfigData(ConfigWithInjector("FrontInlet"));
            var second = new GC2030ConfigUI();
            second.SetConfigData(ConfigWithInjector("RearInlet"));
            form.Controls.Add(first);
            form.Controls.Add(second);
            form.Show();
            Application.DoEvents();

            var used = All<UltraTree>(first).Single(t => t.Name == "_ultraTreeUseModules");
            used.ActiveNode = Nodes(used).Single(n => n.Text == "FrontInlet");
            // Remove acts on the used tree's ActiveNode, which is set just above.
            Click(All<Button>(first).Single(b => b.Name == "_ultraButtonRemove"));
            Application.DoEvents();

            Assert.Equal(ELineNo.NotInLine, first.GetConfigData().Modules.GCInjs.Inj1.LineNo.GetEnumValue());
            Assert.Equal(ELineNo.Line1, second.GetConfigData().Modules.GCInjs.Inj1.LineNo.GetEnumValue());
        }
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void RemovingAModuleFromTheLineTakesItOutOfEveryLine()
    {
        using (var form = new Form())
        {
            var ui = new GC2030ConfigUI();
            ui.SetConfigData(ConfigWithInjector("FrontInlet"));
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();
            var used = All<UltraTree>(ui).Single(t => t.Name == "_ultraTreeUseModules");
            var available = All<UltraTree>(ui).Single(t => t.Name == "_ultraTreeAvailableModules");
            // Only ActiveNode is set here before Add, unlike the first test, which also marked the
            // node Selected.
            available.ActiveNode = Nodes(available).Single(n => n.Tag is AutosamplerNodeData && n.Text == "AOC20i");
            Click(All<Button>(ui).Single(b => b.Name == "_ultraButtonAdd"));
            Application.DoEvents();

            used.ActiveNode = Nodes(used).Single(n => n.Text == "AOC20i");
            Click(All<Button>(ui).Single(b => b.Name == "_ultraButtonRemove"));
            Application.DoEvents();

            Assert.DoesNotContain(Nodes(used), n => n.Text == "AOC20i");
            // Removal also writes NotInLine into the config data, beyond dropping the node from
            // the tree.
            Assert.Equal(ELineNo.NotInLine, ui.GetConfigData().Modules.GCAutoSamplers.AOC20i.LineNo.GetEnumValue());
        }
    }

    [Fact]
    public void SystemButtonsAreEnabledOnlyInTheStatesThatAllowThem()
    {
        // All three enable view models read the same two source view models, so each assignment
        // below re-evaluates all of them.
        var data = new GCZStatusData().SystemStatus;
        var systemOn = new Calvetix.GCGenericUI.ViewModelBool(data.SystemOn);
        var status = new Calvetix.GCGenericUI.ViewModelEnum(data.SystemStatus);
        var on = new Calvetix.GCDriver.GC2030UI.Status.SystemOnEnabledViewModel(systemOn, status);
        var off = new Calvetix.GCDriver.GC2030UI.Status.SystemOffEnabledViewModel(systemOn, status);
        var power = new Calvetix.GCDriver.GC2030UI.Status.SoftSWEnabledViewModel(systemOn, status);

        systemOn.Value = false;
        // The status view model holds the enum's name as a string, so values are set with
        // ToString.
        status.Value = EGCUCStatus.Power_Off.ToString();
        // Worked case: system off with Power_Off enables SystemOn; turning the system on with the
        // same state disables it.
        Assert.True(on.Value);
        systemOn.Value = true;
        Assert.False(on.Value);

        status.Value = EGCUCStatus.GCError.ToString();
        // GCError enables SystemOn even while the system is on, and disables SystemOff.
        Assert.True(on.Value);
        Assert.False(off.Value);

        status.Value = EGCUCStatus.Ready.ToString();
        Assert.False(on.Value);
        // Ready with the system on enables SystemOff and the power button and disables SystemOn.
        Assert.True(off.Value);
        Assert.True(power.Value);

        status.Value = EGCUCStatus.NotReady.ToString();
        Assert.True(off.Value);
        systemOn.Value = false;
        // NotReady alone is not enough for SystemOff: once the system is off, the button is
        // disabled.
        Assert.False(off.Value);

        status.Value = EGCUCStatus.Run.ToString();
        // The power button is disabled during Run and when NotConnected.
        Assert.False(power.Value);
        status.Value = EGCUCStatus.NotConnected.ToString();
        Assert.False(power.Value);
    }

    /// <summary>
    /// Records each expected trace as (trace number, times, values) in the order the calls arrive.
    /// </summary>
    private sealed class TraceReceiver : Calvetix.GCUCDriver.IMethodUIExpectedTraceSender
    {
        public readonly List<Tuple<int, double[], double[]>> Traces = new List<Tuple<int, double[], double[]>>();
        public void NotifyExpectedTrace(int traceNumber, double[] time, double[] data) { Traces.Add(Tuple.Create(traceNumber, time, data)); }
    }

    [Fact]
    public void ExpectedTracesGoToTheTraceOfTheirDeviceAndMissingOnesAreNull()
    {
        var config = ConfigWithInjector("FrontInlet");
        // Heater port INJ1 is set on injector 1, and the tests expect that injector to get a
        // temperature sender below.
        config.Modules.GCInjs.Inj1.Heater.Port.UpdateByEnum(HeaterPort.INJ1);
        var receiver = new TraceReceiver();
        var senders = new Calvetix.GCDriver.GC2030UI.Method.GCZExpectedTraceSenderCollection(config, receiver);
        var infos = config.GetExpectedTraceInfoList();

        var oven = senders.GetOvenTempSender();
        oven.NotifyExpectedTrace(new List<KeyValuePair<double, double>> { new KeyValuePair<double, double>(0, 50), new KeyValuePair<double, double>(2, 80) });
        // Trace numbers are one-based positions in GetExpectedTraceInfoList: the oven's index plus
        // one, so index 0 becomes trace 1.
        var ovenNo = infos.FindIndex(i => i.TraceType == GCZExpectedTraceInfo.ETraceType.OvenTemp) + 1;
        Assert.Equal(ovenNo, receiver.Traces.Single().Item1);
        // The points are split into parallel arrays: (0, 50) and (2, 80) become times {0, 2} and
        // values {50, 80}.
        Assert.Equal(new[] { 0.0, 2.0 }, receiver.Traces.Single().Item2);
        Assert.Equal(new[] { 50.0, 80.0 }, receiver.Traces.Single().Item3);

        var inj = senders.GetInjSender(ELineNo.Line1, InjNo.Inj1).GetInjTemp();
        Assert.NotNull(inj);
        inj.NotifyExpectedTrace(new List<KeyValuePair<double, double>> { new KeyValuePair<double, double>(0, 250) });
        // Each injector trace goes to the InjTemp entry's position plus one and is appended after
        // the oven's.
        Assert.Equal(infos.FindIndex(i => i.TraceType == GCZExpectedTraceInfo.ETraceType.InjTemp) + 1, receiver.Traces.Last().Item1);

        Assert.Null(senders.GetInjSender(ELineNo.Line2, InjNo.Inj2).GetInjTemp());
    }

    [Fact]
    public void RestrictorSplitIsShownAsRatiosToTheFirstRestrictor()
    {
        // Wraps a DoubleData with unit mL/min in a view model and sets its value.
        Func<string, double, Calvetix.GCGenericUI.ViewModelDouble> flow = (id, v) =>
        {
            var vm = new Calvetix.GCGenericUI.ViewModelDouble(new Calvetix.GCGenericData.DoubleData(id, id, 0, "mL/min", 0, 100, 0.01, true, false));
            vm.Value = v;
            return vm;
        };
        var r1 = flow("R1", 2); var r2 = flow("R2", 3); var r3 = flow("R3", 5);

        var two = new Calvetix.GCDriver.GC2030UI.Method.ViewModelAFTDivideRate("Rate", r1, r2, null);
        // The flows are assigned again after construction, and the text is read after these
        // changes.
        r2.Value = 3;
        // Each flow is divided by the first: 3 / 2 = 1.5, giving "1:1.5". With the third
        // restrictor null, only two terms appear.
        Assert.Equal("1:1.5", two.Value);

        var three = new Calvetix.GCDriver.GC2030UI.Method.ViewModelAFTDivideRate("Rate3", r1, r2, r3);
        r3.Value = 5;
        // With three restrictors: 3 / 2 = 1.5 and 5 / 2 = 2.5, giving "1:1.5:2.5".
        Assert.Equal("1:1.5:2.5", three.Value);

        r1.Value = 0;
        // When the first flow is 0, no ratio is computed and the text is just "1".
        Assert.Equal("1", two.Value);
    }

    // The new-instrument wizard's first page (101's GC2030AutoConfigUI) on README's OptionalSettings
    // for the demo GC: its serial-number field lists the GC found on USB, and the one chosen is the
    // serial number the page hands on. The settings are read once per process from beside 103's
    // assembly, so the page opens in a domain of its own over a copy of the output.
    [Fact]
    public void WizardSerialNumberFieldOffersTheDemoGC()
    {
        // A GUID in the folder name keeps each run's copy apart from the others.
        string dir = Path.Combine(Path.GetTempPath(), "gc2030wizard_" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(dir);
        AppDomain domain = null;
        try
        {
            // Every DLL in the test output is copied, so the new domain loads the same assemblies
            // from its own base directory.
            foreach (string dll in Directory.GetFiles(AppDomain.CurrentDomain.BaseDirectory, "*.dll"))
                File.Copy(dll, Path.Combine(dir, Path.GetFileName(dll)));
            // The settings file, named by FILE_NAME, turns demo mode on in the copy only, leaving
            // the real output folder untouched.
            File.WriteAllText(Path.Combine(dir, new GC2030OptionalSettings().FILE_NAME), "<OptionalSettings><DemoMode>true</DemoMode></OptionalSettings>");
            // ApplicationBase points at the copy, so the domain reads its assemblies and settings
            // from there.
            domain = AppDomain.CreateDomain("GC2030Wizard", null, new AppDomainSetup { ApplicationBase = dir });
            // DoCallBack runs the static method inside the other domain, and the result comes back
            // as a string through the domain's data slots.
            domain.DoCallBack(ChooseTheFirstSerialNumber);
            // Expected format is offered|chosen: the list offers only DemoMode, and the chosen
            // serial number is DemoMode.
            Assert.Equal("DemoMode|DemoMode", (string)domain.GetData("result"));
        }
        finally
        {
            // Assemblies loaded by the domain keep their files open, so the domain is unloaded
            // before the folder is deleted.
            if (domain != null) AppDomain.Unload(domain);
            Directory.Delete(dir, true);
        }
    }

    /// <summary>
    /// Static with no captured state, so DoCallBack can run it in the other domain; it reports back
    /// only through SetData.
    /// </summary>
    private static void ChooseTheFirstSerialNumber()
    {
        using (var form = new Form())
        {
            var page = new GC2030AutoConfigUI();
            form.Controls.Add(page);
            form.Show(); // as in the wizard: the page's bindings pass a choice on once it is shown
            var combo = All<Infragistics.Win.UltraWinEditors.UltraComboEditor>(page).Single();
            // GetItemText gives each item's displayed text, and the texts are joined with commas.
            string offered = string.Join(",", combo.Items.Cast<object>().Select(combo.GetItemText));
            combo.SelectedIndex = 0;
            string xml;
            page.GetAutoConfigInfo(out xml);
            var info = new GCZAutoConfigInfo();
            info.UpdateByXML(xml);
            // The result is stored under "result" for the calling domain to read with GetData.
            AppDomain.CurrentDomain.SetData("result", offered + "|" + info.SerialNo.GetStringValue());
        }
    }
}
