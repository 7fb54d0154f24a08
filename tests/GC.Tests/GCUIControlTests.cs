/*
 * Tests the driver's WinForms controls with xUnit. The areas covered are parameter editors bound
 * to view models, the tile status view with its frame and size rules, the system check panel and
 * its view model, status indicators, error details, program-row linkage and picture buttons.
 * Shared helpers build view models from data structures, host controls on a shown form, walk the
 * control tree, raise clicks by reflection and re-read bindings, so each test acts like a user and
 * then checks controls and models. Test doubles stand in for device plug-ins, command senders and
 * loggers, and they record what they receive.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.GCUIControl;
using Calvetix.GCDriver.GCUIControl.TileStatusUI;
using Calvetix.GCDriver.SupportedDevices;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl.GenericInterfaces;
using Xunit;

public class GCUIControlTests : IDisposable
{
    /// <summary>
    /// Temporary folders made by NewFolder during the test; Dispose deletes each one.
    /// </summary>
    private readonly List<string> _folders = new List<string>();

    /// <summary>
    /// xUnit creates a new instance for every test and disposes it afterwards, so each test's
    /// folders are removed recursively with their saved results and settings.
    /// </summary>
    public void Dispose()
    {
        _folders.ForEach(one => Directory.Delete(one, true));
    }

    public enum EMode { Split, Splitless, Direct }

    /// <summary>
    /// Gives every enum value the display text "&lt;value&gt; mode", so Splitless is shown as
    /// "Splitless mode". The radio and drop-down tests assert these strings.
    /// </summary>
    public class ModeNames : IEnumResourceProvider
    {
        public string Get(string enumName, string enumValue) { return enumValue + " mode"; }
    }

    /// <summary>
    /// A small method structure with one member of each editor kind: double, int, bool, enum and
    /// string. Each member has a default and limits that the tests read back or break on purpose.
    /// </summary>
    public class InjMethod : StructDataBase<InjMethod>
    {
        public DoubleData InjTemp { get; private set; }
        public IntData Purge { get; private set; }
        public BoolData Cooling { get; private set; }
        public EnumDataSimple<EMode> Mode { get; private set; }
        public StringData Comment { get; private set; }

        public InjMethod()
            : base("Inj", "Injection port", true, false)
        {
            // The default is 250 with limits 0 to 450 and step 0.1. ANumberShowsItsDecimalPlaces
            // enters 500 to go above this maximum.
            InjTemp = new DoubleData("InjTemp", "Injection temperature", 250, "C", 0, 450, 0.1, true, false);
            Purge = new IntData("Purge", "Purge time", 3, "min", 0, 60, 1, true, false);
            Cooling = new BoolData("Cooling", "Cooling", false, true, false, "On", "Off");
            Mode = new EnumDataSimple<EMode>("Mode", "Mode", new ModeNames(), true, false);
            // The 16 passed here sits in the same place as the limits of the numeric members. The
            // default text is "liner A", which the first test expects in the text box.
            Comment = new StringData("Comment", "Comment", 16, "liner A", true, false);
        }
    }

    /// <summary>
    /// Sets the thread's current culture and UI culture to invariant before the view models are
    /// built, so values such as 280.5 are shown and parsed with a dot. The setting stays on this
    /// thread for later code.
    /// </summary>
    private static IViewModelStruct CreateViewModel(InjMethod method)
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        return new DefaultViewModelFactory<InjMethod>().Create(method);
    }

    /// <summary>
    /// Finds a view model by member ID anywhere under the root and casts it with as. A wrong ID or
    /// a wrong T gives null, and the editor constructor then receives that null.
    /// </summary>
    private static T Find<T>(IViewModelStruct root, string id) where T : class
    {
        return new ViewModelFindService().Find(id, root) as T;
    }

    /// <summary>
    /// Walks the tree depth first and yields each control before its children. The tests use it to
    /// find inner text boxes, buttons and labels at any depth.
    /// </summary>
    private static IEnumerable<Control> All(Control parent)
    {
        foreach (Control one in parent.Controls)
        {
            yield return one;
            foreach (Control inner in All(one))
                yield return inner;
        }
    }

    /// <summary>
    /// Hosts the controls in a fill-docked FlowLayoutPanel on a form that is actually shown. The
    /// form must be shown because a child's Visible reports false while its form is hidden, and the
    /// visibility assertions depend on it. The caller disposes the form with using.
    /// </summary>
    private static Form Open(params Control[] contents)
    {
        var form = new Form { Width = 900, Height = 700 };
        var panel = new FlowLayoutPanel { Dock = DockStyle.Fill };
        form.Controls.Add(panel);
        panel.Controls.AddRange(contents);
        form.Show();
        return form;
    }

    private static CategoryModuleTable Table(string category, string name, params string[] moduleIDs)
    {
        var table = new CategoryModuleTable();
        // Gives every module ID the same display name in one category, then registers each ID. For
        // example, Table("Injs", "Injector", "Inj1", "Inj2") gives one category with two modules,
        // both named "Injector".
        table.AddCategory(category, moduleIDs.ToDictionary(one => one, one => name));
        foreach (string one in moduleIDs)
            table.AddModuleID(category, one);
        return table;
    }

    // A module's tile: its status data shown by the default tile view.
    private static DefaultModuleTileView Tile(string moduleID, double temp)
    {
        // The status structure holds one Temp member. The tile test reads its value back from the
        // tile's text box, where 250 appears as "250".
        var status = new StructData(moduleID, moduleID, true, false,
            new DoubleData("Temp", "Temperature", temp, "C", 0, 450, 0.1, true, false));
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The tile gets an empty command list, so only status display is under test.
        var tile = new DefaultModuleTileView();
        tile.UpdateUI(new DefaultViewModelFactory<StructData>().Create(status), new List<IDirectControlViewModel>());
        return tile;
    }

    // Mono's binding does not follow PropertyChanged of a plain object: the bound controls read
    // their values again, as .NET's binding does on the event.
    private static void Refresh(Control root)
    {
        // Covers the root and every descendant, so bindings on the control itself and on nested
        // controls are all re-read.
        foreach (Control one in new[] { root }.Concat(All(root)))
            foreach (Binding binding in one.DataBindings)
                binding.ReadValue();
    }

    // The tile buttons take no focus, so PerformClick passes them by: the click is raised as a
    // mouse click raises it.
    private static void Click(Control control)
    {
        // Looks up the protected Control.OnClick and invokes it by reflection. Because the method
        // is virtual, an override in a derived button or label still runs.
        typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
    }

    private static T Named<T>(Control parent, string name) where T : Control
    {
        // Single fails the test if no control or more than one control of that type has the name.
        // Each lookup therefore also checks that the designer name is unique.
        return All(parent).OfType<T>().Single(one => one.Name == name);
    }

    // A device's system check plug-in: it records what it is told and answers with what the
    // device would report.
    private class CheckPlugIn : UserControl, IExtensionUISystemCheck
    {
        private readonly EDllID _id;
        private readonly string _name;
        public readonly List<string> Calls = new List<string>();
        public bool Detail;
        public bool IsReadonly;

        public CheckPlugIn(EDllID id, string name) { _id = id; _name = name; Height = 30; }

        public EDllID GetID() { return _id; }
        public string GetName() { return _name; }
        public void SetReadonly(bool isReadonly) { IsReadonly = isReadonly; }
        public void Perform() { Calls.Add("Perform"); }
        public bool GetPerformResult(string responseXML) { return true; }
        /// <summary>
        /// Exposes one boolean setting with the ID "&lt;name&gt;Detail" that carries the current
        /// Detail flag. The settings test saves it and expects it to come back into a new plug-in.
        /// </summary>
        public List<ExtSysCheckSetting> GetSettings() { return new List<ExtSysCheckSetting> { new ExtSysCheckSetting(_name + "Detail", Detail) }; }
        public void SetSettings(List<ExtSysCheckSetting> settings)
        {
            bool value;
            // If no setting has this plug-in's ID, or its value is not a bool, Detail keeps its
            // current value.
            ExtSysCheckSetting mine = settings.FirstOrDefault(one => one.GetID() == _name + "Detail");
            if (mine != null && mine.TryToGetBoolValue(out value)) Detail = value;
        }
        public void Stop() { Calls.Add("Stop"); }
        public bool GetStopResult(string responseXML) { return true; }
        public void RequestResult() { Calls.Add("Result"); }
        /// <summary>
        /// Returns a report parsed from the response XML without checking it. The Report helper
        /// builds the XML this expects.
        /// </summary>
        public ExtSysCheckReport GetReport(string responseXML) { return new ExtSysCheckReport(XElement.Parse(responseXML)); }
        public ExtSysCheckStatus CreateStatus(string statusXML)
        {
            // Reads the attributes that the Status helper writes. The explicit conversions of
            // expected, remain, progress, running and finished throw if the attribute is missing;
            // aborted is optional and defaults to false through the nullable cast. The item text
            // is paired with the key "<name> leak", so the GC shows "GC leak: Checking".
            XElement status = XElement.Parse(statusXML);
            return new ExtSysCheckStatus((double)status.Attribute("expected"), (double)status.Attribute("remain"), (int)status.Attribute("progress"),
                new List<KeyValuePair<string, string>> { new KeyValuePair<string, string>(_name + " leak", (string)status.Attribute("item")) },
                (bool)status.Attribute("running"), (bool?)status.Attribute("aborted") ?? false, (bool)status.Attribute("finished"));
        }
        public ExtSysCheckStatus CreateDefaultStatus() { return new ExtSysCheckStatus(); }
        public void SetSystemCheckReady() { Calls.Add("Reset"); }
    }

    /// <summary>
    /// Counts DoClose calls; ShowHelp does nothing.
    /// </summary>
    private class Parent : ISystemCheckPlugInUIParent
    {
        public int Closed;
        public void DoClose() { Closed++; }
        public void ShowHelp() { }
    }

    /// <summary>
    /// Keeps only messages and exceptions, as "&lt;level&gt; &lt;message&gt;". The run test looks
    /// for an entry starting with "Info System check finished".
    /// </summary>
    private class Log : ILogger
    {
        public readonly List<string> Messages = new List<string>();
        public void LogMessage(ELogLevel logLevel, string message) { Messages.Add(logLevel + " " + message); }
        public void LogException(ELogLevel logLevel, string message, Exception exception) { Messages.Add(logLevel + " " + message); }
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString) { }
        public void LogFunctionEnter(ELogLevel logLevel) { }
        public void LogFunctionExit(ELogLevel logLevel) { }
    }

    /// <summary>
    /// Builds a device status with a fixed expected runtime of 10, and remain computed as 10 minus
    /// progress/10. Progress 50 gives remain 5.0 and progress 100 gives 0. The item defaults to
    /// "Checking" and aborted defaults to false.
    /// </summary>
    private static string Status(int progress, bool running, bool finished, string item = "Checking", bool aborted = false)
    {
        return new XElement("Status", new XAttribute("expected", 10), new XAttribute("remain", 10 - progress / 10.0), new XAttribute("progress", progress),
            new XAttribute("item", item), new XAttribute("running", running), new XAttribute("aborted", aborted), new XAttribute("finished", finished)).ToString();
    }

    // The report a device sends when its check is done.
    private static string Report(EExtSysCheckOverallResult result, string section)
    {
        // One section holding one empty table, both named after the section, with no module info.
        // Merging a GC and an HS report should therefore give two sections.
        var table = new ExtSysCheckReportTable(section, new List<ExtSysCheckReportTableRow>());
        return new ExtSysCheckReport(result, new List<ExtSysCheckReportUnifiedModuleInfo>(),
            new List<ExtSysCheckReportSection> { new ExtSysCheckReportSection(section, new List<ExtSysCheckReportTable> { table }) }).Create().ToString();
    }

    private static SystemCheckPathCreator Paths(string folder)
    {
        // Results go under the "GC1" folder, with "SystemCheck" as the file name and ".gscx" as
        // the extension. The latest result is expected at GC1/SystemCheck.gscx and the settings at
        // GC1/Setting.xml.
        return new SystemCheckPathCreator(folder, "GC1", "SystemCheck", ".gscx", "yyyy_MM_dd_HH_mm_ss_fff", "Setting.xml");
    }

    private string NewFolder()
    {
        // A unique folder under the temp path, named with a GUID in "N" format, so tests never
        // share saved results or settings.
        string folder = Path.Combine(Path.GetTempPath(), "GCUIControlTests", Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        _folders.Add(folder);
        return folder;
    }

    private static SystemCheckUIPlugInViewModel CheckViewModel(string folder, Log log = null)
    {
        // Two devices, GCZ and HS20, in that order. The run test expects them to be performed in
        // this order. When no logger is passed, a fresh Log is used.
        return new SystemCheckUIPlugInViewModel(new List<EDllID> { EDllID.GCZ, EDllID.HS20 }, Paths(folder), new ExtSysCheckReportInfo(),
            "GC driver", "1.0", "kPa", log ?? new Log());
    }

    // The device side of a command: the UI only sends its XML.
    private class Device : IGenericCommandPerformer<DoubleValue>, IGenericCommandPerformer<BoolValue>, INoArgCommandPerformer
    {
        /// <summary>
        /// Every perform reports success with "Done", so the tests depend only on the XML that
        /// Sender captures.
        /// </summary>
        public ICommandResult Perform(CommandInfo commandInfo, DoubleValue argument) { return new DefaultCommandResult("Done", commandInfo, true); }
        public ICommandResult Perform(CommandInfo commandInfo, BoolValue argument) { return new DefaultCommandResult("Done", commandInfo, true); }
        public ICommandResult Perform(CommandInfo commandInfo) { return new DefaultCommandResult("Done", commandInfo, true); }
    }

    private class ConsumablesFactory : ILaunchFormFactory
    {
        /// <summary>
        /// Records "&lt;root ID&gt; &lt;command count&gt;" each time a form is created. The picture
        /// button test expects "Det 3", for the Det root and three commands.
        /// </summary>
        public List<string> Opened = new List<string>();
        public string GetDisplayName() { return "Consumables"; }
        public Form Create(IViewModelStruct rootViewModel, List<IDirectControlViewModel> commandViewModel)
        {
            Opened.Add(rootViewModel.ID + " " + commandViewModel.Count);
            var form = new Form();
            // The form closes itself as soon as it is shown, so the launch button gets control
            // back right away.
            form.Shown += delegate { form.Close(); };
            return form;
        }
    }

    // Where a status page sends its commands.
    private class Sender : IDirectControlXMLSender
    {
        public readonly List<string> Sent = new List<string>();
        /// <summary>
        /// Re-serializes without formatting, so the assertions compare compact strings such as
        /// "&lt;SetOvenTemp&gt;180.5&lt;/SetOvenTemp&gt;" or "&lt;Zero /&gt;".
        /// </summary>
        public void SendAsDirectControl(string directControlXML) { Sent.Add(XElement.Parse(directControlXML).ToString(SaveOptions.DisableFormatting)); }
        public void SendAsRequestResponse(string requestResponseXML) { Sent.Add(XElement.Parse(requestResponseXML).ToString(SaveOptions.DisableFormatting)); }
        public void DoLogEntry(string strLogMessage, string strENErrorMessage) { }
    }

    // Runs the action on the dialog that the next modal ShowDialog opens.
    private static void OnDialog<F>(Action<F> action) where F : Form
    {
        // A WinForms Timer ticks on the UI thread. Its ticks still arrive while ShowDialog runs
        // its modal message loop, so the action can reach a dialog that is blocking the caller.
        var timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            // Waits until a form of type F is open and visible. The timer is stopped before the
            // action runs, so the action runs once even if more ticks are queued.
            F dialog = Application.OpenForms.OfType<F>().FirstOrDefault();
            if (dialog == null || !dialog.Visible) return;
            timer.Stop();
            action(dialog);
        };
        timer.Start();
    }

    /// <summary>
    /// Only HS20 can clear. The error test expects one clear for the HS20 error and none for the
    /// GCZ warning.
    /// </summary>
    private class ErrorClearer : IExtensionUIClearError
    {
        public int Cleared;
        public EDllID GetID() { return EDllID.HS20; }
        public string GetName() { return "HS"; }
        public void SetReadonly(bool isReadonly) { }
        public void ClearError() { Cleared++; }
    }

    private static ExtErrorData Error(EDllID dll, string messageID, ExtErrorData.ExtErrorType type)
    {
        // The record gets the ID "<messageID>-guid", the code 0x1A and the message "message
        // <messageID>". The error UI is expected to show the code as "1A".
        return new ExtErrorData(dll, messageID + "-guid", type, type.ToString(), true, 0x1A, "message " + messageID, messageID);
    }

    /// <summary>
    /// One temperature program row with Rate and Temp. Temp is limited to 0 to 450, which the
    /// program test breaks with 999.
    /// </summary>
    public class ProgramRow : StructDataBase<ProgramRow>
    {
        public DoubleData Rate { get; private set; }
        public DoubleData Temp { get; private set; }

        public ProgramRow()
            : base("Row", "Row", true, false)
        {
            Rate = new DoubleData("Rate", "Rate", 10, "C/min", 0, 100, 0.1, true, false);
            Temp = new DoubleData("Temp", "Temperature", 50, "C", 0, 450, 0.1, true, false);
        }
    }

    private static IValueStruct Row(double rate, double temp)
    {
        // Starts from a default row value and replaces both members. For example, Row(20, 200)
        // gives Rate 20 and Temp 200.
        return ((IValueStruct)new ProgramRow().GetValue()).CreateChanged(new DoubleValue("Rate", rate), new DoubleValue("Temp", temp));
    }

    private static double Temp(IValueAbstruct row)
    {
        // Casts the row to a structure value and reads its Temp member as a double. It throws if
        // the value is not a structure that has a double Temp.
        return ((IValueDouble)((IValueStruct)row).GetMember("Temp")).GetValue();
    }

    // ---- jobs ----

    [Fact]
    public void TheParameterControlsOpenWithTheirDataAndPassEditsBack()
    {
        // Sets InjTemp to 280.5 and Mode to the string "Splitless" before the view models are
        // built, so the editors should open with these values and not the defaults.
        var method = new InjMethod();
        method.Update(new DoubleValue("InjTemp", 280.5));
        method.Update(new StringValue("Mode", "Splitless"));
        IViewModelStruct root = CreateViewModel(method);

        var temp = new DoubleUI(Find<IViewModelDouble>(root, "InjTemp"));
        var purge = new IntUI(Find<IViewModelInt>(root, "Purge"));
        var cooling = new BoolCheckBoxUI(Find<IViewModelBool>(root, "Cooling"));
        var mode = new EnumRadioUI(Find<IViewModelString>(root, "Mode"));
        var comment = new StringUI(Find<IViewModelString>(root, "Comment"));
        // The editors are bound to view models, not to the method. Edits made here are only
        // written back by SetDataTo after the form is closed.
        using (Form form = Open(temp, purge, cooling, mode, comment))
        {
            TextBox tempBox = All(temp).OfType<TextBox>().Single();
            TextBox purgeBox = All(purge).OfType<TextBox>().Single();
            CheckBox coolingBox = All(cooling).OfType<CheckBox>().Single();
            RadioButton[] modes = All(mode).OfType<RadioButton>().ToArray();
            TextBox commentBox = All(comment).OfType<TextBox>().Single();
            Assert.Equal("280.5", tempBox.Text);
            Assert.Equal("Injection temperature:", temp.DisplayString);
            Assert.Equal("3", purgeBox.Text);
            Assert.Equal("Cooling", coolingBox.Text);
            Assert.False(coolingBox.Checked, "coolingBox.Checked");
            Assert.Equal(new[] { "Split mode", "Splitless mode", "Direct mode" }, modes.Select(one => one.Text));
            // Index 1 is Splitless, following the order of the enum values Split, Splitless,
            // Direct.
            Assert.True(modes[1].Checked, "modes[1].Checked");
            Assert.Equal("liner A", commentBox.Text);

            tempBox.Text = "300";
            purgeBox.Text = "5";
            coolingBox.Checked = true;
            // Clicking the third radio button chooses Direct, which the method should report as
            // "Direct" after SetDataTo.
            modes[2].PerformClick();
            commentBox.Text = "liner B";
        }

        // Copies every edited view model value into the method and reports Success only if all of
        // them are accepted.
        Assert.Equal(EUpdateResult.Success, root.SetDataTo(method));
        Assert.Equal(300.0, method.InjTemp.GetDoubleValue());
        Assert.Equal(5, method.Purge.GetIntValue());
        Assert.True(method.Cooling.GetBoolValue(), "method.Cooling.GetBoolValue()");
        Assert.Equal("Direct", method.Mode.GetStringValue());
        Assert.Equal("liner B", ((IValueString)method.Comment.GetValue()).GetValue());
    }

    [Fact]
    public void TheTileStatusViewShowsEachFramesModuleAndSwitchesModuleLineAndDetail()
    {
        var lines = new LineModuleTable();
        lines.Add(LineModuleTable.Line.No1, "Inj1");
        lines.Add(LineModuleTable.Line.No2, "Inj2");
        lines.Add(LineModuleTable.Line.No1, "Det1");
        lines.Add(LineModuleTable.Line.No1, "APC");
        lines.Add(LineModuleTable.Line.No2, "APC");
        var injs = new ModulesFrameViewState(Table("Injs", "Injector", "Inj1", "Inj2"));
        // Frame 4 gets two categories, detectors first and pressure control merged after them. The
        // second category is what the small status label offers.
        var others = new ModulesFrameViewState(Table("Dets", "Detector", "Det1")).CreateMerged(new ModulesFrameViewState(Table("APCs", "Pressure control", "APC")));
        DefaultModuleTileView inj1 = Tile("Inj1", 250), inj2 = Tile("Inj2", 280), det1 = Tile("Det1", 300), apc = Tile("APC", 0);

        var state = new UnifiedTileViewState(lines);
        var view = new UnifiedTileView();
        using (Form form = Open(view))
        {
            view.SetStatus(state);
            // The first argument is the frame number. Frames 2 and 3 are given nothing, and frame
            // 2 is expected to stay hidden.
            view.AddToFrame(1, injs, new List<IModuleTileView> { inj1, inj2 });
            view.AddToFrame(4, others, new List<IModuleTileView> { det1, apc });

            Refresh(view);
            ModulesFrameView frame1 = Named<ModulesFrameView>(view, "_modulesFrameView1");
            ModulesFrameView frame4 = Named<ModulesFrameView>(view, "_modulesFrameView4");
            Assert.True(frame1.Visible, "frame1.Visible");
            Assert.False(Named<ModulesFrameView>(view, "_modulesFrameView2").Visible, "Named<ModulesFrameView>(view, _modulesFrameView2).Visible");
            Assert.Equal("Injector", Named<Infragistics.Win.Misc.UltraLabel>(frame1, "_ultraLabelDeviceName").Text);
            // Only the current module's tile is visible, and Inj1 comes first in its category.
            Assert.True(inj1.Visible, "inj1.Visible");
            Assert.False(inj2.Visible, "inj2.Visible");
            Assert.Equal("250", All(inj1).OfType<TextBox>().Single().Text);
            // Frame 1 can switch between two injectors. Frame 4's current category has only Det1,
            // so its select button is expected to be disabled.
            Assert.True(frame1.EnableSelectButton, "frame1.EnableSelectButton");
            Assert.False(frame4.EnableSelectButton, "frame4.EnableSelectButton");
            MinStatusUI min1 = Named<MinStatusUI>(view, "_minStatusUI1");
            Assert.True(min1.Visible, "min1.Visible");
            Assert.Equal("Pressure control", min1.CategoryDisplayName);
            Assert.False(Named<MinStatusUI>(view, "_minStatusUI2").Visible, "Named<MinStatusUI>(view, _minStatusUI2).Visible");

            // Next instrument, then the other line.
            Click(Named<Button>(frame1, "_btDevice"));
            Refresh(view);
            // One click on the device button moves the injector state on from Inj1 to Inj2, and
            // the frame shows the other tile.
            Assert.Equal("Inj2", injs.ModuleID);
            Assert.Equal("Inj2", frame1.ModuleID);
            Assert.True(inj2.Visible, "inj2.Visible");
            Assert.False(inj1.Visible, "inj1.Visible");
            state.SetLineModules(LineModuleTable.Line.No1);
            Refresh(view);
            Assert.Equal("Inj1", frame1.ModuleID);
            Assert.False(injs.CanSelectModule, "injs.CanSelectModule");

            // Details of frame 1: it widens, the others shrink to their abstract.
            Click(Named<Button>(frame1, "_btContents"));
            Refresh(view);
            Assert.Equal(EUIContentsMode.Detail, frame1.ContentsMode);
            Assert.Equal(EUIContentsMode.Abstruct, frame4.ContentsMode);
            // 445 by 170 is the small detail size. AFrameGivenAStateInDetail expects the same size
            // when the state is already in detail.
            Assert.Equal(new System.Drawing.Size(445, 170), frame1.Size);

            // A small status label makes its category the fourth frame's, shown in detail.
            Click(min1.Controls[0]);
            Refresh(view);
            // Frame 4 now shows the APC category. The label then offers the detector category that
            // frame 4 left.
            Assert.Equal("APC", frame4.ModuleID);
            Assert.True(apc.Visible, "apc.Visible");
            Assert.Equal(EUIContentsMode.Detail, frame4.ContentsMode);
            Assert.Equal(EUIContentsMode.Abstruct, frame1.ContentsMode);
            Assert.Equal("Detector", min1.CategoryDisplayName);

            // Switching the shared state to large is expected to resize the whole view and the
            // frame in detail. Frame 4 goes from 445 by 170 to 605 by 231.
            state.SizeMode = EUISizeMode.Large;
            Refresh(view);
            Assert.Equal(new System.Drawing.Size(1231, 320), view.Size);
            Assert.Equal(new System.Drawing.Size(605, 231), frame4.Size);
        }
    }

    [Fact]
    public void TheSystemCheckPanelRunsEachDeviceInTurnAndSavesTheMergedResult()
    {
        string folder = NewFolder();
        var gc = new CheckPlugIn(EDllID.GCZ, "GC");
        var hs = new CheckPlugIn(EDllID.HS20, "HS");
        var log = new Log();
        // Logging and the system name are turned on here so that the saved summary includes "Lab
        // 3" and the log gets a finish message.
        SystemCheckUIPlugInViewModel vm = CheckViewModel(folder, log);
        vm.EnableLog = true;
        vm.EnableSystemName = true;
        vm.SystemName = "Lab 3";
        var panel = new SystemCheckPlugInUI(new List<IExtensionUISystemCheck> { gc, hs }, vm, new Parent());
        using (Form form = Open(panel))
        {
            Refresh(panel);
            // The label lists the plug-ins' names in the given order. Each plug-in control is
            // expected to be hosted directly by the panel.
            Assert.Equal("GC, HS", Named<Control>(panel, "_ultraLabelInstrument").Text);
            Assert.Same(panel, gc.Parent);
            Button run = Named<Button>(panel, "_ultraButtonRun");
            Button stop = Named<Button>(panel, "_ultraButtonStop");
            Assert.True(run.Enabled, "run.Enabled");
            Assert.False(stop.Enabled, "stop.Enabled");
            // Typed, then validated on leaving the box.
            TextBox performer = Named<TextBox>(panel, "_ultraTextEditorPerformer");
            performer.Text = "alice";
            // WriteValue pushes the text into the view model without moving the focus.
            performer.DataBindings["Text"].WriteValue();
            Assert.Equal("alice", vm.OperatorName);

            Click(run);
            Refresh(panel);
            // A run first readies every device with Reset, then performs only the first one. HS
            // gets only Reset until the GC finishes.
            Assert.Equal(new[] { "Reset", "Perform" }, gc.Calls);
            Assert.Equal(new[] { "Reset" }, hs.Calls);
            Assert.Equal(SystemCheckUIPlugInViewModel.SystemCheckState.Running, panel.CurrentState);
            Assert.False(run.Enabled, "run.Enabled");
            Assert.True(stop.Enabled, "stop.Enabled");
            Assert.True(gc.IsReadonly, "gc.IsReadonly");

            vm.UpdateStatus(EDllID.GCZ, Status(50, true, false));
            Refresh(panel);
            // The bar is expected at 25 while the GC reports 50 and the HS has not started. The
            // GC's expected runtime of 10 is expected to appear as "00:10:00".
            Assert.Equal(25, Named<ProgressBar>(panel, "_ultraProgressBar").Value);
            Assert.Equal("00:10:00", Named<Control>(panel, "_ultraLabelExpectedRuntime").Text);
            Assert.Equal(new[] { "GC leak: Checking" }, panel.IDStatusTable.Select(one => one.Key + ": " + one.Value));

            // The GC's finished status hands the run over to the HS, whose Perform is then
            // expected.
            vm.UpdateStatus(EDllID.GCZ, Status(100, false, true));
            Assert.Equal(new[] { "Reset", "Perform" }, hs.Calls);
            vm.UpdateStatus(EDllID.HS20, Status(30, true, false));
            vm.UpdateStatus(EDllID.HS20, Status(100, false, true));
            // Once the last device finishes, a result is requested from each device. The close
            // button stays disabled while those responses are due.
            Assert.Equal("Result", gc.Calls.Last());
            Assert.Equal("Result", hs.Calls.Last());
            Refresh(panel);
            Assert.False(Named<Button>(panel, "_ultraButtonClose").Enabled, "close.Enabled");

            vm.SetResponse(EDllID.GCZ, Report(EExtSysCheckOverallResult.Passed, "GCSystem"));
            // One of the two requested responses is still missing, so the request is expected to
            // be outstanding.
            Assert.True(vm.IsRequested(), "vm.IsRequested()");
            vm.SetResponse(EDllID.HS20, Report(EExtSysCheckOverallResult.Failed, "HSSystem"));
            Refresh(panel);

            // With both responses in, the run is expected to end as Ready. The merged result is
            // Failed, because the HS failed even though the GC passed, and it is shown in red.
            Assert.Equal(SystemCheckUIPlugInViewModel.SystemCheckState.Ready, panel.CurrentState);
            Assert.True(run.Enabled, "run.Enabled");
            Control result = Named<Control>(panel, "_ultraLabelResult");
            Assert.Equal("Failed", result.Text);
            Assert.Equal(System.Drawing.Color.Red, ((Infragistics.Win.Misc.UltraLabel)result).Appearance.ForeColor);
            Assert.NotEqual(string.Empty, Named<Control>(panel, "_ultraLabelDateTime").Text);
        }

        string latest = Path.Combine(folder, "GC1", "SystemCheck.gscx");
        XElement saved = XElement.Load(latest);
        // Reads the saved summary as key/value pairs taken from the Key and Value child elements
        // of each entry.
        var summary = saved.Element("CheckSummary").Element("SummaryKeyValueArray").Elements().ToDictionary(one => one.Element("Key").Value, one => one.Element("Value").Value);
        Assert.Equal("Failed", summary["OverallResult"]);
        Assert.Equal("alice", summary["Operator"]);
        Assert.Equal("Lab 3", summary["SystemName"]);
        // One section per device report is expected in the merged file.
        Assert.Equal(2, new ExtSysCheckReport(saved).GetSectionCollection().Count);
        // After one run, the GC1 folder is expected to hold two .gscx files, including
        // SystemCheck.gscx.
        Assert.Equal(2, Directory.GetFiles(Path.Combine(folder, "GC1"), "*.gscx").Length);
        Assert.Contains(log.Messages, one => one.StartsWith("Info System check finished"));
    }

    [Fact]
    public void TheStatusIndicatorShowsMonitorAndSetpointAndItsDialogSendsANewSetpoint()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // OvenReady is false, and with it the monitor value is expected on a yellow background.
        var status = new StructData("Oven", "Oven", true, false,
            new DoubleData("OvenTemp", "Oven temperature", 120.25, "C", 0, 450, 0.1, true, false),
            new DoubleData("OvenSet", "Oven setpoint", 150, "C", 0, 450, 0.1, true, false),
            new BoolData("OvenReady", "Ready", false, true, false));
        IViewModelStruct root = new DefaultViewModelFactory<StructData>().Create(status);
        var sender = new Sender();
        // The factory turns each command into a direct-control view model that sends its XML
        // through sender.
        List<IDirectControlViewModel> commands = new DefaultViewModelCommandFactory().Create(new List<ICommand>
        {
            new CommandDouble("SetOvenTemp", "GC", "Oven temperature", "Oven temperature", 150, 0, 450, 0.1, "C", "C", new Device(), new DefaultCommandXMLFormat())
        }, sender);
        // The ID properties link the indicator to the monitor, setpoint, ready members and the set
        // command.
        var indicator = new IndicateControlParameterUI { ID_Monitor = "OvenTemp", ID_Settings = "OvenSet", ID_Ready = "OvenReady", ID_CMD_Set = "SetOvenTemp" };
        using (Form form = Open(indicator))
        {
            indicator.UpdateUI(root, commands);

            Assert.True(indicator.IsValid(), "indicator.IsValid()");
            Assert.Equal("Oven temperature", Named<Control>(indicator, "_lbName").Text);
            // 120.25 is expected to be shown as "120.3", and the setpoint 150 as "150.0".
            Assert.Equal("120.3", Named<Control>(indicator, "_lbMonitor").Text);
            Assert.Equal("C", Named<Control>(indicator, "_lbUnit").Text);
            Assert.Equal("150.0", Named<Control>(indicator, "_lbSettings").Text);
            Assert.Equal(System.Drawing.Color.Yellow, ((Infragistics.Win.Misc.UltraLabel)Named<Control>(indicator, "_lbMonitor")).Appearance.BackColor);

            // Scheduled before the click, because the click opens the setpoint dialog modally and
            // does not return until the dialog is closed.
            OnDialog<FormSendParameter>(dialog =>
            {
                Assert.Equal("150.0", Named<TextBox>(dialog, "_txValue").Text);
                // 180.5 is within the command's range of 0 to 450, so OK is expected to send it.
                Named<TextBox>(dialog, "_txValue").Text = "180.5";
                Click(Named<Button>(dialog, "_btOK"));
            });
            Click(Named<Control>(indicator, "_lbSettings"));
        }

        Assert.Equal(new[] { "<SetOvenTemp>180.5</SetOvenTemp>" }, sender.Sent);
    }

    [Fact]
    public void TheStatusIndicatorAreaShowsEachDevicesStatusInItsColour()
    {
        var area = new StatusIndicatorUI();
        using (Form form = Open(area))
        {
            // The GC area comes first. Each added device area is expected to follow to its right,
            // so the HS indicator starts at x = 222.
            area.SetGCArea(EDllID.GCZ);
            area.AddStatusArea(EDllID.HS20);
            ExternalStatusIndicator[] indicators = area.Controls.OfType<ExternalStatusIndicator>().ToArray();
            Assert.Equal(new[] { "GCZ", "HS20" }, indicators.Select(one => one.GetDllID().ToString()));
            Assert.Equal(new[] { 0, 222 }, indicators.Select(one => one.Left));

            area.SetDeviceStatus(EDllID.GCZ, new ExtStatusSummaryDet("GC", "Run", EExtStatusType.RunningCorrectly, EExtStatusTypeDisplay.Running, 2, 3.456, "min"));
            area.SetDeviceStatus(EDllID.HS20, new ExtStatusSummary("HS", "Not ready", EExtStatusType.NotReadyOrProcessing, EExtStatusTypeDisplay.NotReady));
            // GCX has no area, so its status is expected to change neither indicator.
            area.SetDeviceStatus(EDllID.GCX, new ExtStatusSummary("GCX", "Error", EExtStatusType.Error, EExtStatusTypeDisplay.Error));

            Assert.Equal("GC: Run", Named<Control>(indicators[0], "_ultraLabelSystemStatus").Text);
            // The run time 3.456 min is expected to be shown as "3.46". Only the GC's detailed
            // summary carries a run time.
            Assert.Equal("3.46", Named<Control>(indicators[0], "_ultraLabelAnalysisTime").Text);
            Assert.True(Named<Control>(indicators[0], "_ultraLabelAnalysisTime").Visible, "run time shown");
            Assert.Equal(System.Drawing.Color.FromArgb(135, 197, 207), indicators[0].BackColor);
            Assert.Equal("HS: Not ready", Named<Control>(indicators[1], "_ultraLabelSystemStatus").Text);
            Assert.False(Named<Control>(indicators[1], "_ultraLabelAnalysisTime").Visible, "run time hidden");
            Assert.Equal(System.Drawing.Color.FromArgb(209, 196, 94), indicators[1].BackColor);
        }
    }

    // ---- rules and error paths ----

    [Fact]
    public void ATileOffersOnlyTheModulesOfTheChosenLineAndRemembersEachCategorysModule()
    {
        var lines = new LineModuleTable();
        lines.Add(LineModuleTable.Line.No1, "Det1");
        lines.Add(LineModuleTable.Line.No1, "Det2");
        lines.Add(LineModuleTable.Line.No2, "Det3");
        lines.Add(LineModuleTable.Line.No1, "Heater");
        var dets = Table("Dets", "Detector", "Det1", "Det2", "Det3");
        // A second registration of the same category with a different name for Det1 is expected to
        // leave the display name as "Detector".
        dets.AddCategory("Dets", new Dictionary<string, string> { { "Det1", "FID" } });
        var tile = new ModulesFrameViewState(dets).CreateMerged(new ModulesFrameViewState(Table("Heaters", "Heater", "Heater")));

        Assert.Equal(new[] { "Det1", "Det2", "Det3" }, tile.GetPossibleModuleIDs());
        Assert.Equal("Detector", tile.Category.GetDisplayName("Det1"));
        // Two moves from Det1 reach Det3, and a third move wraps back to the first module.
        tile.MoveOnToNext();
        tile.MoveOnToNext();
        Assert.Equal("Det3", tile.ModuleID);
        tile.MoveOnToNext();
        Assert.Equal("Det1", tile.ModuleID);

        // Modules of the other line are not offered.
        tile.SetLineNo(LineModuleTable.Line.No2, lines);
        Assert.Equal("Det3", tile.ModuleID);
        Assert.Equal(new[] { "Det3" }, tile.GetPossibleModuleIDs());
        Assert.False(tile.CanSelectModule, "tile.CanSelectModule");
        tile.ModuleID = "Det1";
        Assert.Equal("Det3", tile.ModuleID);

        // The heater is not on line 2, so no small status label offers it there.
        Assert.False(tile.CreateFrameCategoryState().HasMinStatus1, "HasMinStatus1");

        tile.SetLineNo(LineModuleTable.Line.No1, lines);
        Assert.Equal("Det1", tile.ModuleID);
        tile.MoveOnToNext();
        FrameCategoryState categories = tile.CreateFrameCategoryState();
        Assert.True(categories.HasMinStatus1, "HasMinStatus1");
        // Switching to the heater category and back is expected to restore Det2, because each
        // category remembers its own module.
        tile.Category = categories.MinStatus1Category;
        Assert.Equal("Heater", tile.ModuleID);
        tile.Category = categories.CurrentCategory;
        Assert.Equal("Det2", tile.ModuleID);
        Assert.True(tile.IsAvailable(), "tile.IsAvailable()");
        // A state built on an empty table has no module, so it is not available.
        Assert.False(new ModulesFrameViewState(new CategoryModuleTable()).IsAvailable(), "empty tile available");
    }

    [Fact]
    public void OneTileInDetailShrinksTheOthersAndNormalBringsThemAllBack()
    {
        var lines = new LineModuleTable();
        // Four tiles, one module each, named "<category>1", for example "APCs1".
        var tiles = new[] { "Injs", "Ovens", "Dets", "APCs" }.Select(one => new ModulesFrameViewState(Table(one, one, one + "1"))).ToArray();
        var state = new UnifiedTileViewState(lines);
        for (int i = 0; i < tiles.Length; i++)
            state.SetTileViewState(i + 1, tiles[i]);
        // Tile 5 is set too, but only tiles 1 to 4 are checked by the assertions below.
        state.SetTileViewState(5, new ModulesFrameViewState(Table("Extra", "Extra", "X")));

        state.NotifyContentsChanged(2, EUIContentsMode.Detail);
        Assert.Equal(new[] { "Abstruct", "Detail", "Abstruct", "Abstruct" }, tiles.Select(one => one.ContentsMode.ToString()));
        // A non-detail change from another tile is expected to leave tile 2 in detail.
        state.NotifyContentsChanged(1, EUIContentsMode.Abstruct);
        Assert.Equal(EUIContentsMode.Detail, tiles[1].ContentsMode);
        // Normal on the detail tile restores every tile to Normal.
        state.NotifyContentsChanged(2, EUIContentsMode.Normal);
        Assert.All(tiles, one => Assert.Equal(EUIContentsMode.Normal, one.ContentsMode));

        // The fourth tile has one category: no small status label, and choosing one changes nothing.
        Assert.False(state.EnableMinStatus1, "EnableMinStatus1");
        state.SetCategoryToMinStatus(EMinStatusNo.No1);
        // The fourth tile keeps its only module, APCs1.
        Assert.Equal("APCs1", tiles[3].ModuleID);
        Assert.Equal(EUIContentsMode.Detail, tiles[3].ContentsMode);

        // The size mode set on the shared state is expected to reach every tile.
        state.SizeMode = EUISizeMode.Large;
        Assert.All(tiles, one => Assert.Equal(EUISizeMode.Large, one.SizeMode));
    }

    [Fact]
    public void TileSizesScaleByOneFactorRoundedAndTheHeaderIsWhatTheAreaLeaves()
    {
        var calculator = new SizeCalculator();

        // Small normal header is 220 by 19. The small detail frame of 445 by 170 with its 445 by
        // 151 area also leaves a 19-pixel header.
        Assert.Equal(new System.Drawing.Size(220, 19), calculator.CalculateHeader(EUIContentsMode.Normal, EUISizeMode.Small));
        Assert.Equal(new System.Drawing.Size(605, 26), calculator.CalculateHeader(EUIContentsMode.Detail, EUISizeMode.Large));
        Assert.Equal(new System.Drawing.Size(197, 205), calculator.CalculateArea(EUIContentsMode.Abstruct, EUISizeMode.Large));
        // The expected values fit a factor of about 1.36 with rounding: 10 and 20 become 14 and
        // 27, 32 becomes 44, and 445 becomes 605.
        Assert.Equal(new System.Drawing.Point(14, 27), calculator.Calculate(EUISizeMode.Large, new System.Drawing.Point(10, 20)));
        // In small mode, sizes pass through unchanged.
        Assert.Equal(new System.Drawing.Size(10, 20), calculator.Calculate(EUISizeMode.Small, new System.Drawing.Size(10, 20)));
    }

    [Fact]
    public void AnIndicatorInLargeModeGrowsByTheTileFactorAndInItsAbstractHidesTheSetpoint()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        var status = new StructData("Oven", "Oven", true, false,
            new DoubleData("OvenTemp", "Oven temperature", 120, "C", 0, 450, 0.1, true, false),
            new DoubleData("OvenSet", "Oven setpoint", 150, "C", 0, 450, 0.1, true, false));
        var indicator = new IndicateControlParameterUI { ID_Monitor = "OvenTemp", ID_Settings = "OvenSet" };
        // This indicator is given an ID that the status structure does not have, and it is
        // expected to report itself invalid.
        var missing = new IndicateControlParameterUI { ID_Monitor = "NoSuchID" };
        using (Form form = Open(indicator, missing))
        {
            // The size is taken before any mode change. Returning to normal and small is expected
            // to restore exactly this size.
            System.Drawing.Size small = indicator.Size;
            indicator.UpdateUI(new DefaultViewModelFactory<StructData>().Create(status), new List<IDirectControlViewModel>());
            missing.UpdateUI(new DefaultViewModelFactory<StructData>().Create(status), new List<IDirectControlViewModel>());
            Control settings = Named<Control>(indicator, "_lbSettings");
            Assert.True(settings.Visible, "settings.Visible");
            // The indicator is given no set command, so it is expected to be disabled for sending.
            Assert.False(indicator.IsEnabled, "indicator.IsEnabled");
            Assert.False(missing.IsValid(), "missing.IsValid()");

            indicator.SetUIMode(EUIContentsMode.Abstruct, EUISizeMode.Large);
            Assert.False(settings.Visible, "settings.Visible");
            Assert.Equal(new SizeCalculator().Calculate(EUISizeMode.Large, small), indicator.Size);

            indicator.SetUIMode(EUIContentsMode.Normal, EUISizeMode.Small);
            Assert.True(settings.Visible, "settings.Visible");
            Assert.Equal(small, indicator.Size);
        }
    }

    [Fact]
    public void SystemCheckSettingsAreSavedAndReadBackButAnExternalPerformerWins()
    {
        string folder = NewFolder();
        var gc = new CheckPlugIn(EDllID.GCZ, "GC") { Detail = true };
        SystemCheckUIPlugInViewModel first = CheckViewModel(folder);
        var panel = new SystemCheckPlugInUI(new List<IExtensionUISystemCheck> { gc }, first, new Parent());
        first.OperatorName = "bob";
        first.ShowResult = true;
        first.PrintResult = true;
        // Saves the operator, the show and print flags and each plug-in's settings into
        // Setting.xml under the folder.
        panel.SaveSettings();

        var gcAgain = new CheckPlugIn(EDllID.GCZ, "GC");
        SystemCheckUIPlugInViewModel second = CheckViewModel(folder);
        // Building the panel on a new view model is expected to read Setting.xml back into both
        // the view model and the plug-in.
        new SystemCheckPlugInUI(new List<IExtensionUISystemCheck> { gcAgain }, second, new Parent());
        Assert.Equal("bob", second.OperatorName);
        Assert.True(second.ShowResult && second.PrintResult, "show and print");
        Assert.True(gcAgain.Detail, "gcAgain.Detail");

        SystemCheckUIPlugInViewModel third = CheckViewModel(folder);
        // With an external operator name enabled, that name replaces the saved one and the
        // operator box becomes read-only.
        third.EnableExtOperatorName = true;
        third.ExtOperatorName = "carol";
        var thirdPanel = new SystemCheckPlugInUI(new List<IExtensionUISystemCheck> { new CheckPlugIn(EDllID.GCZ, "GC") }, third, new Parent());
        Assert.Equal("carol", third.OperatorName);
        Assert.True(Named<TextBox>(thirdPanel, "_ultraTextEditorPerformer").ReadOnly, "performer read-only");
        XElement saved = XElement.Load(Path.Combine(folder, "GC1", "Setting.xml"));
        Assert.Equal("ArrayOfSysChkSettings", saved.Name.LocalName);
    }

    [Fact]
    public void AStoppedOrAbortedCheckAsksNoResultAndAStaleFinishDoesNotEndARun()
    {
        string folder = NewFolder();
        var gc = new CheckPlugIn(EDllID.GCZ, "GC");
        var hs = new CheckPlugIn(EDllID.HS20, "HS");
        SystemCheckUIPlugInViewModel vm = CheckViewModel(folder);
        var panel = new SystemCheckPlugInUI(new List<IExtensionUISystemCheck> { gc, hs }, vm, new Parent());
        using (Form form = Open(panel))
        {
            // Start is expected to do nothing while the view model is read-only, and again while
            // read-only is forced.
            vm.ReadOnly = true;
            vm.Start();
            Assert.Empty(gc.Calls);
            vm.ReadOnly = false;
            vm.SetForceReadOnly(true);
            vm.Start();
            Assert.Empty(gc.Calls);
            vm.SetForceReadOnly(false);

            vm.Start();
            // This finished status comes right after Start, and it is expected not to pass the run
            // on to the HS.
            vm.UpdateStatus(EDllID.GCZ, Status(100, false, true));
            Assert.Empty(hs.Calls.Where(one => one == "Perform"));
            vm.UpdateStatus(EDllID.GCZ, Status(10, true, false));
            Refresh(panel);
            Click(Named<Button>(panel, "_ultraButtonStop"));
            Assert.Equal("Stop", gc.Calls.Last());
            Assert.Equal(SystemCheckUIPlugInViewModel.SystemCheckState.Stopping, vm.CurrentState);
            // An aborted status while stopping is expected to return the panel to Ready without
            // asking the GC for a result.
            vm.UpdateStatus(EDllID.GCZ, Status(10, false, false, aborted: true));
            Assert.Equal(SystemCheckUIPlugInViewModel.SystemCheckState.Ready, vm.CurrentState);
            Assert.DoesNotContain("Result", gc.Calls);

            // A response that arrives when no result was asked for is expected to save nothing.
            vm.SetResponse(EDllID.GCZ, Report(EExtSysCheckOverallResult.Passed, "GCSystem"));
            // HS10 has no plug-in on this panel. Its status is expected to be ignored, and
            // creating a status or report for it returns null.
            vm.UpdateStatus(EDllID.HS10, Status(50, true, false));
            Assert.Null(panel.CreateStatus(EDllID.HS10, Status(50, true, false)));
            Assert.Null(panel.CreateReport(EDllID.HS10, Report(EExtSysCheckOverallResult.Passed, "HS10")));
            Assert.False(File.Exists(Path.Combine(folder, "GC1", "SystemCheck.gscx")), "no result saved");
            Assert.Equal(string.Empty, vm.LastResult);
        }
    }

    [Fact]
    public void TheLastResultIsShownByItsTextPassedInBlueAndAnythingElseInRed()
    {
        // A panel with no plug-ins is enough to drive the result label through LatestStatus.
        var panel = new SystemCheckPlugInUI(new List<IExtensionUISystemCheck>(), CheckViewModel(NewFolder()), new Parent());
        var label = (Infragistics.Win.Misc.UltraLabel)Named<Control>(panel, "_ultraLabelResult");

        panel.LatestStatus = "Passed";
        Assert.Equal("Passed", label.Text);
        Assert.Equal(System.Drawing.Color.Blue, label.Appearance.ForeColor);
        // "NoCheck" is expected to be shown as "Not checked". Any text other than "Passed" is red,
        // and unknown texts are shown as given.
        panel.LatestStatus = "NoCheck";
        Assert.Equal("Not checked", label.Text);
        Assert.Equal(System.Drawing.Color.Red, label.Appearance.ForeColor);
        panel.LatestStatus = "Unknown";
        Assert.Equal("Unknown", label.Text);
        // The system name is expected to be empty because none was set on this view model.
        Assert.Equal(string.Empty, panel.GetSystemName());
    }

    [Fact]
    public void ErrorsAreShownOldestFirstAndOnlyAnErrorOfADeviceThatCanClearIsCleared()
    {
        var vm = new ErrorDetailUIViewModel();
        var clearer = new ErrorClearer();
        // Registers the clear-error executor. Only errors from its device, HS20, are cleared
        // through it.
        vm.AddCEExecutor(clearer);
        var ui = new ErrorDetailUI();
        using (Form form = Open(ui))
        {
            ui.UpdateUI(vm);
            // The error panel is expected to stay hidden while there is no error.
            Assert.False(ui.Visible, "ui.Visible");

            vm.SetErrorData(new List<ExtErrorData> { Error(EDllID.HS20, "E1", ExtErrorData.ExtErrorType.Error), Error(EDllID.GCZ, "W2", ExtErrorData.ExtErrorType.Warning) });
            // The second call repeats E1 only, yet the W2 warning is still expected after E1 is
            // closed. Errors are shown oldest first.
            vm.SetErrorData(new List<ExtErrorData> { Error(EDllID.HS20, "E1", ExtErrorData.ExtErrorType.Error) });
            Assert.True(ui.Visible, "ui.Visible");
            Assert.Equal("message E1", Named<Control>(ui, "_ultraLabelMessage").Text);
            Assert.Equal("1A", Named<Control>(ui, "_ultraLabelCode").Text);

            Button close = Named<Button>(ui, "_ultraButtonClose");
            // Closing the HS20 error clears it on the device once, then the GCZ warning is shown.
            Click(close);
            Assert.Equal(1, clearer.Cleared);
            Assert.Equal("message W2", Named<Control>(ui, "_ultraLabelMessage").Text);
            // The GCZ warning has no executor, so the clear count stays at 1. With nothing left,
            // the panel is expected to hide.
            Click(close);
            Assert.Equal(1, clearer.Cleared);
            Assert.False(ui.Visible, "ui.Visible");
            Assert.False(vm.HasError(), "vm.HasError()");
        }
    }

    [Fact]
    public void ANumberShowsItsDecimalPlacesAndAReadonlyChoiceShowsItsText()
    {
        var method = new InjMethod();
        method.Update(new DoubleValue("InjTemp", 300));
        IViewModelStruct root = CreateViewModel(method);
        // The last flag makes this member read-only, and its value is fixed at Direct.
        var locked = new EnumDataSimple<EMode>("Mode", "Mode", EMode.Direct, new ModeNames(), true, true);
        var temp = new DoubleUI(Find<IViewModelDouble>(root, "InjTemp"));
        var mode = new EnumDropDownUI(new ViewModelEnum(locked));
        using (Form form = Open(temp, mode))
        {
            TextBox tempBox = All(temp).OfType<TextBox>().Single();
            // 300 is expected as "300.0", with one decimal place.
            Assert.Equal("300.0", tempBox.Text);
            // 500 is above the maximum of 450, so the view model is expected to enter its error
            // state.
            tempBox.Text = "500";
            Assert.True(Find<IViewModelDouble>(root, "InjTemp").InErrorState, "InErrorState");

            Assert.True(mode.ReadOnly, "mode.ReadOnly");
            // A read-only choice is expected to show its text in a text box and hide the combo
            // box.
            TextBox modeText = All(mode).OfType<TextBox>().Single();
            Assert.True(modeText.Visible, "modeText.Visible");
            Assert.Equal("Direct mode", modeText.Text);
            Assert.False(All(mode).OfType<ComboBox>().Single().Visible, "combo visible");
        }
    }

    [Fact]
    public void TheInitialValueFieldAndTheFirstProgramRowFollowEachOther()
    {
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        // The program starts with two rows: rate 0 at 40 and rate 20 at 200.
        var program = new CollectionData<ProgramRow>("Program", "Program", new ProgramRow(), true, false);
        program.Add(new ProgramRow().CreateChanged(Row(0, 40)));
        program.Add(new ProgramRow().CreateChanged(Row(20, 200)));
        var initial = new ViewModelDouble(new DoubleData("InitTemp", "Initial temperature", 40, "C", 0, 450, 0.1, true, false));
        var vm = new ViewModelPGMRefDoubleExpress(program);
        // Links the initial temperature to the Temp column of the program's first row.
        vm.SetInitialValueViewModel(initial, "Temp");

        // Linkage goes both ways: the field sets row 0's Temp to 80, and editing row 0 to 60 sets
        // the field back to 60.
        initial.Value = 80;
        Assert.Equal(80.0, Temp(vm.GetViewElement(0)));
        vm.SetViewValue(0, Row(0, 60));
        Assert.Equal(60.0, initial.Value);

        // Removing the first row makes the 200 row first, and the initial value follows it.
        vm.RemoveAt(0);
        Assert.Equal(200.0, initial.Value);
        Assert.Equal(1, vm.Count());
        Assert.Equal(EUpdateResult.Success, vm.SetDataTo(program));
        Assert.Equal(new[] { 200.0 }, ((IValueCollection)program.GetValue()).Select(Temp));

        // 999 is above Temp's maximum of 450. Validating the collection is expected to report a
        // Temp error on row 0 and give an error text.
        initial.Value = 999;
        vm.ValidateCollection();
        Assert.True(vm.InErrorState, "vm.InErrorState");
        Assert.Contains(vm.ColumnErrors, one => one.RowNo == 0 && one.GetKeys().Contains("Temp"));
        Assert.False(string.IsNullOrEmpty(vm.Error), "vm.Error");
    }

    [Fact]
    public void ThePictureButtonsShowTheirStateSendTheirCommandsAndOpenTheirForm()
    {
        // The flame is monitored as a bool and the heater as a string, where "Off" means off.
        var status = new StructData("Det", "Detector", true, false,
            new BoolData("FlameOn", "Flame", false, true, false),
            new StringData("HeaterState", "Heater", "Off", true, false));
        IViewModelStruct root = new DefaultViewModelFactory<StructData>().Create(status);
        var sender = new Sender();
        var format = new DefaultCommandXMLFormat();
        List<IDirectControlViewModel> commands = new DefaultViewModelCommandFactory().Create(new List<ICommand>
        {
            new CommandBool("Flame", "GC", "Flame", "Flame", false, new Device(), format),
            new CommandBool("HeaterOn", "GC", "Heater", "Heater", false, new Device(), format),
            new CommandNoArg("Zero", "GC", "Zero adjust", "Zero adjust", new Device(), format)
        }, sender);
        // Two 2 by 2 images and one 3 by 3 image, compared by reference to tell which one a button
        // shows.
        System.Drawing.Image on = new System.Drawing.Bitmap(2, 2), off = new System.Drawing.Bitmap(2, 2), onLarge = new System.Drawing.Bitmap(3, 3);
        var flame = new OnOffBoolStateButton { ID_Monitor = "FlameOn", ID_CMD_Set = "Flame", Image_On = on, Image_Off = off, Image_On_Large = onLarge, Size = new System.Drawing.Size(32, 32) };
        var heater = new OnOffStringStateButton { ID_Monitor = "HeaterState", ID_CMD_Set = "HeaterOn", OffStateString = "Off", Image_On = on, Image_Off = off };
        var zero = new NoArgCommandButton { ID_CMD_Set = "Zero", Image = on };
        var factory = new ConsumablesFactory();
        var consumables = new LaunchFormButton { Image = on, AbstructImage = off, AbstructSize = new System.Drawing.Size(30, 30) };
        consumables.SetFactory(factory);
        var panel = new Panel { Width = 300, Height = 60 };
        panel.Controls.AddRange(new Control[] { flame, heater, zero, consumables });
        using (Form form = Open(panel))
        {
            var getter = new UIControlGetter();
            // Gives the root and the commands to every direct-control UI found under the panel.
            getter.FindControls<IRootDataUIDirectControl>(panel.Controls).ForEach(one => one.UpdateUI(root, commands));
            // All four buttons are expected to be found by the recursive lookup. None is expected
            // by the top-level lookup, because they sit inside the panel and the flow panel.
            Assert.Equal(4, getter.FindAllControls<IRootDataUIStatus>(form.Controls).Count);
            Assert.Empty(getter.FindControls<IRootDataUIStatus>(form.Controls));
            Button flameButton = All(flame).OfType<Button>().Single();
            Assert.Same(off, ((Infragistics.Win.Misc.UltraButton)flameButton).Appearance.ImageBackground);
            Assert.Same(off, ((Infragistics.Win.Misc.UltraButton)All(heater).OfType<Button>().Single()).Appearance.ImageBackground);

            // Both switches start off, so each click is expected to send true. The no-argument
            // command sends an empty element, and the launch button opens one form.
            Click(flameButton);
            Click(All(heater).OfType<Button>().Single());
            Click(All(zero).OfType<Button>().Single());
            Click(All(consumables).OfType<Button>().Single());
            Assert.Equal(new[] { "<Flame>true</Flame>", "<HeaterOn>true</HeaterOn>", "<Zero />" }, sender.Sent);
            Assert.Equal(new[] { "Det 3" }, factory.Opened);

            flame.OnOffState = true;
            // Large mode with the state on is expected to show the large on-image and grow the 32
            // by 32 button to 44 by 44.
            flame.SetUIMode(EUIContentsMode.Normal, EUISizeMode.Large);
            Assert.Same(onLarge, ((Infragistics.Win.Misc.UltraButton)flameButton).Appearance.ImageBackground);
            Assert.Equal(new System.Drawing.Size(44, 44), flame.Size);
            // In the abstract view the launch button takes its abstract size and image.
            consumables.SetUIMode(EUIContentsMode.Abstruct, EUISizeMode.Small);
            Assert.Equal(new System.Drawing.Size(30, 30), consumables.Size);
            Assert.Same(off, ((Infragistics.Win.Misc.UltraButton)All(consumables).OfType<Button>().Single()).Appearance.ImageBackground);
        }
    }

    [Fact]
    public void AFrameGivenAStateInDetailTakesTheDetailSize()
    {
        // The state is already in detail when the frame receives it.
        var state = new ModulesFrameViewState(Table("Injs", "Injector", "Inj1")) { ContentsMode = EUIContentsMode.Detail };
        var frame = new ModulesFrameView();
        using (Form form = Open(frame))
        {
            frame.SetViewData(state, new List<IModuleTileView> { Tile("Inj1", 250) });
            Assert.Equal(new System.Drawing.Size(445, 170), frame.Size);
            // The status area is 19 pixels shorter than the frame, leaving room for the header.
            Assert.Equal(new System.Drawing.Size(445, 151), Named<Control>(frame, "_pnlStatusUIArea").Size);
        }
    }
}
