/*
 * Drives the common controls and view-model data classes of the CBM20A driver UI under xUnit,
 * reading their designer fields by reflection and clicking their buttons in code. Each UI test
 * hosts its control through Show, pokes the inner editors found by Field, then asserts on labels,
 * grid rows and what the stubs recorded. Provider, CheckPage, FlowItem with PumpProperties, Answer
 * and ClearError stand in for the services, pages, properties and actions the controls call out
 * to, and record what they receive. StatusIndicatorData and ErrorIndicatorData are shared
 * instances, so their tests call Initialize before and after use to leave no state behind for
 * other tests.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CBM20A.CommonData;
using Calvetix.LCDriver.CBM20A.CommonUI;
using Calvetix.LCDriver.CBM20A.CommonUI.UIData;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI.CommonEvent;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.Types;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

public class LCDriverCBM20ACommonUITests
{
    // ---- helpers: controls shown under Xvfb, designer fields read by name ----

    static T Field<T>(object owner, string name)
    {
        // Walks up the base types because GetField with NonPublic only finds private fields
        // declared on the type itself, and designer fields often sit on a base control.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reaching the top of the hierarchy means a field name in a test is wrong, so the test
        // fails with the type and name instead of a null cast.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static Form Show(Control control)
    {
        // A Form is shown as itself; any other control gets a 900×700 host form so it has a parent
        // and is laid out.
        Form form = control as Form ?? new Form { Width = 900, Height = 700 };
        if (form != control) form.Controls.Add(control);
        form.Show();
        // Pumps the queued messages so handles are created and data bindings and layout run before
        // the test reads any control.
        Application.DoEvents();
        return form;
    }

    // ---- system check: a provider that records what the panel asks for ----

    class Provider : ISystemCheckServiceProvider
    {
        /// <summary>
        /// IsReadyForSystemCheck returns this flag, so a test can make a start request arrive while
        /// the provider is not ready.
        /// </summary>
        public bool Ready = true;
        /// <summary>
        /// Every method-data object passed to DoSystemCheck is kept in order, so tests can check
        /// both how many runs were started and the options each one carried.
        /// </summary>
        public List<SystemCheckMethodData> Started = new List<SystemCheckMethodData>();
        public int Cancelled;
        public bool IsReadyForSystemCheck() { return Ready; }
        public void DoSystemCheck(SystemCheckMethodData data) { Started.Add(data); }
        public void CancelSystemCheck() { Cancelled++; }
        public void ShowResult() { }
        public void KeepAlive() { }
        /// <summary>
        /// Both events have empty accessors, so subscribers are silently dropped and no response is
        /// ever raised back to the panel.
        /// </summary>
        public event ReturnedRequestResponseEventHandler DoSystemCheckResponse { add { } remove { } }
        public event ReturnedRequestResponseEventHandler CancelSystemCheckResonse { add { } remove { } }
    }

    /// <summary>Three components of 60, 120 and 30 s; the given step has run the given ms.</summary>
    static SystemCheckStatusDataBase Status(EnumSystemCheckState state, int step, int elapsed, string result)
    {
        // The three estimates total 210 s (60 + 120 + 30), which is where the expected run time of
        // 00:03:30 and the other timing values in the tests come from.
        var status = new SystemCheckStatusDataBase { SystemCheckRunState = state };
        status.SystemCheckTimeTable.Components = new[]
        {
            new SystemCheckComponent { Name = "Pump A", EstimatedTime = 60000 },
            new SystemCheckComponent { Name = "Autosampler", EstimatedTime = 120000 },
            new SystemCheckComponent { Name = "Detector A", EstimatedTime = 30000 },
        };
        // CurrentStep is a zero-based index into Components, so step 1 is the Autosampler with its
        // 120 s estimate.
        status.SystemCheckProgress.CurrentStep = step;
        status.SystemCheckProgress.CurrentElapsed = elapsed;
        status.SystemCheckSummary.Result = result;
        status.SystemCheckSummary.DateChecked = "2024-03-01T10:20:00";
        return status;
    }

    /// <summary>
    /// The expected values follow from Status: 210 s gives 00:03:30, and step 1 having run 30 of
    /// its 120 s leaves 90 + 30 = 120 s, hence 00:02:00 remaining.
    /// </summary>
    [Fact]
    public void SystemCheckPanel_ShowsLastResultAndProgress_AndRunSendsTheEditedOptions()
    {
        // The panel binds when it is built, so the data is filled first (Mono's binding does
        // not follow later PropertyChanged events from a plain object).
        var data = new SystemCheckUIDataBase();
        // ReportOutAfterCheck starts false and is never touched, so the last assertion shows
        // untouched options reach the provider as they were set.
        data.SetMethodData(new SystemCheckMethodData { Performer = "Ann", WaveLengthCheck = false, OutputConsumable = true, OutputLC = true, OutputDetail = true, OutputLogs = true, ShowResultAfterCheck = true, ReportOutAfterCheck = false });
        data.SetStatusData(Status(EnumSystemCheckState.Idle, 1, 30000, SystemCheckSummary.RESULT_PASS));
        data.SetReadyState(true, false);
        data.SetSystemName("LC-1", "CBM");
        var ui = new SystemCheckUI(data);
        var provider = new Provider();
        ui.SetSystemCheckServiceProvider(provider);
        Form form = Show(ui);
        try
        {
            Assert.Equal("00:03:30", Field<UltraLabel>(ui, "_ultraLabelExpectedRunTimeValue").Text);
            Assert.Equal("00:02:00", Field<UltraLabel>(ui, "_ultraLabelRemainingTimeValue").Text);
            Assert.Equal("Pass", Field<Label>(ui, "_labelResultValue").Text);
            Assert.Equal("Ann", Field<UltraTextEditor>(ui, "_ultraTextEditorPerformer").Text);
            Assert.Equal("LC-1", Field<UltraLabel>(ui, "_ultraLabelInstrumentNameValue").Text);
            Assert.True(Field<UltraButton>(ui, "_ultraButtonRun").Enabled);
            Assert.False(Field<UltraCheckEditor>(ui, "_ultraCheckEditorWaveLengthCheck").Checked);
            UltraGrid grid = Field<UltraGrid>(ui, "_ultraGridModuleStatus");
            // The grid rows follow the order of Components and take their ItemName from each
            // component's Name.
            Assert.Equal(new[] { "Pump A", "Autosampler", "Detector A" }, grid.Rows.Cast<UltraGridRow>().Select(r => (string)r.Cells["ItemName"].Value).ToArray());

            Field<UltraCheckEditor>(ui, "_ultraCheckEditorWaveLengthCheck").Checked = true;
            var performer = Field<UltraTextEditor>(ui, "_ultraTextEditorPerformer");
            performer.Text = "Bob";
            // Setting Text in code does not validate the editor, so the bindings are written by
            // hand to push the new performer into the bound data before Run is clicked.
            foreach (Binding b in performer.DataBindings) b.WriteValue();
            Field<UltraButton>(ui, "_ultraButtonRun").PerformClick();

            // Assert.Single both checks that exactly one run was started and returns its method
            // data for the checks below.
            SystemCheckMethodData sent = Assert.Single(provider.Started);
            Assert.True(sent.WaveLengthCheck);
            Assert.Equal("Bob", sent.Performer);
            Assert.False(sent.ReportOutAfterCheck);
        }
        finally { form.Close(); }
    }

    // ---- system check settings: the frame hosts one settings page ----

    class CheckPage : SystemCheckBaseUI
    {
        /// <summary>
        /// ValidateData returns this flag, so the test can make the frame's OK fail first and pass
        /// later.
        /// </summary>
        public bool Valid = true;
        /// <summary>
        /// Counts UpdateValue calls, which is how the test sees whether OK stored the page.
        /// </summary>
        public int Updated;
        /// <summary>
        /// Stays null until the frame forwards a read-only mode, so a true value proves the frame
        /// passed it down.
        /// </summary>
        public bool? ReadOnly;
        public override bool ValidateData() { return Valid; }
        public override void UpdateValue() { Updated++; }
        public override void SetReadOnlyMode(bool isReadOnly) { ReadOnly = isReadOnly; }
    }

    /// <summary>
    /// Read-only mode is set before the frame is shown, and the test expects it to reach the page
    /// and disable Initialize.
    /// </summary>
    [Fact]
    public void SystemCheckSettingsFrame_OkStoresThePageOnlyWhenValid_AndReadOnlyLocksInitialize()
    {
        var page = new CheckPage { Valid = false };
        var frame = new SystemCheckFrameUI();
        frame.SystemCheckUI = page;
        frame.SetReadOnlyMode(true);
        frame.ModuleName = "Pump A";
        Show(frame);
        try
        {
            Assert.Equal("System check settings - Pump A", frame.Text);
            Assert.Same(page, Field<UltraPanel>(frame, "_ultraPanelUI").ClientArea.Controls.Cast<Control>().Single());
            Assert.False(Field<UltraButton>(frame, "_ultraButtonInitialize").Enabled);
            Assert.True(page.ReadOnly);

            // With the page invalid, OK neither stores the page nor closes the frame.
            Field<UltraButton>(frame, "_ultraButtonOK").PerformClick();
            Assert.Equal(0, page.Updated);
            Assert.True(frame.Visible);

            page.Valid = true;
            Field<UltraButton>(frame, "_ultraButtonOK").PerformClick();
            Assert.Equal(1, page.Updated);
            // Once valid, a single OK stores the page exactly once and sets DialogResult to OK.
            Assert.Equal(DialogResult.OK, frame.DialogResult);
        }
        finally { frame.Dispose(); }
    }

    // ---- set-property action: a flow rate item sent to the pump ----

    /// <summary>The host ships the style library the action panel takes its font from.</summary>
    static void LoadStyleLibrary()
    {
        // Each call overwrites the same temp file, so later tests reload an identical library.
        string path = Path.Combine(Path.GetTempPath(), "LCDriverCBM20ACommonUITests.isl");
        File.WriteAllText(path, "<styleLibrary><styleSets><styleSet name=\"Default\"><componentStyles><componentStyle name=\"Inbox Control\"><properties><property name=\"Font\">Arial, 9pt</property></properties></componentStyle></componentStyles></styleSet></styleSets></styleLibrary>");
        // The library is loaded under the style name from OptionalSettings, which the action
        // panel's font lookup uses.
        Infragistics.Win.AppStyling.StyleManager.Load(path, false, OptionalSettings.Settings.StyleName);
    }

    /// <summary>
    /// Clone returns a new empty method because the tests never read method contents.
    /// </summary>
    class PumpMethod : ICloneable { public object Clone() { return new PumpMethod(); } }

    /// <summary>
    /// MemberwiseClone gives a shallow copy with the same connection, error and key-lock values.
    /// </summary>
    class PumpStatus : UCStatusDataBase, ICloneable { public object Clone() { return MemberwiseClone(); } }

    class PumpProperties : UCPropertiyManager<PumpMethod>
    {
        /// <summary>
        /// Only the ids "Flow" and "Pressure" have a description; any other id gets null, which
        /// leads CreateControl to return null in the range test.
        /// </summary>
        public override IUCKeyIdentification GetDescription(string id)
        {
            // The tests expect this description to put 1.000 in the editor (three decimals) and to
            // refuse 12, which lies above the 10.0 value here.
            if (id == "Flow") return new KeyValueDouble_Identification_Default_Limit("Flow", 1.0, "Flow rate", 1.0, 0.0, 10.0, 3, 0.001);
            // The integer description makes the editor show 20 and the request carry a PropertyInt
            // rather than a double.
            if (id == "Pressure") return new KeyValueInt_Identification_Default_Limit("Pressure", 20, "Pressure limit", 20, 0, 44);
            return null;
        }
    }

    /// <summary>Status XML: &lt;Pump Connected="true" Error="false" KeyLock="false" Flow="2.5"/&gt;.</summary>
    class FlowItem : SetPropertyActionUIItemBase<PumpMethod, PumpStatus>
    {
        /// <summary>
        /// The "SetProperty" argument is the command the tests later find in the sent request and
        /// match against in responses.
        /// </summary>
        public FlowItem(string propertyID)
            : base("SetFlow", "Flow rate", "Flow rate", "Sets the flow rate", "SetProperty", propertyID, new PumpProperties()) { }

        protected override void OnSetDeviceStatus(string xmlStatus)
        {
            // Reads the attributes PumpXml writes; each cast of an attribute parses the lowercase
            // "true"/"false" text XAttribute produced from a bool.
            XElement pump = XElement.Parse(xmlStatus);
            // Connection, error and key-lock states decide whether the send button is enabled in
            // the availability test.
            _status = new PumpStatus
            {
                ConnectionState = (bool)pump.Attribute("Connected") ? EDeviceConnectionStates.eOnline : EDeviceConnectionStates.eOffline,
                ErrorState = (bool)pump.Attribute("Error") ? EDeviceErrorStates.eError : EDeviceErrorStates.eNoError,
                KeyLock = (bool)pump.Attribute("KeyLock"),
            };
            // The device's current value shows in the current-value label, formatted as 2.500 for
            // 2.5.
            SetValue((double)pump.Attribute("Flow"));
        }
    }

    class Answer : IUCDriverRequestBoolean
    {
        public string Identifier { get; set; }
        public EDriverRequestReturnValue ReturnValue { get; set; }
        public bool RequestValue { get; set; }
    }

    /// <summary>Answers the driver queries: 1 online, 2 running, 3/5/6 method and manual control rights.</summary>
    static void AnswerDriver(IUCGenericIFCommonEvents item, bool online = true, bool running = false, bool idleOnly = false)
    {
        // Replaces the request array by reference with one successful answer per id asked for, in
        // the same order.
        item.DriverRequest += (string[] ids, ref IUCDriverRequest[] list) =>
            list = ids.Select(id => (IUCDriverRequest)new Answer
            {
                Identifier = id,
                ReturnValue = EDriverRequestReturnValue.eSuccess,
                RequestValue = id == "1" ? online : id == "2" ? running : id == "6" ? !idleOnly : true,
            }).ToArray();
    }

    static string PumpXml(bool connected = true, bool error = false, bool keyLock = false, double flow = 2.5)
    {
        // Booleans are written as "true"/"false" and the double in its invariant form, so the
        // casts in OnSetDeviceStatus read them back unchanged.
        return new XElement("Pump", new XAttribute("Connected", connected), new XAttribute("Error", error), new XAttribute("KeyLock", keyLock), new XAttribute("Flow", flow)).ToString();
    }

    /// <summary>
    /// The handlers are attached before CreateControl so the control sees a listener and driver
    /// answers when it decides whether sending is allowed.
    /// </summary>
    [Fact]
    public void SetPropertyAction_ShowsTheDescriptionAndDeviceValue_AndSendsTheTypedValue()
    {
        LoadStyleLibrary();
        var item = new FlowItem("Flow");
        var sent = new List<string>();
        item.RequestResponse += xml => sent.Add(xml);
        AnswerDriver(item);

        // The cast picks the interface member that builds the panel; the panel type is fixed by
        // the item.
        var ui = (SetPropertyActionUI)((IUCGenericItemUI)item).CreateControl();
        Form form = Show(ui);
        try
        {
            // DoEvents after the status update lets the panel refresh its labels and button before
            // they are read.
            item.SetDeviceStatus(PumpXml(flow: 2.5));
            Application.DoEvents();

            Assert.Equal("Flow rate", Field<UltraLabel>(ui, "_ultraLabelName").Text);
            // The editor starts at the description's default (1.000), not the device's 2.5, which
            // appears only in the current-value label.
            Assert.Equal("1.000", Field<CalvetixNumericEditor>(ui, "_ultraEditor").Text);
            Assert.Equal("2.500", Field<UltraLabel>(ui, "_ultraLabelCurrent").Text);
            UltraButton send = Field<UltraButton>(ui, "_buttonDownload");
            Assert.True(send.Enabled);

            Field<CalvetixNumericEditor>(ui, "_ultraEditor").Text = "4.25";
            send.PerformClick();

            string request = Assert.Single(sent);
            // The request is a ControlRequest whose Command names the action and whose Data
            // carries a serialized ResourceRequest addressed to "method".
            var control = (ControlRequest)ControlRequest.Serializer.Deserialize(new StringReader(request));
            Assert.Equal("SetProperty", control.Command);
            ResourceRequest resource = ResourceRequestHelper.Deserialize(control.Data);
            Assert.Equal("method", resource.ResourceID);
            var flow = Assert.IsType<PropertyDouble>(Assert.Single(resource.PropertyValue));
            Assert.Equal("Flow", flow.ID);
            // The typed "4.25" arrives as a PropertyDouble whose value is exactly 4.25.
            Assert.Equal(4.25, flow.Value);
        }
        finally { form.Close(); }
    }

    // ---- needle stroke: rack and stack strokes in one grid ----

    static NeedleStrokeRackData Racks(params int[] codeAndStroke)
    {
        var data = new NeedleStrokeRackData();
        // Arguments come in pairs of rack code then stroke, so Racks(49, 30, 65, 40) adds two
        // racks with strokes 30 and 40.
        for (int i = 0; i < codeAndStroke.Length; i += 2)
            data.NeedleStrokeData.Add(new NeedleStrokeRackData.RackNeedleStroke { RackCode = codeAndStroke[i], NeedleStroke = codeAndStroke[i + 1] });
        return data;
    }

    static NeedleStrokeStackData Stack(params int[] codeAndStroke)
    {
        var data = new NeedleStrokeStackData();
        for (int i = 0; i < codeAndStroke.Length; i += 2)
            data.NeedleStrokeData.Add(new NeedleStrokeStackData.StackNeedleStroke { RackCode = codeAndStroke[i], NeedleStroke = codeAndStroke[i + 1] });
        return data;
    }

    static string[] GridTexts(UltraGrid grid)
    {
        // A null cell value concatenates as an empty string, so a heading row reads "Rack|".
        return grid.Rows.Cast<UltraGridRow>().Select(r => r.Cells[0].Value + "|" + r.Cells[1].Value).ToArray();
    }

    /// <summary>
    /// The grid interleaves heading rows with the racks, so row 2 is the second rack (code 65).
    /// </summary>
    [Fact]
    public void NeedleStroke_ListsRacksAndStacksWithTheirStrokes_AndAnEditReachesTheData()
    {
        NeedleStrokeRackData racks = Racks(49, 30, 65, 40);
        NeedleStrokeStackData stackA = Stack(1, 20);
        var ui = new NeedleStrokeCommonUI { RackData = racks, StackA = stackA, HasRackChanger = true };
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        Form form = Show(ui);
        try
        {
            ui.UpdateUI();
            UltraGrid grid = Field<UltraGrid>(ui, "_ultraGridNeedleStroke");
            Assert.Equal(new[]
            {
                "Rack|", "1.5 mL vial rack, 105 vials|30", "1.5 mL vial rack, 70 vials|40",
                "Stack A|", "96-well microtiter plate|20",
            }, GridTexts(grid));
            Assert.False(ui.IsDirty());

            // Setting a cell value raises the dirty event once and marks the control dirty, before
            // anything is written to the data.
            grid.Rows[2].Cells[1].Value = 45;
            Assert.Equal(1, dirty);
            Assert.True(ui.IsDirty());
            Assert.True(ui.ValidateData());
            // GetNeedleStrokeData copies the grid into the rack data, changing only the edited
            // rack and clearing the dirty state.
            ui.GetNeedleStrokeData();

            Assert.Equal(45, racks.NeedleStrokeData[1].NeedleStroke);
            Assert.Equal(30, racks.NeedleStrokeData[0].NeedleStroke);
            Assert.False(ui.IsDirty());
        }
        finally { form.Close(); }
    }

    // ---- configuration and method base pages ----

    class DetectorConfig : DetectorConfigBaseUI
    {
        /// <summary>
        /// Fills the protected designer text boxes so the test can check they survive the
        /// unconfigured round trip.
        /// </summary>
        public void Fill(string model, string serial) { _ultraTextModel.Text = model; _ultraTextSerialNumber.Text = serial; }
        /// <summary>
        /// Exposes the protected UpdateUI so the test can switch between configured and
        /// unconfigured.
        /// </summary>
        public void Configured(bool isConfigured) { UpdateUI(isConfigured); }
        /// <summary>
        /// Exposes the protected AdjustSize; its result is the size the control must return to
        /// after being configured again.
        /// </summary>
        public void Fit() { AdjustSize(); }
    }

    [Fact]
    public void DetectorConfig_ShowsTheModuleUntilItIsUnconfigured_AndComesBackWithItsSize()
    {
        var ui = new DetectorConfig();
        ui.Fill("SPD-20A", "L201234");
        Form form = Show(ui);
        try
        {
            ui.Fit();
            Size configuredSize = ui.Size;
            Assert.Equal("SPD-20A", Field<UltraTextEditor>(ui, "_ultraTextModel").Text);
            Assert.True(Field<UltraPanel>(ui, "_ultraPanelGeneral").Visible);

            // When unconfigured, one notice panel is added and the general and common panels are
            // hidden.
            ui.Configured(false);
            Control notice = ui.Controls.OfType<UnconfiguredPanel>().Single();
            Assert.True(notice.Visible);
            Assert.False(Field<UltraPanel>(ui, "_ultraPanelGeneral").Visible);
            Assert.False(Field<UltraPanel>(ui, "_ultraPanelCommon").Visible);

            // A second unconfigured call must not add another notice panel.
            ui.Configured(false);
            Assert.Single(ui.Controls.OfType<UnconfiguredPanel>());

            // Configuring again removes the notice, shows the panels and restores both the size
            // and the entered text.
            ui.Configured(true);
            Assert.Empty(ui.Controls.OfType<UnconfiguredPanel>());
            Assert.True(Field<UltraPanel>(ui, "_ultraPanelGeneral").Visible);
            Assert.Equal(configuredSize, ui.Size);
            Assert.Equal("L201234", Field<UltraTextEditor>(ui, "_ultraTextSerialNumber").Text);
        }
        finally { form.Close(); }
    }

    class PumpMethodPage : MethodBaseUI
    {
        public void Report(int sender, string message)
        {
            // Raises the error through the base page's handler with this page as source, just as a
            // child control would report it.
            AddErrorMessage(this, new AddErrorInformationEventArgs(this) { SenderID = sender, Message = message });
        }
    }

    /// <summary>
    /// The error bar shows the message of the lowest SenderID still holding one: 3 beats 7 and 9,
    /// and when 3 is cleared the next lowest, 7, takes over.
    /// </summary>
    [Fact]
    public void MethodPage_ShowsItsHeader_AndTheErrorBarKeepsTheLowestSendersMessage()
    {
        var ui = new PumpMethodPage { HeaderText = "Pump", HeaderSubText = "LC-20AD" };
        Form form = Show(ui);
        try
        {
            Assert.Equal("Pump", Field<UltraLabel>(ui, "_ultraLabelHeader").Text);
            Assert.Equal("LC-20AD", Field<UltraLabel>(ui, "_ultraLabelSubHeader").Text);
            Assert.True(ui.VisibleErrorBar);

            ui.Report(7, "Flow out of range");
            ui.Report(3, "Time program line 2 is invalid");
            ui.Report(9, "Pressure out of range");
            Assert.Equal("Time program line 2 is invalid", ui.ErrorMessage);

            // An empty message withdraws that sender's error; null does the same for sender 7.
            ui.Report(3, "");
            Assert.Equal("Flow out of range", ui.ErrorMessage);
            ui.Report(7, null);
            ui.Report(9, string.Empty);
            Assert.Equal(string.Empty, ui.ErrorMessage);
        }
        finally { form.Close(); }
    }

    // ==== rules the jobs rest on ====

    [Fact]
    public void SystemCheckData_ProgressCountsEarlierStepsInFull_AndARunningCheckLocksTheOptions()
    {
        // Status strings, progress, times and enabled flags are all read straight from the data
        // object, without building any control.
        var data = new SystemCheckUIDataBase();
        data.SetReadyState(true, true);

        // Step 1 ran 60 s past its 120 s estimate: it shows done, and the progress passes 100 %.
        data.SetStatusData(Status(EnumSystemCheckState.Running, 1, 180000, SystemCheckSummary.RESULT_FAIL));
        // With elapsed counted into step 1, steps 0 and 1 show Done; progress is (60 + 180) / 210
        // = 114 %, and the remaining time is 210 − 240 = −30 s.
        Assert.Equal(new[] { "Done", "Done", "" }, data.ModuleStatusDataList.Select(m => m.Status).ToArray());
        Assert.Equal(114, data.ProgressValue);
        Assert.Equal("-00:00:30", data.RemainingTime);
        Assert.Equal("Fail", data.Result);
        Assert.Equal(Color.FromArgb(255, 0, 0), data.RusultColor);
        Assert.False(data.RunButtonEnabled);
        Assert.False(data.OutputGroupBoxEnabled);
        Assert.False(data.OutoutDetailEnabled);
        // StopButtonEnabled is read after calling SetReadyState again under the running status.
        data.SetReadyState(true, true);
        Assert.True(data.StopButtonEnabled);

        // Idle again with an unknown result: no text, and the colour falls back to the fail colour.
        data.SetStatusData(Status(EnumSystemCheckState.Idle, 0, 0, "?"));
        // At step 0 while idle the first module still shows "Checking"; with nothing elapsed the
        // progress is 0.
        Assert.Equal(new[] { "Checking", "", "" }, data.ModuleStatusDataList.Select(m => m.Status).ToArray());
        Assert.Equal(0, data.ProgressValue);
        // A result that is neither pass nor fail gives no text.
        Assert.Equal("", data.Result);
        Assert.Equal(Color.FromArgb(255, 0, 0), data.RusultColor);
        Assert.True(data.RunButtonEnabled);
        Assert.True(data.OutoutDetailEnabled);

        // Turning LC output off clears and locks the detail; hiding the result clears the report.
        data.OutputLC = false;
        Assert.False(data.OutoutDetail);
        Assert.False(data.OutoutDetailEnabled);
        data.ShowResultAfterCheck = false;
        Assert.False(data.ReportOutAfterCheck);
        Assert.False(data.ReportOutAfterCheckEnabled);
        // GetMethodData reflects the options the cascading setters turned off.
        SystemCheckMethodData method = data.GetMethodData();
        Assert.False(method.OutputLC);
        Assert.False(method.OutputDetail);

        // SetFinishedState(false) marks every module done, with full progress and no time left.
        data.SetFinishedState(false);
        Assert.All(data.ModuleStatusDataList, m => Assert.Equal("Done", m.Status));
        Assert.Equal(100, data.ProgressValue);
        Assert.Equal("00:00:00", data.RemainingTime);
        // SetFinishedState(true) empties the module list and the expected run time instead.
        data.SetFinishedState(true);
        Assert.Empty(data.ModuleStatusDataList);
        Assert.Equal("", data.ExpectedRunTime);
    }

    class TileData : SystemCheckTileUIDataBase
    {
        /// <summary>
        /// Plain auto-properties are enough because the test only uses the base class's option,
        /// status and command logic.
        /// </summary>
        public override bool IsShowingInformationUI { get; protected set; }
        public override System.Windows.Input.ICommand SystemCheckSettingUIOKCommand { get; protected set; }
        public override System.Windows.Input.ICommand SystemCheckSettingUICancelCommand { get; protected set; }
        /// <summary>
        /// Configuration XML is ignored here, since no test sends any.
        /// </summary>
        protected override void OnSetConfigData(string configXml) { }
    }

    /// <summary>
    /// Options with wavelength check on give Complete; all outputs on without the wavelength check
    /// is the Default set, and any other mix is Custom.
    /// </summary>
    [Fact]
    public void SystemCheckTile_NamesTheOptionSet_PadsTheStepList_AndStartsOnlyWhenReady()
    {
        var tile = new TileData();
        var provider = new Provider { Ready = false };
        tile.SetSystemCheckServiceProvider(provider);

        Assert.Equal(EnumCurrentOptionStatus.Default, tile.CurrentOptionStatus);
        tile.SetMethodData(new SystemCheckMethodData { Performer = "Ann", WaveLengthCheck = true, OutputConsumable = true, OutputLC = true, OutputDetail = true, OutputLogs = true });
        Assert.Equal(EnumCurrentOptionStatus.Complete, tile.CurrentOptionStatus);
        tile.SetMethodData(new SystemCheckMethodData { Performer = "Ann", OutputConsumable = true, OutputLC = true, OutputDetail = true, OutputLogs = false });
        Assert.Equal(EnumCurrentOptionStatus.Custom, tile.CurrentOptionStatus);

        // The setting screen: LC output off also clears the detail; the reset restores the default set.
        tile.OutputLCInSettingUI = true;
        tile.OutputDetailInSettingUI = true;
        tile.OutputLCInSettingUI = false;
        Assert.False(tile.OutputDetailInSettingUI);
        Assert.Equal(EnumCurrentOptionStatus.Custom, tile.CurrentOptionStatusInSettingUI);
        tile.ResetToDefaultCheckOptionCommand.Execute(null);
        Assert.Equal(EnumCurrentOptionStatus.Default, tile.CurrentOptionStatusInSettingUI);
        Assert.True(tile.OutputDetailInSettingUI && tile.OutputLCInSettingUI && tile.OutputLogsInSettingUI && tile.OutputConsumableInSettingUI);
        Assert.False(tile.WaveLengthCheckInSettingUI);

        tile.SetStatusData(Status(EnumSystemCheckState.Running, 1, 30000, SystemCheckSummary.RESULT_PASS));
        // Two null padding rows sit before and after the three components, so step 1 is at index
        // 3.
        Assert.Equal(new[] { null, null, "Pump A", "Autosampler", "Detector A", null, null }, tile.ModuleStatusDataList.Select(m => m.ItemName).ToArray());
        Assert.Equal(3, tile.SelectedItemIndex);
        // The current module's bar shows 30 of 120 s = 25; the whole bar shows (60 + 30) / 210 =
        // 42.86, reported as 42.
        Assert.Equal(25, tile.ModuleStatusDataList[3].ProgressBarValue);
        Assert.Equal(42, tile.ProgressBarValue);
        Assert.Equal("00:02:00", tile.RemainingTime);
        Assert.Equal(EnumSystemCheckResult.Pass, tile.SystemCheckResult);
        Assert.True(tile.IsSystemCheckRunning);

        tile.SetReadyState(true, true);
        Assert.False(tile.IsRunButtonEnabled);
        Assert.True(tile.IsStopButtonEnabled);
        // While the provider is not ready, start sends nothing.
        tile.StartSystemCheckCommand.Execute(null);
        Assert.Empty(provider.Started);
        provider.Ready = true;
        // Once ready, start sends the method data last given with SetMethodData, keeping the
        // performer set at the top.
        tile.StartSystemCheckCommand.Execute(null);
        Assert.Equal("Ann", Assert.Single(provider.Started).Performer);
        tile.StopSystemCheckCommand.Execute(null);
        Assert.Equal(1, provider.Cancelled);

        // After Dispose, stop no longer reaches the provider, so the cancel count stays at 1.
        tile.Dispose();
        tile.StopSystemCheckCommand.Execute(null);
        Assert.Equal(1, provider.Cancelled);
    }

    [Fact]
    public void StatusIndicator_ShowsTheSystemStateWithItsColour_AndAStandAlonePdaIgnoresSystemStates()
    {
        var ui = new StatusIndicatorUI();
        Form form = Show(ui);
        try
        {
            UltraLabel status = Field<UltraLabel>(ui, "_ultraLabelSystemStatus");
            UltraPanel indicator = Field<UltraPanel>(ui, "_ultraPanelIndicator");
            UltraLabel time = Field<UltraLabel>(ui, "_ultraLabelAnalysisTime");

            // Times are shown with two decimals as "retention / stop min", and only in states that
            // show the time.
            ui.RetentionTime = 1.5;
            ui.StopTime = 20;
            ui.SystemStatus = EnumSystemStatus.Running;
            Assert.Equal("Running", status.Text);
            Assert.Equal(Color.FromArgb(135, 197, 207), indicator.Appearance.BackColor);
            Assert.True(time.Visible);
            Assert.Equal("1.50 / 20.00 min", time.Text);

            // A waiting state hides the analysis time, and NotInitialized shows no text and its
            // own grey colour.
            ui.SystemStatus = EnumSystemStatus.WaitOvenB;
            Assert.Equal("Waiting for oven B", status.Text);
            Assert.False(time.Visible);
            ui.SystemStatus = EnumSystemStatus.NotInitialized;
            Assert.Equal("", status.Text);
            Assert.Equal(Color.FromArgb(166, 169, 173), indicator.Appearance.BackColor);
            ui.SystemStatus = EnumSystemStatus.Error;
            Assert.Equal(Color.FromArgb(227, 136, 136), indicator.Appearance.BackColor);

            // A PDA status counts only on a stand-alone PDA tile.
            ui.PdaStatus = EnumPdaStatus.Measuring;
            Assert.Equal("Error", status.Text);
            // With the PDA flag set, the PDA status drives the text and the time is shown again.
            ui.IsCalvetixPDA = true;
            ui.PdaStatus = EnumPdaStatus.Measuring;
            Assert.Equal("Measuring", status.Text);
            Assert.True(time.Visible);
        }
        finally { form.Close(); }

        // The shared status data feeds the tile view models the same way.
        StatusIndicatorData shared = StatusIndicatorData.GetInstance();
        // The shared status is reset first because a value left by another test would change what
        // the new model reads.
        shared.Initialize();
        // The model is created after the reset and reflects later changes to the shared data.
        var model = new StatusIndicatorUIData();
        shared.SystemStatus = EnumSystemStatus.Ready;
        Assert.Equal("Ready", model.StatusText);
        Assert.Equal(EnumStatusIndicatorStatus.Ready, model.StatusIndicatorColor);
        shared.SetAnalysisTime(2, 10);
        Assert.Equal("2.00 / 10.00 min", model.FormattedAnalysisTime);
        // In stand-alone mode system status changes are ignored, so Error leaves "Ready", while a
        // PDA fatal error shows and colours the indicator as an error.
        shared.SetStandAloneMode();
        shared.SystemStatus = EnumSystemStatus.Error;
        Assert.Equal("Ready", model.StatusText);
        shared.PdaStatus = EnumPdaStatus.FatalError;
        Assert.Equal("Fatal error", model.StatusText);
        Assert.Equal(EnumStatusIndicatorStatus.Error, model.StatusIndicatorColor);
        // Reset again so later tests find the shared status in its initial state.
        shared.Initialize();
    }

    class ClearError : IUCGenericItemAction
    {
        /// <summary>
        /// Enabled returns this flag, which decides whether the clear button is enabled.
        /// </summary>
        public bool On;
        public string ID { get { return "ClearError"; } }
        public string Name { get { return "Clear error"; } }
        public string Description { get { return ""; } }
        public bool IsCheckStyleItem { get { return false; } }
        public bool Enabled { get { return On; } }
        public EItemCheckState CheckState { get { return default(EItemCheckState); } }
        public void Execute() { }
        /// <summary>
        /// Changed drops its handlers, so nothing is raised when On changes.
        /// </summary>
        public event ObjectChangedEventHandler Changed { add { } remove { } }
    }

    /// <summary>
    /// The code shows as 0x plus four uppercase hex digits, so 42 becomes 0x002A and 0x1234 stays
    /// 0x1234.
    /// </summary>
    [Fact]
    public void ErrorIndicator_ShowsTheSharedErrorInHex_KeepsItForCodeZero_AndEnablesClearOnlyWithAnEnabledAction()
    {
        ErrorIndicatorData shared = ErrorIndicatorData.GetInstance();
        // Reset first, because the error data is one shared instance across tests.
        shared.Initialize();
        var model = new ErrorIndicatorUIData();
        var clear = new ClearError { On = true };
        shared.ClearErrorAction = clear;

        shared.ErrorList = new ErrorDetailData { ErrorCode = 42, ModuleType = ErrorDetailData.ErrorModuleType.PumpA };
        Assert.True(shared.HasError);
        Assert.Equal("0x002A", model.ErrorCode);
        Assert.True(model.IsEnabledClearButton);
        Assert.False(string.IsNullOrEmpty(model.ErrorDetail));

        // Code 0 clears HasError but leaves the last code shown.
        shared.ErrorList = new ErrorDetailData { ErrorCode = 0 };
        Assert.False(shared.HasError);
        Assert.Equal("0x002A", model.ErrorCode);

        // After On turns false, a new error list is assigned, and the clear button then reads as
        // disabled.
        clear.On = false;
        shared.ErrorList = new ErrorDetailData { ErrorCode = 0x1234 };
        Assert.Equal("0x1234", model.ErrorCode);
        Assert.False(model.IsEnabledClearButton);
        // Leaves the shared error data in its initial state for later tests.
        shared.Initialize();
    }

    [Fact]
    public void SetPropertyAction_SendsOnlyToAConnectedIdleUnlockedDevice_AndLogsFailedResults()
    {
        LoadStyleLibrary();
        // Builds a new panel, applies the given status, and reports whether the send button is
        // enabled.
        Func<FlowItem, string, bool> canSend = (item, xml) =>
        {
            var ui = (SetPropertyActionUI)item.CreateControl();
            item.SetDeviceStatus(xml);
            return Field<UltraButton>(ui, "_buttonDownload").Enabled;
        };
        var ok = new FlowItem("Flow");
        ok.RequestResponse += xml => { };
        AnswerDriver(ok);
        // A connected, error-free, unlocked device allows sending; losing any one of the three
        // disables it.
        Assert.True(canSend(ok, PumpXml()));
        Assert.False(canSend(ok, PumpXml(connected: false)));
        Assert.False(canSend(ok, PumpXml(error: true)));
        Assert.False(canSend(ok, PumpXml(keyLock: true)));

        // An item with no RequestResponse handler never enables sending, even with a good status.
        var unheard = new FlowItem("Flow");
        AnswerDriver(unheard);
        Assert.False(canSend(unheard, PumpXml()));
        var offline = new FlowItem("Flow");
        offline.RequestResponse += xml => { };
        AnswerDriver(offline, online: false);
        Assert.False(canSend(offline, PumpXml()));
        var runningIdleOnly = new FlowItem("Flow");
        runningIdleOnly.RequestResponse += xml => { };
        // Running while id "6" answers false, the device is refused.
        AnswerDriver(runningIdleOnly, running: true, idleOnly: true);
        Assert.False(canSend(runningIdleOnly, PumpXml()));

        // A typed value out of range keeps the send button off.
        var ui2 = (SetPropertyActionUI)ok.CreateControl();
        ok.SetDeviceStatus(PumpXml());
        // 12 is above the 10.0 value in the flow description, so the button stays off.
        Field<CalvetixNumericEditor>(ui2, "_ultraEditor").Text = "12";
        Assert.False(Field<UltraButton>(ui2, "_buttonDownload").Enabled);
        // An id without a description yields no control at all.
        Assert.Null(new FlowItem("Unknown").CreateControl());

        // An integer property is sent as an integer.
        var sent = new List<string>();
        var pressure = new FlowItem("Pressure");
        pressure.RequestResponse += sent.Add;
        AnswerDriver(pressure);
        var ui3 = (SetPropertyActionUI)pressure.CreateControl();
        pressure.SetDeviceStatus(PumpXml());
        // Unedited, the editor holds the default 20, and that is the integer sent.
        Assert.Equal("20", Field<CalvetixNumericEditor>(ui3, "_ultraEditor").Text);
        Field<UltraButton>(ui3, "_buttonDownload").PerformClick();
        var control = (ControlRequest)ControlRequest.Serializer.Deserialize(new StringReader(Assert.Single(sent)));
        Assert.Equal(20, Assert.IsType<PropertyInt>(Assert.Single(ResourceRequestHelper.Deserialize(control.Data).PropertyValue)).Value);

        // Each failed result of the item's own command is logged; other commands are left alone.
        var log = new List<string>();
        ok.LogEntry += (message, english) => log.Add(english);
        // The response carries one OK result and one failed result, which is what produces a
        // single log entry below.
        var response = new ResourceResponse { ResourceID = "method", Result = new[] { new ResultData { ResourceResult = "OK" }, new ResultData { ResourceResult = "UnknownID" } } };
        var writer = new StringWriter();
        ResourceResponse.Serializer.Serialize(writer, response);
        // The ResourceResponse is serialized and placed as the text of Data beside the Command,
        // the shape a control response takes.
        string data = new XElement("ControlResponse", new XElement("Command", "SetProperty"), new XElement("Data", writer.ToString())).ToString();
        ok.ReturnedRequestResponse(data);
        Assert.Equal("The command Flow rate could not be executed.", Assert.Single(log));
        // The replace changes only the Command text, so a response for another command leaves the
        // log untouched; an empty response is ignored too.
        ok.ReturnedRequestResponse(data.Replace(">SetProperty<", ">ClearError<"));
        ok.ReturnedRequestResponse("");
        Assert.Single(log);
        // An "Unavailable" result logs the not-connected message instead of the generic one.
        ok.ReturnedRequestResponse(data.Replace("UnknownID", "Unavailable"));
        Assert.Equal("The command Flow rate could not be executed because the instrument is not connected.", log.Last());
    }

    /// <summary>
    /// Without the rack changer there are three rows: the Rack heading and two racks, with no stack
    /// section.
    /// </summary>
    [Fact]
    public void NeedleStroke_RejectsAStrokeOutsideTheRackRange_ReportsTheEditedRow_AndHonoursReadOnlyAndDisabled()
    {
        NeedleStrokeRackData racks = Racks(49, 30, 66, 40);
        var ui = new NeedleStrokeCommonUI { RackData = racks, StackA = Stack(1, 20), HasRackChanger = false };
        var errors = new List<Tuple<int, string>>();
        ui.AddErrorEvent += (sender, e) => errors.Add(Tuple.Create(e.SenderID, e.Message));
        Form form = Show(ui);
        try
        {
            ui.UpdateUI();
            UltraGrid grid = Field<UltraGrid>(ui, "_ultraGridNeedleStroke");
            Assert.Equal(3, grid.Rows.Count);
            // Heading rows cannot be edited, while rack stroke cells can.
            Assert.Equal(Activation.NoEdit, grid.Rows[0].Cells[1].Activation);
            Assert.Equal(Activation.AllowEdit, grid.Rows[2].Cells[1].Activation);

            // The 1 mL cooled rack takes 17..54 mm: 60 is refused for that row.
            grid.ActiveCell = grid.Rows[2].Cells[1];
            // Going through edit mode runs the grid's cell validation, which a direct value
            // assignment skips.
            grid.PerformAction(UltraGridAction.EnterEditMode);
            grid.EditingControl.Text = "60";
            grid.PerformAction(UltraGridAction.ExitEditMode);
            Assert.NotEmpty(errors);
            // Every error carries the edited row index, 2, as SenderID, and the last message names
            // the lower limit 17.
            Assert.All(errors, e => Assert.Equal(2, e.Item1));
            Assert.Contains("17", errors.Last().Item2);
            Assert.False(ui.ValidateData());
            // The refused value never reaches the rack data, which keeps 40.
            Assert.Equal(40, racks.NeedleStrokeData[1].NeedleStroke);

            // A disabled control passes validation while holding the refused value.
            ui.Enabled = false;
            Assert.True(ui.ValidateData());
            ui.Enabled = true;

            ui.SetReadOnlyMode(true);
            Assert.Equal(Activation.NoEdit, grid.Rows[2].Cells[1].Activation);
            // Read-only mode still applies after the grid is rebuilt by UpdateUI.
            ui.UpdateUI();
            Assert.Equal(Activation.NoEdit, grid.Rows[1].Cells[1].Activation);
        }
        finally { form.Close(); }
    }

    [Fact]
    public void ValvePopups_ReadBackTheModeTheyWereGiven_AndRefuseAModelTheyDoNotDrive()
    {
        // A three-position model reads its text back as given; null falls back to all positions at
        // A.
        var three = new FCV11_ValveSettingPopUpUI { ValveType = EnumSolenoidValveModel.FCV11AL };
        three.UpdateUI("A-B-A");
        Assert.Equal("A-B-A", three.GetData());
        three.UpdateUI(null);
        Assert.Equal("A-A-A", three.GetData());

        var single = new FCV11_ValveSettingPopUpUI { ValveType = EnumSolenoidValveModel.FCV11ALS };
        single.UpdateUI("B");
        Assert.Equal("B", single.GetData());
        // A model the popup does not handle throws ArgumentException when the UI is updated.
        Assert.Throws<ArgumentException>(() => new FCV11_ValveSettingPopUpUI { ValveType = EnumSolenoidValveModel.FCV15AL }.UpdateUI("A"));

        var four = new FCV10_ValveSettingPopUpUI { ValveType = EnumSolenoidValveModel.FCV10ALvp };
        four.UpdateUI("C");
        Assert.Equal("C", four.GetData());
        // A position that does not exist falls back to A.
        four.UpdateUI("X");
        Assert.Equal("A", four.GetData());
        // With no model set, GetData throws ArgumentException.
        Assert.Throws<ArgumentException>(() => new FCV10_ValveSettingPopUpUI { ValveType = EnumSolenoidValveModel.None }.GetData());

        // The rinsing pump state travels as "(On)" in the method XML.
        string form = FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText("B(On)");
        Assert.Equal("B,Rinsing pump on", form);
        Assert.Equal("B(On)", FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(form));
        Assert.Equal("A", FCV15_ValveSettingPopUpUI.ConvertFormTextToXmlText(FCV15_ValveSettingPopUpUI.ConvertXmlTextToFormText("A")));
        var rinse = new FCV15_ValveSettingPopUpUI { ValveType = EnumSolenoidValveModel.FCV15AL };
        rinse.UpdateUI(form);
        Assert.Equal(form, rinse.GetData());
    }

    [Fact]
    public void NumericEditor_ChecksTheRangeAndTheDecimalsOfItsType()
    {
        // The mask "n.nn" gives two decimals, so 1.5 shows as 1.50 and 1.234 fails the 0.01 step.
        var editor = new CalvetixNumericEditor { NumericType = NumericType.Double, MaskInput = "n.nn" };
        editor.Value = 1.5;
        Assert.Equal("1.50", editor.Text);
        Assert.True(editor.ValidateValue(0.0, 2.0));
        editor.Text = "1.234";
        Assert.False(editor.ValidateValue(0.0, 2.0));
        Assert.Equal("Enter a value from 0.00 to 2.00 in steps of 0.01.", editor.ErrorText);
        // With rounding on, extra decimals are accepted in place of being an error.
        editor.IsRoundDigit = true;
        Assert.True(editor.ValidateValue(0.0, 2.0));
        editor.Text = "abc";
        // Text that is not a number leaves Value null and fails validation.
        Assert.Null(editor.Value);
        Assert.False(editor.ValidateValue(0.0, 2.0));
        // Integer bounds on a Double editor throw, so the bounds must match NumericType.
        Assert.Throws<ArgumentException>(() => editor.ValidateValue(0, 2));

        var count = new CalvetixNumericEditor { NumericType = NumericType.Integer };
        count.Text = "7";
        Assert.Equal(7, count.Value);
        // The integer check includes the upper bound: 7 fails 0..5 but passes 0..7.
        Assert.False(count.ValidateValue(0, 5));
        Assert.True(count.ValidateValue(0, 7));
    }

    [Fact]
    public void ModuleIcons_GiveEveryPumpKindThePumpPicture_AndNoneToAModuleWithoutOne()
    {
        // Each listed component id must get both a module icon and a configuration icon.
        foreach (EnumComponentID pump in new[] { EnumComponentID.PUMP, EnumComponentID.ISO, EnumComponentID.BGE, EnumComponentID.TGE, EnumComponentID.LPGE, EnumComponentID.BINPUMP, EnumComponentID.SYSCON, EnumComponentID.PDA })
        {
            Assert.NotNull(ModuleIcon.GetModuleIcon(pump));
            Assert.NotNull(ModuleIcon.GetModuleConfigIcon(pump));
        }
        // FRC has neither icon, so both lookups return null.
        Assert.Null(ModuleIcon.GetModuleIcon(EnumComponentID.FRC));
        Assert.Null(ModuleIcon.GetModuleConfigIcon(EnumComponentID.FRC));
    }
}
