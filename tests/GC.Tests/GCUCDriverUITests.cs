/*
 * Tests the GC driver's WinForms command UI with xUnit by building commands, view models and
 * controls in memory and checking the XML they send. Small stub classes implement the driver
 * interfaces: Log keeps error messages, Device answers every Perform with success, Provider hands
 * out its command list and records the config it gets, and Sender records each outgoing XML with
 * the route it took. Helper methods build fresh commands and status data, so each test starts from
 * default values. Open shows the controls in a real form under the invariant culture. Tests then
 * set control text or view-model properties, click buttons, and compare the recorded XML after
 * normalizing it.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCInfrastructureServices;
using Calvetix.GCKeyValueMetaData;
using Calvetix.GCUCDriverDomain;
using Calvetix.GCUCDriverUI;
using Calvetix.UniversalControl.GenericInterfaces;
using Xunit;

public class GCUCDriverUITests
{
    // ---- what a module driver hands the UI ----

    private class Log : ILogger
    {
        /// <summary>
        /// Only Error-level messages are kept; other levels and the other log calls are dropped, so
        /// the last test can compare this list exactly.
        /// </summary>
        public readonly List<string> Errors = new List<string>();
        public void LogMessage(ELogLevel logLevel, string message) { if (logLevel == ELogLevel.Error) Errors.Add(message); }
        public void LogException(ELogLevel logLevel, string message, Exception exception) { }
        public void LogValue(ELogLevel logLevel, string valueName, string valueInString) { }
        public void LogFunctionEnter(ELogLevel logLevel) { }
        public void LogFunctionExit(ELogLevel logLevel) { }
    }

    // The device side of a command; the UI only sends XML, so nothing is performed here.
    private class Device<T> : IGenericCommandPerformer<T>, IEnumCommandPerformer<ERamp>, INoArgCommandPerformer where T : class, IValueAbstruct
    {
        /// <summary>
        /// Every overload returns the same successful result, so one Device instance serves
        /// generic, ERamp and no-argument commands whatever T is.
        /// </summary>
        public ICommandResult Perform(CommandInfo commandInfo, T argument) { return new DefaultCommandResult("Done", commandInfo, true); }
        public ICommandResult Perform(CommandInfo commandInfo, ERamp argument) { return new DefaultCommandResult("Done", commandInfo, true); }
        public ICommandResult Perform(CommandInfo commandInfo) { return new DefaultCommandResult("Done", commandInfo, true); }
    }

    /// <summary>
    /// Slow is the default that Ramp() sets and that ResetToSnapShot restores; a test sets "Fast"
    /// as text.
    /// </summary>
    public enum ERamp { Slow, Fast }

    /// <summary>
    /// One formatter is shared by every command; the tests expect it to write an element named
    /// after the command ID, for example &lt;OvenTemp&gt;120.5&lt;/OvenTemp&gt;.
    /// </summary>
    private static readonly DefaultCommandXMLFormat XmlFormat = new DefaultCommandXMLFormat();

    private class Provider : ICommandProvider
    {
        /// <summary>
        /// Tests fill this list before calling the factory; GetCommandCollection returns a new
        /// list, so a caller that changes its list leaves this one untouched.
        /// </summary>
        public readonly List<ICommand> Commands = new List<ICommand>();
        public string Config;
        /// <summary>
        /// Records the string so a test can check that the item factory passes UpdateConfig
        /// through.
        /// </summary>
        public void UpdateConfig(string configXML) { Config = configXML; }
        public void UpdateConfig(IValueAbstruct configValue) { }
        public List<ICommand> GetCommandCollection() { return new List<ICommand>(Commands); }
    }

    // Where a status page sends its commands (140's StatusUI in the program).
    private class Sender : IDirectControlXMLSender
    {
        /// <summary>
        /// Each entry is the normalized XML prefixed with "direct" or "request", so a test sees
        /// both the content and the route of each send.
        /// </summary>
        public readonly List<string> Sent = new List<string>();
        public void SendAsDirectControl(string directControlXML) { Sent.Add("direct " + Xml(directControlXML)); }
        public void SendAsRequestResponse(string requestResponseXML) { Sent.Add("request " + Xml(requestResponseXML)); }
        public void DoLogEntry(string strLogMessage, string strENErrorMessage) { }
    }

    // Commands of a module that answer with a response, and one that may run without privileges at any time.
    private class SelfTest : CommandNoArg, ICommandResponseProvider
    {
        /// <summary>
        /// Implementing ICommandResponseProvider is what the tests expect to route this command as
        /// a request; parsing a response always fails and is never used here.
        /// </summary>
        public SelfTest() : base("SelfTest", "GC", "Self test", "Self test", new Device<BoolValue>(), XmlFormat) { }
        public bool TryParseResponse(string responseXML, out ICommandResponse response) { response = null; return false; }
    }

    private class Lamp : CommandBool, ICommandResponseProvider
    {
        /// <summary>
        /// A bool command that also answers, so the tests expect it to go as a request carrying its
        /// default false.
        /// </summary>
        public Lamp() : base("Lamp", "GC", "Lamp", "Lamp", false, new Device<BoolValue>(), XmlFormat) { }
        public bool TryParseResponse(string responseXML, out ICommandResponse response) { response = null; return false; }
    }

    private class ZeroAdjust : CommandNoArg, ICommandNoPrivileges, ICommandAnytime
    {
        /// <summary>
        /// Carries both marker interfaces, so one command can be wrapped by the anytime view model
        /// and by the no-privileges view model.
        /// </summary>
        public ZeroAdjust() : base("ZeroAdjust", "GC", "Zero adjust", "Zero adjust", new Device<BoolValue>(), XmlFormat) { }
    }

    private static CommandDouble OvenTemp()
    {
        // Values as the tests read them: 50 is the default shown as "50", 450 falls outside the 0
        // to 400 range, and the 0.1 step gives one decimal place.
        return new CommandDouble("OvenTemp", "GC", "Oven temperature", "Oven temperature", 50, 0, 400, 0.1, "C", "C", new Device<DoubleValue>(), XmlFormat);
    }

    private static CommandBool Valve()
    {
        // The ID "Valve1" names the XML element and the control ID, while "Valve 1" is the text
        // shown to the user.
        return new CommandBool("Valve1", "GC", "Valve 1", "Valve 1", false, new Device<BoolValue>(), XmlFormat);
    }

    private static CommandEnum<ERamp> Ramp()
    {
        // Default Slow; the enum overload of Device handles it even though Device is built with
        // BoolValue.
        return new CommandEnum<ERamp>("Ramp", "GC", "Ramp", "Ramp", ERamp.Slow, new Device<BoolValue>(), XmlFormat, new Dictionary<ERamp, string>(), null);
    }

    private static StructData Status()
    {
        // The double field comes before the bool field, and the direct control page is expected to
        // show their controls in that order.
        return new StructData("Status", "Status", true, false,
            new DoubleData("ColumnTemp", "Column temperature", 40, "C", 0, 450, 0.1, true, false),
            new BoolData("Ready", "Ready", false, true, false));
    }

    private static string Xml(string xml)
    {
        // Parsing and writing again without formatting makes whitespace and empty elements
        // uniform, so "<Start/>" and "<Start />" both compare as "<Start />".
        return XElement.Parse(xml).ToString(SaveOptions.DisableFormatting);
    }

    private static IEnumerable<Control> All(Control parent)
    {
        // Depth-first, each control yielded before its children, so nested command controls are
        // found anywhere in a form.
        foreach (Control one in parent.Controls)
        {
            yield return one;
            foreach (Control inner in All(one))
                yield return inner;
        }
    }

    private static void Submit(Control commandUI)
    {
        // Single requires exactly one direct child Button; any other count throws and fails the
        // test.
        commandUI.Controls.OfType<Button>().Single().PerformClick();
    }

    private static Form Open(Control content)
    {
        // Invariant culture makes number text use a dot, so "120.5" parses and 50 shows as "50" on
        // any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        var form = new Form { Width = 600, Height = 500 };
        form.Controls.Add(content);
        // Showing the form makes its buttons visible, which PerformClick needs before it raises
        // Click.
        form.Show();
        return form;
    }

    // ---- jobs ----

    [Fact]
    public void AGenericItemOfACommandWithAnArgumentOpensItsControlAndSubmitSendsTheCommand()
    {
        var provider = new Provider();
        provider.Commands.Add(new CommandNoArg("Start", "GC", "Start", "Start", new Device<BoolValue>(), XmlFormat));
        provider.Commands.Add(OvenTemp());
        var factory = new DefaultGenericItemFactoryWithUI(new Log(), provider);
        factory.UpdateConfig("<GCZConfig/>");

        // Expected to wrap the no-argument command in a plain command item and the argument
        // command in one that has a UI.
        List<IUCGenericItem> items = factory.Create();

        Assert.Equal("<GCZConfig/>", provider.Config);
        Assert.IsType<DefaultGenericItemCommand>(items[0]);
        var item = Assert.IsType<DefaultGenericItemCommandUI>(items[1]);
        Assert.Equal("Oven temperature", item.Caption);
        var sent = new List<string>();
        item.DirectControl += xml => sent.Add(Xml(xml));
        int closed = 0;
        item.Close += () => closed++;
        // The cast assumes CreateControl returns a WinForms control that can be placed on the
        // form.
        using (Form form = Open((Control)item.CreateControl()))
        {
            var commandUI = All(form).OfType<DefaultDirectUIDouble>().Single();
            TextBox value = commandUI.Controls.OfType<TextBox>().Single();
            Assert.Equal("50", value.Text);

            value.Text = "120.5";
            Submit(commandUI);
            // The Close button is searched in the whole form, not in the command control; clicking
            // it must raise Close exactly once.
            All(form).OfType<Button>().Single(one => one.Text == "Close").PerformClick();
        }

        // Only the submitted value is sent, as direct control with the typed number.
        Assert.Equal(new[] { "<OvenTemp>120.5</OvenTemp>" }, sent);
        Assert.Equal(1, closed);
    }

    [Fact]
    public void TheDefaultGenericItemHostsAControlAndGrowsToHoldIt()
    {
        var hosted = new UserControl { Width = 500, Height = 300 };

        var item = new DefaultUIGenericItem(hosted);

        // The hosted control sits in an inner container, so its grandparent is the item.
        Assert.Same(item, hosted.Parent.Parent);
        Assert.Equal(500, item.Width);
        // The item keeps the hosted width of 500 and is 23 taller than the hosted 300.
        Assert.Equal(323, item.Height);
    }

    [Fact]
    public void TheCommandViewModelFactoryGivesEachCommandTheViewModelOfItsValueKind()
    {
        var sender = new Sender();

        // View models come back in command order, each typed by its command's value kind.
        List<IDirectControlViewModel> viewModels = new DefaultViewModelCommandFactory().Create(
            new List<ICommand> { Valve(), OvenTemp(), new CommandNoArg("Start", "GC", "Start", "Start", new Device<BoolValue>(), XmlFormat) }, sender);

        var valve = Assert.IsType<DirectControlViewModelBool>(viewModels[0]);
        var temp = Assert.IsType<DirectControlViewModelDouble>(viewModels[1]);
        Assert.IsType<DirectControlViewModel>(viewModels[2]);
        Assert.Equal(new[] { "Valve 1", "Oven temperature", "Start" }, viewModels.Select(one => one.DisplayName));
        Assert.False(valve.Value);
        Assert.Equal(50.0, temp.Value);
        Assert.Equal("C", temp.Unit);
        // One decimal place follows from the 0.1 step.
        Assert.Equal(1, temp.DecimalPlaces);

        valve.Value = true;
        temp.Value = 75.5;
        viewModels.ForEach(one => one.SendXML());
        // None of these commands answers, so every send goes as direct control; the no-argument
        // command sends an empty element.
        Assert.Equal(new[] { "direct <Valve1>true</Valve1>", "direct <OvenTemp>75.5</OvenTemp>", "direct <Start />" }, sender.Sent);
    }

    [Fact]
    public void TheCommandViewModelFactoryKeepsACommandForAnyTimeEnabled()
    {
        // ZeroAdjust implements ICommandAnytime, so the factory is expected to give it a view
        // model that ignores being disabled.
        IDirectControlViewModel zeroAdjust = new DefaultViewModelCommandFactory().Create(new List<ICommand> { new ZeroAdjust() }, new Sender()).Single();

        zeroAdjust.Enabled = false;

        Assert.True(zeroAdjust.Enabled);
    }

    [Fact]
    public void TheDirectControlPageOpensWithItsDataAndCommandsAndPassesEditsBack()
    {
        StructData status = Status();
        // ColumnTemp is set to 120.5 before the view model is built, so the page must show it
        // rather than the default 40.
        status.Update(new DoubleValue("ColumnTemp", 120.5));
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        IViewModelStruct statusViewModel = new DefaultViewModelFactory<StructData>().Create(status);
        var sender = new Sender();
        List<IDirectControlViewModel> commands = new DefaultViewModelCommandFactory().Create(new List<ICommand> { Valve(), OvenTemp() }, sender);
        var page = new DefaultUIDirectControl();

        using (Form form = Open(page))
        {
            // Called after the page is shown, so the new controls are created on a visible form.
            page.UpdateUI(statusViewModel, commands);
            var shown = page.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().ToList();

            // Status fields come first in field order, then command controls in command list
            // order.
            Assert.Equal(new[] { typeof(DefaultIDDoubleUI), typeof(DefaultIDBoolUI), typeof(DefaultDirectUIBool), typeof(DefaultDirectUIDouble) }, shown.Select(one => one.GetType()));
            TextBox columnTemp = shown[0].Controls.OfType<TextBox>().Single();
            CheckBox valve = shown[2].Controls.OfType<CheckBox>().Single();
            Assert.Equal("120.5", columnTemp.Text);
            Assert.Equal("Valve 1", valve.Text);
            Assert.False(valve.Checked);
            Assert.Equal("50", shown[3].Controls.OfType<TextBox>().Single().Text);

            // Typing changes only the view model; the status data stays unchanged until SetDataTo
            // copies the edit back.
            columnTemp.Text = "200";
            valve.Checked = true;
            // Only the valve is submitted, so OvenTemp sends nothing even though its control is on
            // the page.
            Submit(shown[2]);
        }

        // SetDataTo writes the edited 200 back into the original status struct and reports
        // success.
        Assert.Equal(EUpdateResult.Success, statusViewModel.SetDataTo(status));
        Assert.Equal(200.0, ((DoubleData)status.First(one => one.GetID() == "ColumnTemp")).GetDoubleValue());
        Assert.True(((IDirectControlViewModelBool)commands[0]).Value);
        Assert.Equal(new[] { "direct <Valve1>true</Valve1>" }, sender.Sent);
    }

    // ---- rules and error paths ----

    [Fact]
    public void ADoubleValueOutOfRangeIsFlaggedWithTheRangeUntilAValidValueOrTheSnapshotReplacesIt()
    {
        // The UI culture fixes the language of the range text compared below.
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        var temp = new DirectControlViewModelDouble(OvenTemp(), new Sender());
        // The snapshot holds the default 50 for the reset later in the test.
        temp.TakeSnapShot();

        // 450 is above the 400 maximum, so the view model is expected to enter its error state.
        temp.Value = 450;
        Assert.True(temp.InErrorState);
        // The error for Value is the command's own range text, and other properties report no
        // error.
        Assert.Equal(OvenTemp().GetRangeInformation(), temp["Value"]);
        Assert.Null(temp["Unit"]);
        // Disabling clears the error state; re-enabling keeps the test going with the out-of-range
        // value still set.
        temp.Enabled = false;
        Assert.False(temp.InErrorState);
        temp.Enabled = true;

        // Reset restores 50 and clears both the error state and the error text.
        temp.ResetToSnapShot();
        Assert.Equal(50.0, temp.Value);
        Assert.False(temp.InErrorState);
        Assert.Null(temp.Error);

        // A command whose argument is no number has nothing to set or send.
        var sender = new Sender();
        var noNumber = new DirectControlViewModelDouble(Valve(), sender);
        noNumber.Value = 5;
        noNumber.SendXML();
        Assert.True(noNumber.InErrorState);
        // The value is not stored and stays 0, and SendXML sends nothing.
        Assert.Equal(0.0, noNumber.Value);
        Assert.Empty(sender.Sent);
    }

    [Fact]
    public void ACommandThatAnswersIsSentAsARequestAndAnyOtherAsDirectControl()
    {
        var sender = new Sender();
        var ramp = new DirectControlViewModelString(Ramp(), sender);
        ramp.TakeSnapShot();
        ramp.Value = "Fast";

        // SelfTest and Lamp answer with a response, so they go as requests; Lamp carries its
        // default false.
        new DirectControlViewModel(new SelfTest(), sender).SendXML();
        new DirectControlViewModelBool(new Lamp(), sender).SendXML();
        ramp.SendXML();
        // After reset the ramp sends its snapshot value Slow again, still as direct control.
        ramp.ResetToSnapShot();
        ramp.SendXML();

        Assert.Equal(new[] { "request <SelfTest />", "request <Lamp>false</Lamp>", "direct <Ramp>Fast</Ramp>", "direct <Ramp>Slow</Ramp>" }, sender.Sent);
    }

    [Fact]
    public void ACommandForAnyTimeStaysEnabledWhileOthersFollowTheirSetting()
    {
        var anytime = new DirectControlViewModelAnytime(new ZeroAdjust(), new Sender());
        var noPrivileges = new DirectControlViewModelNoPrivileges(new ZeroAdjust(), new Sender());
        var changed = new List<string>();
        anytime.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        // The anytime view model ignores false and raises no PropertyChanged; the no-privileges
        // one follows the setting.
        anytime.Enabled = false;
        noPrivileges.Enabled = false;

        Assert.True(anytime.Enabled);
        Assert.Empty(changed);
        Assert.False(noPrivileges.Enabled);
    }

    [Fact]
    public void TheControlFactoryPicksTheControlOfTheViewModelAndReadonlyControlsCannotSubmit()
    {
        var sender = new Sender();
        var viewModels = new List<IDirectControlViewModel>
        {
            new DirectControlViewModelBool(Valve(), sender),
            new DirectControlViewModelDouble(OvenTemp(), sender),
            new DirectControlViewModelString(Ramp(), sender),
            new DirectControlViewModel(new SelfTest(), sender),
        };

        // Bool and double view models get their own controls; string and no-argument view models
        // share the plain direct control.
        List<IUICommand> controls = new DefaultIDDataCommandUIFactory().Create(viewModels);

        Assert.Equal(new[] { typeof(DefaultDirectUIBool), typeof(DefaultDirectUIDouble), typeof(DefaultDirectUI), typeof(DefaultDirectUI) }, controls.Select(one => one.GetType()));
        // Control IDs are the command IDs, not the display names.
        Assert.Equal(new[] { "Valve1", "OvenTemp", "Ramp", "SelfTest" }, controls.Select(one => one.ID));
        foreach (IUICommand control in controls)
        {
            // Read-only disables the single submit button, and clearing it enables the button
            // again, for every control kind.
            control.ReadOnly = true;
            Assert.True(control.ReadOnly);
            Assert.False(((Control)control).Controls.OfType<Button>().Single().Enabled);
            control.ReadOnly = false;
            Assert.True(((Control)control).Controls.OfType<Button>().Single().Enabled);
        }
    }

    [Fact]
    public void CommandControlsStackDownTheGenericItemAndANewPageReplacesTheOldControls()
    {
        var sender = new Sender();
        var controls = new DefaultIDDataCommandUIFactory().Create(new DefaultViewModelCommandFactory().Create(new List<ICommand> { Valve(), OvenTemp() }, sender));
        var item = new DefaultGenericItemCommandUI(new Log(), OvenTemp());
        int closed = 0;
        item.Close += () => closed++;

        // The item's button is expected to raise Close on the command item; an item that hosts a
        // plain control must click without error and raise nothing.
        var genericItem = new DefaultUIGenericItem(item, controls);
        genericItem.Controls.OfType<Button>().Single().PerformClick();
        new DefaultUIGenericItem(new UserControl()).Controls.OfType<Button>().Single().PerformClick();

        // The command controls stack down: the second starts 22 below the first.
        Assert.Equal(new[] { 0, 22 }, controls.Select(one => ((Control)one).Top));
        Assert.Equal(1, closed);

        var page = new DefaultUIDirectControl();
        IViewModelStruct statusViewModel = new DefaultViewModelFactory<StructData>().Create(Status());
        page.UpdateUI(statusViewModel, new DefaultViewModelCommandFactory().Create(new List<ICommand> { Valve() }, sender));
        // The second update has no commands, so the page must remove the old valve control and
        // keep only the status controls.
        page.UpdateUI(statusViewModel, new NullViewModelCommandFactory().Create(new List<ICommand> { Valve() }, sender));
        Assert.Equal(new[] { typeof(DefaultIDDoubleUI), typeof(DefaultIDBoolUI) },
            page.Controls.OfType<FlowLayoutPanel>().Single().Controls.Cast<Control>().Select(one => one.GetType()));
    }

    [Fact]
    public void AnItemWithoutListenersLogsAMissingLogEntryHandlerAndDropsItsMessages()
    {
        var log = new Log();
        var item = new DefaultGenericItemCommandUI("GC.OvenTemp", log, OvenTemp());

        // No handlers are attached yet: the missing LogEntry handler is logged once as an error,
        // and the two sends are dropped without logging.
        item.DoLogEntry("message", "message");
        item.SendAsDirectControl("<OvenTemp>1</OvenTemp>");
        item.SendAsRequestResponse("<OvenTemp>1</OvenTemp>");
        var logged = new List<string>();
        item.LogEntry += (message, english) => logged.Add(english);
        item.DoLogEntry("Meldung", "message");

        Assert.Equal(new[] { "LogEntryt event was null." }, log.Errors);
        // Once subscribed, the handler receives the English text, the second argument, not the
        // first.
        Assert.Equal(new[] { "message" }, logged);
    }
}
