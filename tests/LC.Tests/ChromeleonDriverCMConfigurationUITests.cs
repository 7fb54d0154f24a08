/*
 * Drives the configuration wizard and dialog end to end. Build assembles a view the way the
 * plug-in does: General's leave action copies the typed device name into a shared PdaConfig, and
 * the signals page's enter action fills its grid from that same object, so edits on either page
 * land directly in the configuration. ShowModal runs each scripted interaction from a timer inside
 * the modal loop, while Click and Edit press buttons and type into grid cells as a user would. The
 * theory tests pin down the ValidationTools rules for device names, signal names, units and
 * factors.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.CMConfigurationUI;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

// The PDA family's configuration UI (part 017) as its configuration plug-in (025) joins it: a wizard on the first run and a
// dialog later, each with a General page (leave action) and the signals page (SignalPageEnterAction), on one configuration
// object that both pages edit in place; the device name is checked by ValidationTools, the instrument reached through
// DDKSendReceiveService.
public class ChromeleonDriverCMConfigurationUITests
{
    // ---- the family's side: a PDA configuration (as 024's DDKConfig: live settings, XML out) and its General page ----

    public class Signal : ISpectrumSignalSettings
    {
        public string SignalID { get; set; }
        public int TraceNum { get; set; }
        public SignalType Type { get; set; }
        public bool Enabled { get; set; }
        public string Name { get; set; }
        public string Unit { get; set; }
        public double Factor { get; set; }
        /// <summary>
        /// Only the spectrum signal sets XUnit; the chromatogram signal leaves it null.
        /// </summary>
        public string XUnit { get; set; }
    }

    /// <summary>
    /// Every value except DeviceName and the signal list is fixed, so those two are the only things
    /// the tests ever change.
    /// </summary>
    public class Device : IDeviceSettings
    {
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return "PDA"; } }
        public int DeviceOrder { get { return 1; } }
        public string CBMConfiguration { get { return ""; } }
        public string PackageKey { get { return "PDA"; } }
        public List<ISignalSettings> SignalSettingsList { get; set; }
    }

    public class PdaConfig : IConfiguration
    {
        /// <summary>
        /// One Device instance is shared by both pages and by ToXMLString, so whatever the pages
        /// write into it shows up in the XML the next time Configuration is read.
        /// </summary>
        public readonly Device Device = new Device
        {
            DeviceName = "PDA",
            SignalSettingsList = new List<ISignalSettings>
            {
                new Signal { SignalID = "Ch1", TraceNum = 1, Type = SignalType.Chromatogram, Enabled = true, Name = "PDA_Ch1", Unit = "mAU", Factor = 1 },
                new Signal { SignalID = "3D", TraceNum = 2, Type = SignalType.Spectrum, Enabled = true, Name = "PDA_3D", Unit = "mAU", Factor = 1, XUnit = "nm" },
            }
        };
        public bool IsSimulationMode { get { return true; } }
        /// <summary>
        /// Returns a fresh list on every call, but that list always holds the same Device object,
        /// so changes made through it reach this configuration.
        /// </summary>
        public List<IDeviceSettings> DeviceSettingsList { get { return new List<IDeviceSettings> { Device }; } }
        public string ToXMLString()
        {
            // Serializes the live state on each call: one Device element named after DeviceName
            // and one Signal element per entry. Values go through XAttribute's own conversion, so
            // a factor of 2.5 is written as factor="2.5".
            return new XElement("Configuration", new XElement("Device", new XAttribute("name", Device.DeviceName),
                Device.SignalSettingsList.Select(s => new XElement("Signal", new XAttribute("name", s.Name), new XAttribute("unit", s.Unit),
                    new XAttribute("factor", s.Factor), new XAttribute("enabled", s.Enabled))))).ToString();
        }
    }

    // The device name box, checked as 025's GeneralPage checks it.
    public class GeneralPage : UserControl, IConfigPage
    {
        public readonly TextBox DeviceName = new TextBox { Name = "DeviceName" };
        public string Error;
        /// <summary>
        /// The box starts from the configuration's current name, and the 300 by 200 minimum size is
        /// what Build passes on to SetPageSize.
        /// </summary>
        public GeneralPage(PdaConfig config) { DeviceName.Text = config.Device.DeviceName; Controls.Add(DeviceName); MinimumSize = new Size(300, 200); }
        public string Caption { get { return "General"; } }
        public bool Skip { get; set; }
        /// <summary>
        /// Validity depends only on the box's current text, not on the configuration, so the page
        /// can fail before its leave action has ever written anything; the message lands in Error.
        /// </summary>
        public bool ValidatePage() { return ValidationTools.ValidateDeviceName(DeviceName.Text, out Error); }
    }

    // Writes the page's device name into the configuration (025's GeneralPageLeaveAction); counts its runs.
    public class GeneralLeave : IPageTransitionAction
    {
        private readonly GeneralPage _page;
        private readonly PdaConfig _config;
        public int Runs;
        public GeneralLeave(GeneralPage page, PdaConfig config) { _page = page; _config = config; }
        /// <summary>
        /// The count records how many times the view called the leave action, which the tests use
        /// to prove when it ran and when it did not.
        /// </summary>
        public void Execute() { Runs++; _config.Device.DeviceName = _page.DeviceName.Text; }
    }

    public class Counting : IPageTransitionAction
    {
        public int Runs;
        /// <summary>
        /// Records only how often it ran, so tests can tell each page's enter and leave calls
        /// apart.
        /// </summary>
        public void Execute() { Runs++; }
    }

    public class Help : IPageHelpService
    {
        public readonly List<string> Asked = new List<string>();
        public bool Shows;
        /// <summary>
        /// Every request is logged even when Shows is false; the return value tells the view
        /// whether help was shown.
        /// </summary>
        public bool ShowHelp(Control parent, string pageID) { Asked.Add(pageID); return Shows; }
    }

    public class EchoDriver : IDriverSendReceive
    {
        /// <summary>
        /// Answers with the request prefixed by "ACK ", so a test can see the exact string that
        /// reached the driver.
        /// </summary>
        public void OnSendReceive(IDDK cmDDK, string inputString, out string outputString) { outputString = "ACK " + inputString; }
    }

    public class NoSendReceive : IConfigDriverExchange
    {
        /// <summary>
        /// Supplies only a parent window and no send-receive capability, which the last test uses
        /// to make SendReceive fail.
        /// </summary>
        public IWin32Window ParentWindow { get { return null; } }
    }

    // ---- building the view as 025's ConfigViewFactory does ----

    private sealed class Built
    {
        public PdaConfig Config = new PdaConfig();
        public GeneralPage General;
        public SignalsConfigPage Signals;
        public GeneralLeave GeneralLeave;
        public Help Help = new Help();
        public Form Form;
    }

    /// <summary>
    /// Assembles the view in this order: configuration, help service, caption, pages, start page,
    /// page size. firstTime picks the wizard, otherwise the dialog. General gets a no-op enter and
    /// GeneralLeave as its leave action; the signals page gets SignalPageEnterAction and a no-op
    /// leave, so its grid is refilled from the configuration each time it is entered.
    /// </summary>
    private static Built Build(bool firstTime)
    {
        var b = new Built();
        IConfigViewBuilding view = firstTime ? (IConfigViewBuilding)new ConfigWizardView() : new ConfigDialogView();
        b.General = new GeneralPage(b.Config);
        b.Signals = new SignalsConfigPage { DDKConfiguration = b.Config };
        b.GeneralLeave = new GeneralLeave(b.General, b.Config);
        view.SetConfiguration(b.Config);
        view.SetHelpService(b.Help);
        view.SetCaption("PDA Configuration");
        view.AddPage(b.General, "General", new NothingPageTransitionAction(), b.GeneralLeave);
        view.AddPage(b.Signals, "Signal", new SignalPageEnterAction(b.Signals), new NothingPageTransitionAction());
        view.SetStartPage("General");
        // The page size comes from General's MinimumSize, so it is 300 by 200 here.
        view.SetPageSize(b.General.MinimumSize.Width, b.General.MinimumSize.Height);
        // Both view types are Forms, so the cast holds, and tests show and close this form
        // directly.
        b.Form = (Form)view;
        return b;
    }

    private static T Find<T>(Control root, string name) where T : Control
    {
        // Searches all nested controls by Name; Single throws when the name is missing or
        // repeated, so a renamed or duplicated control fails the test at once.
        return (T)root.Controls.Find(name, true).Single();
    }

    private static void Click(Control root, string button)
    {
        // Calls the protected OnClick through reflection, which raises Click as a press would
        // without needing mouse or keyboard focus.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(Find<Control>(root, button), new object[] { EventArgs.Empty });
    }

    private static UltraTabControl Tabs(Form form)
    {
        // The views lay their pages out as tabs of this control; selecting a tab is how tests
        // switch pages, and the view may refuse the switch.
        return Find<UltraTabControl>(form, "ultraTabControl_Pages");
    }

    // Types a value into a grid cell as the user does and leaves the cell; false when the cell refused it.
    private static bool Edit(DataGridView grid, int row, int col, string text)
    {
        grid.CurrentCell = grid.Rows[row].Cells[col];
        // BeginEdit(true) selects the whole cell text, and the editing control's text is then
        // replaced wholesale.
        grid.BeginEdit(true);
        grid.EditingControl.Text = text;
        // Marking the cell dirty makes the grid treat the new text as a pending value that must
        // pass validation when the cell is left.
        grid.NotifyCurrentCellDirty(true);
        // Moving to column 0 leaves the edited cell and runs the page's cell validation. If
        // validation cancels, the current cell stays on the edited column and the grid stays in
        // edit mode.
        grid.CurrentCell = grid.Rows[row].Cells[0];
        // A refused value both keeps edit mode on and keeps the current column at col, and the two
        // checks together detect it; with col 0 only the edit-mode check would tell.
        return !grid.IsCurrentCellInEditMode && grid.CurrentCell.ColumnIndex == 0;
    }

    // Shows the form modally as the plug-in does, runs the action once it is up; a form left open is cancelled.
    private static DialogResult ShowModal(Form form, Action act)
    {
        Exception error = null;
        // A Windows Forms timer ticks on the UI thread, so the action can touch the controls while
        // ShowDialog runs its own message loop.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Ticks that arrive before the dialog is on screen are ignored, so the action never
            // runs against an unshown form.
            if (!form.Visible) return;
            // Stopping first makes the action run exactly once, even if it pumps messages while
            // further ticks would arrive.
            timer.Stop();
            // Failures, including failed assertions, are held until ShowDialog returns, so they
            // are rethrown on the test's own stack instead of escaping from the modal loop.
            try { act(); }
            catch (Exception ex) { error = ex; }
            // If the action neither accepted nor cancelled the form, it is cancelled here so
            // ShowDialog returns and the test cannot hang.
            if (form.Visible && form.DialogResult == DialogResult.None) form.DialogResult = DialogResult.Cancel;
        };
        timer.Start();
        DialogResult result = form.ShowDialog();
        timer.Dispose();
        // The wrapper keeps the original failure as its InnerException.
        if (error != null) throw new Exception("in the dialog", error);
        return result;
    }

    // ---- jobs ----

    [Fact]
    public void Dialog_OpensOnTheConfiguration_AndASignalEditReachesItOnOK()
    {
        var b = Build(false);
        string[] shown = null;
        DialogResult result = ShowModal(b.Form, () =>
        {
            // The new name reaches the configuration only through General's leave action, which
            // runs when the tab is switched.
            b.General.DeviceName.Text = "PDA_2";
            // Selecting the Signal tab validates General, runs its leave action and then
            // SignalPageEnterAction, which fills the grid.
            Tabs(b.Form).Tabs["Signal"].Selected = true;
            var grid = Find<DataGridView>(b.Form, "_grid");
            // Each row becomes its cell values joined by "|": device name, enabled flag, signal
            // name, unit and factor, with the factor shown to three decimals.
            shown = grid.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)))).ToArray();
            // Column 2 holds the signal name, so renaming row 0 changes the first signal of the
            // shared configuration.
            Assert.True(Edit(grid, 0, 2, "UV_254"));
            Click(b.Form, "ultraButton_OK");
        });

        Assert.Equal(DialogResult.OK, result);
        // The signals page is filled on entry, after General's leave action wrote the new device name.
        Assert.Equal(new[] { "PDA_2|True|PDA_Ch1|mAU|1.000", "PDA_2|True|PDA_3D|mAU|1.000" }, shown);
        // Configuration is read after the dialog has closed and parses as the XML built by
        // ToXMLString.
        var xml = XElement.Parse(((IConfigView)b.Form).Configuration);
        Assert.Equal("PDA_2", (string)xml.Element("Device").Attribute("name"));
        Assert.Equal(new[] { "UV_254", "PDA_3D" }, xml.Descendants("Signal").Select(s => (string)s.Attribute("name")));
    }

    [Fact]
    public void Wizard_WalksGeneralThenSignals_AndFinishAcceptsTheEditedFactor()
    {
        var b = Build(true);
        DialogResult result = ShowModal(b.Form, () =>
        {
            // The wizard's title shows the caption of the current page, and on every page but the
            // last the Next button reads Next.
            Assert.Equal("General", b.Form.Text);
            Assert.Equal("&Next >", Find<Control>(b.Form, "ultraButton_Next").Text);
            Assert.False(Find<Control>(b.Form, "ultraButton_Back").Enabled);
            // Next validates General, runs its leave action once and enters the signals page,
            // whose caption is Signals.
            Click(b.Form, "ultraButton_Next");
            Assert.Equal(1, b.GeneralLeave.Runs);
            Assert.Equal("Signals", b.Form.Text);
            Assert.Equal("&Finish", Find<Control>(b.Form, "ultraButton_Next").Text);
            Assert.True(Find<Control>(b.Form, "ultraButton_Back").Enabled);
            // Row 1, column 4 is the factor of the spectrum signal.
            Assert.True(Edit(Find<DataGridView>(b.Form, "_grid"), 1, 4, "2.5"));
            // On the last page Next acts as Finish and closes the wizard with OK.
            Click(b.Form, "ultraButton_Next");
        });

        Assert.Equal(DialogResult.OK, result);
        // The factor was written as a double into the shared configuration object itself.
        Assert.Equal(2.5, b.Config.Device.SignalSettingsList[1].Factor);
        Assert.Contains("factor=\"2.5\"", ((IConfigView)b.Form).Configuration);
    }

    [Fact]
    public void SendReceiveService_PassesTheGeneralPagesRequestToTheDriverThroughTheHost()
    {
        // The host builds the exchange around EchoDriver, so the reply shows the request reached
        // the driver unchanged.
        var exchange = new DDKHost("PDA").CreateConfigDriverExchange(new EchoDriver(), null);
        Assert.Equal("ACK GetSerialNo", new DDKSendReceiveService(exchange).SendReceive("GetSerialNo"));
    }

    // ---- rules ----

    [Fact]
    public void SignalsPage_RefusesBadCells_AndStoresAcceptedOnesAsTheRulesFormatThem()
    {
        var b = Build(false);
        // Shown modelessly, so the test drives the grid directly on its own thread; finally closes
        // the form even when an assertion fails.
        b.Form.Show();
        try
        {
            Tabs(b.Form).Tabs["Signal"].Selected = true;
            var grid = Find<DataGridView>(b.Form, "_grid");
            var signals = b.Config.Device.SignalSettingsList;

            // A refused cell stays in edit mode and puts an error text on its row.
            Assert.False(Edit(grid, 0, 2, "pda_3d"));          // duplicate, case-insensitive
            Assert.NotEqual(string.Empty, grid.Rows[0].ErrorText);
            // Cancelling and then ending the edit drops the refused text, so the next Edit starts
            // from a settled grid.
            grid.CancelEdit(); grid.EndEdit();
            Assert.False(Edit(grid, 1, 4, "1001"));            // above 1000
            grid.CancelEdit(); grid.EndEdit();
            // Refused values never reach the configuration.
            Assert.Equal("PDA_Ch1", signals[0].Name);
            Assert.Equal(1.0, signals[1].Factor);

            // Accepted factors are rounded on the way in: 0.12345 is stored as 0.123, and the cell
            // then shows the string "0.123".
            Assert.True(Edit(grid, 0, 4, "0.12345"));
            Assert.Equal(0.123, signals[0].Factor);
            Assert.Equal("0.123", grid.Rows[0].Cells[4].Value);
            // A blank unit is accepted and stored as an empty string rather than as the spaces
            // typed.
            Assert.True(Edit(grid, 0, 3, "   "));
            Assert.Equal(string.Empty, signals[0].Unit);
            Assert.True(b.Signals.ValidatePage());
        }
        finally { b.Form.Close(); }
    }

    [Fact]
    public void Dialog_AnInvalidPageKeepsItsTabAndOK_AndOKRunsOnlyTheShownPagesLeaveAction()
    {
        var b = Build(false);
        DialogResult result = ShowModal(b.Form, () =>
        {
            // A name that starts with a digit fails General's validation.
            b.General.DeviceName.Text = "9PDA";
            Tabs(b.Form).Tabs["Signal"].Selected = true;
            // The tab switch is refused, so General stays selected.
            Assert.Equal("General", Tabs(b.Form).SelectedTab.Key);
            Click(b.Form, "ultraButton_OK");
            // OK with an invalid shown page keeps the dialog open and runs no leave action.
            Assert.True(b.Form.Visible);
            Assert.Equal(0, b.GeneralLeave.Runs);

            b.General.DeviceName.Text = "PDA_1";
            // General now validates, so OK runs its leave action once and closes with OK.
            Click(b.Form, "ultraButton_OK");
        });
        Assert.Equal(DialogResult.OK, result);
        Assert.Equal(1, b.GeneralLeave.Runs);
        Assert.Equal("PDA_1", b.Config.Device.DeviceName);
    }

    [Fact]
    public void Dialog_CancelRunsNoLeaveAction_AndHelpAsksForTheShownPage()
    {
        var b = Build(false);
        // The event object is kept so the test can check afterwards that the dialog marked it
        // handled.
        var f1 = new HelpEventArgs(Point.Empty);
        DialogResult result = ShowModal(b.Form, () =>
        {
            // The Help button asks the service for the shown page while Shows is still false.
            Click(b.Form, "ultraButton_Help");
            b.Help.Shows = true;
            // Raising HelpRequested on the form asks for the same page; because the service now
            // reports that it showed help, the dialog marks the event handled.
            typeof(Control).GetMethod("OnHelpRequested", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(b.Form, new object[] { f1 });
            b.General.DeviceName.Text = "Changed";
            // Cancel closes without running the leave action, so the typed name never reaches the
            // configuration.
            Click(b.Form, "ultraButton_Cancel");
        });
        Assert.Equal(DialogResult.Cancel, result);
        Assert.Equal(new[] { "General", "General" }, b.Help.Asked);
        Assert.True(f1.Handled);
        Assert.Equal(0, b.GeneralLeave.Runs);
        Assert.Equal("PDA", b.Config.Device.DeviceName);
    }

    [Fact]
    public void Views_IgnoreAnUnknownStartPage_GrowOnlyAboveTheirMinimum_AndRefuseARepeatedPageID()
    {
        using (var dialog = new ConfigDialogView())
        using (var wizard = new ConfigWizardView())
        {
            var config = new PdaConfig();
            var page = new GeneralPage(config);
            dialog.AddPage(page, "General", new NothingPageTransitionAction(), new NothingPageTransitionAction());
            // An unknown start page is ignored and the first added page stays selected.
            dialog.SetStartPage("Nowhere");
            Assert.Equal("General", Tabs(dialog).SelectedTab.Key);
            // Page IDs must be unique within a view, so a second "General" throws
            // ArgumentException.
            Assert.Throws<ArgumentException>(() => dialog.AddPage(new GeneralPage(config), "General", new NothingPageTransitionAction(), new NothingPageTransitionAction()));

            // The dialog adds 44 by 114 to the page size but never drops below 385 by 335. For 100
            // by 100 that would give 144 by 214, so the floor holds; 400 by 300 gives 444 by 414.
            dialog.SetPageSize(100, 100);
            Assert.Equal(new Size(385, 335), dialog.MinimumSize);
            dialog.SetPageSize(400, 300);
            Assert.Equal(new Size(444, 414), dialog.MinimumSize);
            // The wizard adds 17 by 79 instead, so 400 by 300 gives 417 by 379.
            wizard.SetPageSize(400, 300);
            Assert.Equal(new Size(417, 379), wizard.MinimumSize);
        }
    }

    [Fact]
    public void Wizard_BackAndNextValidateTheShownPage_RunItsLeaveAndTheNewPagesEnter_AndFinishChecksSkippedPages()
    {
        var config = new PdaConfig();
        var wizard = new ConfigWizardView();
        var first = new GeneralPage(config);
        var second = new GeneralPage(config);
        // Skip hides this page's tab, yet the page is still validated on Finish.
        var hidden = new GeneralPage(config) { Skip = true };
        var enter1 = new Counting(); var leave1 = new Counting(); var enter2 = new Counting(); var leave2 = new Counting();
        wizard.SetConfiguration(config);
        wizard.AddPage(first, "A", enter1, leave1);
        wizard.AddPage(second, "B", enter2, leave2);
        wizard.AddPage(hidden, "C", new NothingPageTransitionAction(), new NothingPageTransitionAction());
        DialogResult result = ShowModal(wizard, () =>
        {
            // A leading underscore breaks the must-start-with-a-letter rule, so Next stays on A
            // and A's leave action does not run.
            first.DeviceName.Text = "_bad";
            Click(wizard, "ultraButton_Next");
            Assert.Equal("A", Tabs(wizard).SelectedTab.Key);
            Assert.Equal(0, leave1.Runs);

            first.DeviceName.Text = "Good";
            // With a valid name, Next runs A's leave action and then B's enter action, once each.
            Click(wizard, "ultraButton_Next");
            Assert.Equal("B", Tabs(wizard).SelectedTab.Key);
            Assert.Equal(new[] { 1, 1 }, new[] { leave1.Runs, enter2.Runs });

            // Back also leaves the shown page, so B's leave and A's enter run once each.
            Click(wizard, "ultraButton_Back");
            Assert.Equal("A", Tabs(wizard).SelectedTab.Key);
            Assert.Equal(new[] { 1, 1 }, new[] { leave2.Runs, enter1.Runs });

            // The skipped page still counts: an invalid one keeps the wizard open on Finish.
            Tabs(wizard).Tabs["C"].Visible = true;
            Tabs(wizard).Tabs["C"].Selected = true;
            hidden.DeviceName.Text = "";
            // C is the last page, so Next acts as Finish; the empty name fails and the wizard
            // stays open.
            Click(wizard, "ultraButton_Next");
            Assert.True(wizard.Visible);
            hidden.DeviceName.Text = "Ok";
            Click(wizard, "ultraButton_Next");
        });
        Assert.Equal(DialogResult.OK, result);
    }

    /// <summary>
    /// The 24-character name passes and the 25-character one fails. "%" and "_" are allowed but "-"
    /// is not, so "-PDA" yields two messages: one for its first character and one for the hyphen.
    /// </summary>
    [Theory]
    [InlineData("PDA_1%", true, 0)]
    [InlineData("", false, 1)]
    [InlineData("A23456789012345678901234", true, 0)]
    [InlineData("A234567890123456789012345", false, 1)]
    [InlineData("1PDA", false, 1)]
    [InlineData("PDA-1", false, 1)]
    [InlineData("-PDA", false, 2)]
    [InlineData("-A234567890123456789012345", false, 3)]
    public void DeviceName_MustStartWithALetter_UseOnlyLettersDigitsUnderscorePercent_AndFit24Chars(string name, bool valid, int messages)
    {
        string error;
        Assert.Equal(valid, ValidationTools.ValidateDeviceName(name, out error));
        // The error text holds one line per broken rule, so the count of newline-separated parts
        // is the number of messages. The 26-character "-A234567890123456789012345" breaks all
        // three rules.
        Assert.Equal(messages, error.Length == 0 ? 0 : error.Split('\n').Length);
    }

    /// <summary>
    /// Valid text is rounded and formatted by its range: 9.995 becomes "10.00", 99.95 becomes
    /// "100.0" and 100.5 becomes "101". The bounds 0.001 and 1000 pass unchanged.
    /// </summary>
    [Theory]
    [InlineData("0.001", true, "0.001")]
    [InlineData("0.0009", false, "0.0009")]
    [InlineData("1000", true, "1000")]
    [InlineData("1000.1", false, "1000.1")]
    [InlineData("9.995", true, "10.00")]
    [InlineData("99.95", true, "100.0")]
    [InlineData("100.5", true, "101")]
    [InlineData("abc", false, "abc")]
    public void SignalFactor_LiesIn0001To1000_AndIsRoundedToTheDigitsOfItsRange(string text, bool valid, string stored)
    {
        string error;
        object value;
        Assert.Equal(valid, ValidationTools.ValidateSignalsFactor(text, out error, out value));
        // On failure the out value is the original text, and the error text is empty exactly when
        // the value is valid.
        Assert.Equal(stored, value);
        Assert.Equal(valid, error.Length == 0);
    }

    [Fact]
    public void SignalNameAndUnit_NameFollowsDeviceRulesAndMustDifferIgnoringCase_UnitFits23AndBlankBecomesEmpty()
    {
        string error;
        object unit;
        // Names are compared ignoring case against the list of existing names and must also follow
        // the device-name rules, so "2D" fails.
        Assert.False(ValidationTools.ValidateSignalsName("pda_ch1", new List<string> { "PDA_Ch1" }, out error));
        Assert.True(ValidationTools.ValidateSignalsName("PDA_Ch2", new List<string> { "PDA_Ch1" }, out error));
        Assert.False(ValidationTools.ValidateSignalsName("2D", new List<string>(), out error));
        // Units may be up to 23 characters long; a whitespace-only unit passes and comes back as
        // an empty string.
        Assert.True(ValidationTools.ValidateSignalsUnit(new string('u', 23), out error, out unit));
        Assert.False(ValidationTools.ValidateSignalsUnit(new string('u', 24), out error, out unit));
        Assert.True(ValidationTools.ValidateSignalsUnit("  ", out error, out unit));
        Assert.Equal(string.Empty, unit);
    }

    [Fact]
    public void SendReceiveService_ThrowsWhenTheExchangeCannotSendReceive()
    {
        // An exchange that only supplies a parent window cannot send, so SendReceive throws
        // NullReferenceException instead of returning a reply.
        Assert.Throws<NullReferenceException>(() => new DDKSendReceiveService(new NoSendReceive()).SendReceive("GetSerialNo"));
    }
}
