/*
 * Drives the base screens the LC2030 modules derive from: the configuration, method and
 * status-tile pages, the system check dialog, the data acquisition end control and the sampling
 * rate control. Each test hosts the control in a real form and reads private designer fields by
 * reflection. It then enters text, clicks or raises events the way a user would, so bindings and
 * handlers run. Test subclasses give each page a simple binding object that records what it
 * receives, so assertions can check what the page forwarded. Modal dialogs are handled by arming
 * WhenShown before the click that opens them and calling its result after that click returns.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LC2030.IntegratedBaseData;
using Calvetix.LCDriver.LC2030.IntegratedBaseData.Resources;
using Calvetix.LCDriver.LC2030.IntegratedBaseUI;
using Calvetix.UniversalControl.DataInterfaces;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Xunit;

/// <summary>
/// 172: the base UI the LC2030 modules' configuration, method and status screens derive from,
/// and its parameter controls (system check dialog, data acquisition end, sampling rate).
/// </summary>
public class LCDriverLC2030IntegratedBaseUITests
{
    // ---- helpers: forms shown under Xvfb, designer fields read by name ----

    static T Field<T>(object owner, string name)
    {
        // Walks up the base types because a private field declared in a base class is not found
        // through the derived type.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Throws instead of returning default, so a renamed designer field fails with its name
        // rather than with a null reference later.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static Form Show(Control control)
    {
        // A form is shown as it is; any other control is placed in a 900 by 700 host form, which
        // the caller disposes.
        Form form = control as Form ?? new Form { Width = 900, Height = 700 };
        if (form != control) form.Controls.Add(control);
        form.Show();
        // Pumps pending messages so handle creation, layout and binding events finish before the
        // test asserts.
        Application.DoEvents();
        return form;
    }

    /// <summary>Types text into an editor and lets its binding write it, as leaving the field does.</summary>
    static void Enter(Control editor, string text)
    {
        // Setting Text alone does not reach the bound object here, so each binding is written
        // explicitly, as validation on leaving the field would do.
        editor.Text = text;
        foreach (Binding b in editor.DataBindings) b.WriteValue();
        Application.DoEvents();
    }

    static void Click(Control control)
    {
        // OnClick is protected, so it is invoked by reflection to raise Click as a mouse click
        // would, for controls that have no PerformClick.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    /// <summary>Acts on the modal dialog of type T once it is shown; closes it if the action fails.</summary>
    static Func<Exception> WhenShown<T>(Action<T> act) where T : Form
    {
        Exception failure = null;
        // A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal dialog's
        // message loop, so the action runs while ShowDialog blocks the test.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            // Until the dialog is visible, each tick returns and the check repeats 50 ms later.
            T dialog = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible);
            if (dialog == null) return;
            // Stopping first makes the action run exactly once, even if it pumps messages itself.
            timer.Stop();
            // If the action throws, the exception is kept and DialogResult is set to Abort, which
            // ends the modal loop so the test cannot hang.
            try { act(dialog); }
            catch (Exception ex) { failure = ex; dialog.DialogResult = DialogResult.Abort; }
        };
        timer.Start();
        // Call this only after the modal call returns. It disposes the timer and gives the
        // action's exception, or null if the action succeeded.
        return () => { timer.Dispose(); return failure; };
    }

    static List<NumericParameterUI> Rows(SystemCheckFrameUI dialog)
    {
        // Rows are the dialog's NumericParameterUI children, one per setting, in the order the
        // settings were given.
        return Field<TableLayoutPanel>(dialog, "_tableLayoutPanel").Controls.OfType<NumericParameterUI>().ToList();
    }

    static Control EditorOf(NumericParameterUI row)
    {
        return Field<Control>(row, "_numericEditor");
    }

    // ---- a module's configuration screen on its binding data ----

    class OvenConfigData : IBindingConfigUIData
    {
        /// <summary>
        /// Records what the page forwards: Xml holds the last settings, ReadOnlyLog gains "R" or
        /// "W" per call, and Connection holds the last connection.
        /// </summary>
        public string Xml = "<Config />", ReadOnlyLog = "";
        public ConnectionInfo Connection = new ConnectionInfo();
        public bool Valid = true, Dirty;
        public void Set(string settingsXml) { Xml = settingsXml; }
        public void Get(out string settingsXml) { settingsXml = Xml; }
        public bool Validate() { return Valid; }
        public bool IsDirty() { return Dirty; }
        public void SetReadonlyMode(bool isReadOnly) { ReadOnlyLog += isReadOnly ? "R" : "W"; }
        public string GetHelpID() { return "1179661"; }
        public EnumIntegratedLCModel GetModel() { return EnumIntegratedLCModel.LC2030C; }
        public void SetConnectionInfo(ConnectionInfo connectionInfo) { Connection = connectionInfo; }
        public void GetConnectionInfo(out ConnectionInfo connectionInfo) { connectionInfo = Connection; }
    }

    /// <summary>
    /// Binds its data in the constructor. It supplies CheckSettings to the system check dialog and
    /// stores whatever the dialog hands back in Updated, which stays null if no update arrives.
    /// </summary>
    class OvenConfigUI : ConfigModuleBaseUI
    {
        public List<IConfigUISystemCheckParameter> CheckSettings;
        public List<IConfigUISystemCheckParameter> Updated;
        public bool CheckReadOnly;

        public OvenConfigUI(OvenConfigData data) { BindingSource = data; }
        public void Edited() { FireDirtyEvent(); }
        /// <summary>
        /// The button opens the dialog modally, so WhenShown has to be armed before this call.
        /// </summary>
        public void PressSystemCheck() { _ultraButtonSystemCheck.PerformClick(); }

        protected override ConfigUISystemCheckData GetSystemCheckSettingsParameter()
        {
            return new ConfigUISystemCheckData
            {
                ConfigUISystemCheckParameter = CheckSettings, Title = "Oven", HelpID = "1179663",
                IsReadOnly = CheckReadOnly, Model = EnumIntegratedLCModel.LC2030C,
            };
        }

        protected override void UpdateSystemCheckSettingsParameter(List<IConfigUISystemCheckParameter> updateData)
        {
            Updated = updateData;
        }
    }

    /// <summary>
    /// An int setting of 30 within 1 to 120, init 10, no decimals; and a double setting of 0.5
    /// within 0.1 to 2.0, init 1.0, one decimal. The range, decimal and Initialize tests rely on
    /// these numbers.
    /// </summary>
    static List<IConfigUISystemCheckParameter> OvenCheckSettings()
    {
        return new List<IConfigUISystemCheckParameter>
        {
            new SystemCheckParameterInt { Name = "Stabilization time", Parameter = 30, UIKey = new UIKeyDescription<int>(1, 120, 10, 0, "min") },
            new SystemCheckParameterDouble { Name = "Temperature tolerance", Parameter = 0.5, UIKey = new UIKeyDescription<double>(0.1, 2.0, 1.0, 1, "degC") },
        };
    }

    [Fact]
    public void ConfigPage_PassesTheHostsSettingsAndConnectionToItsData_AndReportsEditsAndValidation()
    {
        var data = new OvenConfigData();
        var ui = new OvenConfigUI(data);
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        using (Show(ui))
        {
            // The settings string reaches the data's Set unchanged.
            ui.SetConfigSettings("<Config Oven=\"CTO\" />");
            Assert.Equal("<Config Oven=\"CTO\" />", data.Xml);

            // The host's connection is copied into the data's ConnectionInfo; reading it back
            // returns the same address, details, sub-address and type.
            ui.SetConnectionInfo(new UCConnectionInfo { Address = "192.0.2.5", Details = "CBM", SharedPort = true, SubAddress = "2", Type = "LAN" });
            Assert.Equal("192.0.2.5", data.Connection.Address);
            Assert.Equal("2", data.Connection.SubAddress);
            Assert.True(data.Connection.SharedPort);
            IUCConnectionInfo back;
            ui.GetConnectionInfo(out back);
            Assert.Equal(new[] { "192.0.2.5", "CBM", "2", "LAN" }, new[] { back.Address, back.Details, back.SubAddress, back.Type });

            data.Xml = "<Config Oven=\"CTO\" MaxTemp=\"85\" />";
            data.Dirty = true;
            // FireDirtyEvent raises DirtyEvent once, while IsDirty and GetConfigSettings both come
            // from the data.
            ui.Edited();
            string xml;
            ui.GetConfigSettings(out xml);
            Assert.Equal(data.Xml, xml);
            Assert.True(ui.IsDirty());
            Assert.Equal(1, dirty);

            // Read-only mode reaches the data exactly once as "R", and validation is taken from
            // the data's Validate.
            ui.SetReadOnlyMode(true);
            Assert.Equal("R", data.ReadOnlyLog);
            data.Valid = false;
            Assert.False(ui.ValidateConfigSettings());
        }
    }

    [Fact]
    public void ConfigPage_SystemCheckButton_ShowsTheModulesSettings_AndOKHandsTheEditedValuesBack()
    {
        var ui = new OvenConfigUI(new OvenConfigData()) { CheckSettings = OvenCheckSettings() };
        using (Show(ui))
        {
            string title = null;
            string[] shown = null;
            // Armed before the button press, because the press blocks until the dialog closes.
            Func<Exception> done = WhenShown<SystemCheckFrameUI>(dialog =>
            {
                title = dialog.Text;
                List<NumericParameterUI> rows = Rows(dialog);
                // Each row is read as label, editor text and unit, so the whole dialog is compared
                // in one array.
                shown = rows.Select(r => r.Label + "=" + EditorOf(r).Text + " " + r.Unit).ToArray();
                EditorOf(rows[0]).Text = "45";
                EditorOf(rows[1]).Text = "1.5";
                // OK validates the edited texts and hands the values to
                // UpdateSystemCheckSettingsParameter.
                Field<UltraButton>(dialog, "_ultraButtonOK").PerformClick();
            });
            ui.PressSystemCheck();
            // Null means the dialog action ran without throwing.
            Assert.Null(done());

            // The dialog title is the module title followed by the resource string.
            Assert.Equal("Oven " + NamedStrings.TitleSystemCheckDialog, title);
            Assert.Equal(new[] { "Stabilization time=30 min", "Temperature tolerance=0.5 degC" }, shown);
            Assert.NotNull(ui.Updated);
            Assert.Equal(45, ((SystemCheckParameterInt)ui.Updated[0]).Parameter);
            Assert.Equal(1.5, ((SystemCheckParameterDouble)ui.Updated[1]).Parameter);
        }
    }

    [Fact]
    public void ConfigPage_CancelledSystemCheck_LeavesTheModuleUnchanged()
    {
        var ui = new OvenConfigUI(new OvenConfigData()) { CheckSettings = OvenCheckSettings() };
        using (Show(ui))
        {
            Func<Exception> done = WhenShown<SystemCheckFrameUI>(dialog =>
            {
                EditorOf(Rows(dialog)[0]).Text = "45";
                // Cancel closes the dialog without handing back the edit.
                Field<UltraButton>(dialog, "_ultraButtonCancel").PerformClick();
            });
            ui.PressSystemCheck();
            Assert.Null(done());
            // Updated stays null and the setting keeps 30, so a cancelled dialog writes nothing
            // back.
            Assert.Null(ui.Updated);
            Assert.Equal(30, ((SystemCheckParameterInt)ui.CheckSettings[0]).Parameter);
        }
    }

    [Fact]
    public void ConfigPage_Unbound_GivesNothingAndBlocksNothing_AndANullConnectionKeepsTheOldOne()
    {
        // The base page without a binding source returns an empty string and a null connection,
        // and it validates and is not dirty.
        var unbound = new ConfigBaseUI();
        string xml;
        unbound.GetConfigSettings(out xml);
        Assert.Equal("", xml);
        IUCConnectionInfo connection;
        unbound.GetConnectionInfo(out connection);
        Assert.Null(connection);
        Assert.True(unbound.ValidateConfigSettings());
        Assert.False(unbound.IsDirty());

        var data = new OvenConfigData();
        data.Connection.Address = "10";
        var ui = new OvenConfigUI(data);
        // A null connection is ignored, and the data keeps its old address.
        ui.SetConnectionInfo(null);
        Assert.Equal("10", data.Connection.Address);
    }

    // ---- the system check dialog's limits ----

    static SystemCheckFrameUI CheckDialog(List<IConfigUISystemCheckParameter> settings, bool readOnly)
    {
        // Built directly so the tests can inspect it after OK without a modal loop.
        var dialog = new SystemCheckFrameUI { Title = "Oven", IsReadonly = readOnly, Model = EnumIntegratedLCModel.LC2030C };
        dialog.AddParameterInformation(settings);
        return dialog;
    }

    [Fact]
    public void SystemCheckDialog_OutOfRangeOrTooManyDecimals_KeepsTheDialogOpenAndWritesNothing()
    {
        List<IConfigUISystemCheckParameter> settings = OvenCheckSettings();
        using (SystemCheckFrameUI dialog = CheckDialog(settings, false))
        {
            Show(dialog);
            List<NumericParameterUI> rows = Rows(dialog);
            var ok = Field<UltraButton>(dialog, "_ultraButtonOK");

            // 121 is above the maximum of 120.
            EditorOf(rows[0]).Text = "121";
            ok.PerformClick();
            Assert.True(dialog.Visible);
            // DialogResult stays None, which keeps the dialog open.
            Assert.Equal(DialogResult.None, dialog.DialogResult);
            Assert.Equal(30, ((SystemCheckParameterInt)settings[0]).Parameter);

            EditorOf(rows[0]).Text = "120";
            // 0.55 has two decimals where one is allowed.
            EditorOf(rows[1]).Text = "0.55";
            ok.PerformClick();
            Assert.True(dialog.Visible);
            Assert.Equal(0.5, ((SystemCheckParameterDouble)settings[1]).Parameter);
            // The valid 120 in the first row was not written either, so OK writes all rows or
            // none.
            Assert.Equal(30, ((SystemCheckParameterInt)settings[0]).Parameter);

            EditorOf(rows[1]).Text = "2.0";
            ok.PerformClick();
            // Once every row is valid, OK closes the dialog with OK and writes both values.
            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(120, ((SystemCheckParameterInt)settings[0]).Parameter);
            Assert.Equal(2.0, ((SystemCheckParameterDouble)settings[1]).Parameter);
        }
    }

    [Fact]
    public void SystemCheckDialog_InitializeRestoresTheDefaults_AndReadOnlyDisablesInitializeAndOK()
    {
        using (SystemCheckFrameUI dialog = CheckDialog(OvenCheckSettings(), false))
        {
            Show(dialog);
            List<NumericParameterUI> rows = Rows(dialog);
            EditorOf(rows[0]).Text = "99";
            // Initialize restores each row's init value: 10, and 1.0 shown with its one decimal.
            Field<UltraButton>(dialog, "_ultraButtonInitialize").PerformClick();
            Assert.Equal("10", EditorOf(rows[0]).Text);
            Assert.Equal("1.0", EditorOf(rows[1]).Text);
        }

        using (SystemCheckFrameUI dialog = CheckDialog(OvenCheckSettings(), true))
        {
            Show(dialog);
            // Read-only mode disables OK and Initialize but leaves Cancel, so the dialog can still
            // be closed.
            Assert.False(Field<UltraButton>(dialog, "_ultraButtonOK").Enabled);
            Assert.False(Field<UltraButton>(dialog, "_ultraButtonInitialize").Enabled);
            Assert.True(Field<UltraButton>(dialog, "_ultraButtonCancel").Enabled);
            Assert.All(Rows(dialog), r => Assert.True(r.ReadOnly));
        }
    }

    // ---- a module's method screen on its binding data ----

    class OvenMethodData : IBindingMethodUIData
    {
        /// <summary>
        /// Set also builds TabLabel from the settings' length, so the header check shows that the
        /// page reads its header from the data after a load. TimeProgramDirty counts calls.
        /// </summary>
        public string Config = "", Xml = "<Method />", SectionName;
        public bool Valid = true, Dirty;
        public int TimeProgramDirty;
        public string TabLabel { get; set; }
        public string TimeProgramSectionName { set { SectionName = value; } }
        public void Set(string settingsXml) { Xml = settingsXml; TabLabel = "Oven (" + settingsXml.Length + ")"; }
        public void Get(out string settingsXml) { settingsXml = Xml; }
        public bool Validate() { return Valid; }
        public bool IsDirty() { return Dirty; }
        public void SetReadonlyMode(bool isReadOnly) { }
        public string GetHelpID() { return "1245196"; }
        public EnumIntegratedLCModel GetModel() { return EnumIntegratedLCModel.LC2030C; }
        public void SetConfiguration(string configXml) { Config = configXml; }
        public void SetTimeProgramDirty() { TimeProgramDirty++; }
        public void AddErrorInforamtion(object sender, int id, string message) { }
        /// <summary>
        /// Reports no time program resource; the test expects the time program section to stay
        /// hidden.
        /// </summary>
        public bool CreateTimeProgramResource(out MethodUIResources timeProgramResources, out string moduleName, out int moduleID, out int port)
        {
            timeProgramResources = null; moduleName = ""; moduleID = 0; port = 0;
            return false;
        }
    }

    class OvenMethodUI : MethodBaseUI
    {
        public OvenMethodUI(OvenMethodData data) { BindingSource = data; }
        /// <summary>
        /// Sets the base flag that separates loading from later edits.
        /// </summary>
        public void Loaded() { _isLoaded = true; }
        public void Edited() { FireDirtyEvent(); }
        public bool HasTraceListener() { return ExistUpdateExpectedTrace(); }
        public void Trace(int number, double[] time, double[] data) { FireUpdateExpectedTrace(number, time, data); }

        // the module's controls report the values loaded into them, as a bound screen does
        protected override void OnSetMethodSettings(string xmlMethoSettings)
        {
            base.OnSetMethodSettings(xmlMethoSettings);
            // Raises a dirty event in the middle of a load; the test expects the page not to pass
            // it on.
            FireDirtyEvent();
        }
    }

    [Fact]
    public void MethodPage_LoadsTheHostsMethodWithoutMarkingIt_AndAnEditAfterwardsIsReported()
    {
        var data = new OvenMethodData();
        var ui = new OvenMethodUI(data);
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        using (Show(ui))
        {
            // The data receives the time program expander's text as its section name.
            Assert.Equal(Field<Control>(ui, "_ultraExpandableTimeProgramUI").Text, data.SectionName);
            ui.SetConfigSettings("<Config />");
            Assert.Equal("<Config />", data.Config);
            Assert.False(ui.IsVisibleTimeProgram);

            ui.Loaded();
            ui.SetMethodSettings("<Method Temp=\"40\" />");
            Assert.Equal("<Method Temp=\"40\" />", data.Xml);
            // The settings string is 20 characters long, so the data's Set produces "Oven (20)"
            // and the page shows it.
            Assert.Equal("Oven (20)", ui.HeaderText);
            Assert.Equal(0, dirty);

            ui.Edited();
            Assert.Equal(1, dirty);
            data.Xml = "<Method Temp=\"45\" />";
            data.Dirty = true;
            string xml;
            ui.GetMethodSettings(out xml);
            Assert.Equal(data.Xml, xml);
            Assert.True(ui.IsDirty());
            data.Valid = false;
            Assert.False(ui.ValidateMethodSettings());
        }
    }

    [Fact]
    public void MethodPage_TimeProgramEdits_MarkTheDataEvenBeforeLoad_ButAreReportedOnlyAfterIt()
    {
        var data = new OvenMethodData();
        var ui = new OvenMethodUI(data);
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        TimeProgramUI program = Field<TimeProgramUI>(ui, "_timeProgramUI");
        // The time program's private DirtyEvent is read by reflection and invoked, as an edit in
        // that control would raise it.
        FieldInfo evt = typeof(TimeProgramUI).GetField("DirtyEvent", BindingFlags.Instance | BindingFlags.NonPublic);
        Action edit = () => ((Delegate)evt.GetValue(program)).DynamicInvoke();

        // Before the page is loaded, an edit marks the data but raises no page event.
        edit();
        Assert.Equal(1, data.TimeProgramDirty);
        Assert.Equal(0, dirty);
        ui.Loaded();
        // After loading, the same edit both marks the data and is reported.
        edit();
        Assert.Equal(2, data.TimeProgramDirty);
        Assert.Equal(1, dirty);
    }

    [Fact]
    public void MethodPage_ExpectedTraces_GoToListenersNumberedFromOne_AndIncompleteTracesAreDropped()
    {
        var ui = new OvenMethodUI(new OvenMethodData());
        Assert.False(ui.HasTraceListener());
        var traces = new List<string>();
        // Each trace is recorded as number, point count and data sum.
        ui.UpdateExpectedTrace += (n, t, d) => traces.Add(n + ":" + t.Length + ":" + d.Sum());
        Assert.True(ui.HasTraceListener());

        // Number 0 is passed on as 1; two points whose data sums to 5 give "1:2:5".
        ui.Trace(0, new[] { 0.0, 1.0 }, new[] { 2.0, 3.0 });
        // A trace with null times or null data is dropped.
        ui.Trace(1, null, new[] { 1.0 });
        ui.Trace(1, new[] { 1.0 }, null);
        Assert.Equal(new[] { "1:2:5" }, traces);
    }

    [Fact]
    public void MethodPage_Unbound_GivesAnEmptyMethodAndValidates()
    {
        // A null binding source gives an empty method and passes validation; the two set calls
        // must not throw.
        var ui = new OvenMethodUI(null);
        string xml;
        ui.GetMethodSettings(out xml);
        Assert.Equal("", xml);
        Assert.True(ui.ValidateMethodSettings());
        ui.SetMethodSettings("<Method />");
        ui.SetConfigSettings("<Config />");
    }

    // ---- a module's status tile ----

    class Tile : UserControl, ITileBase { }

    /// <summary>
    /// CanControl calls UpdateControlRight, which the test expects to raise the page's
    /// DriverRequest with identifiers.
    /// </summary>
    class OvenStatusData : TileDataBase, IBindingStatusUIData
    {
        public string Config = "", Status = "";
        public bool? PowerDown;
        public void SetConfiguration(string configXml) { Config = configXml; }
        public void Set(string settingsXml) { Status = settingsXml; }
        public EnumIntegratedLCModel GetModel() { return EnumIntegratedLCModel.LC2030C; }
        public string GetTabLabel() { return "Oven"; }
        public bool HasControl { get; set; }
        public bool IsPowerDown { set { PowerDown = value; } }
        public string GetHelpID() { return "1245217"; }
        public bool CanControl() { return UpdateControlRight(); }
    }

    class OvenStatusUI : StatusBaseUI
    {
        /// <summary>
        /// Five distinct tiles are handed to the base fields, and the base makes one of them the
        /// page's only child for the current state and size.
        /// </summary>
        public readonly Tile Simple = new Tile(), Normal = new Tile(), Detail = new Tile(), NormalL = new Tile(), TallNormal = new Tile();

        public OvenStatusUI(OvenStatusData data)
        {
            BindingSource = data;
            _simple = Simple; _normal = Normal; _detail = Detail; _normalL = NormalL; _tallNormal = TallNormal;
        }

        /// <summary>
        /// DoDirectControl serializes the property into a request and raises RequestResponse.
        /// </summary>
        public bool SetTemperature(double value) { return DoDirectControl("OvenTemp", value); }
        public bool SetOvenOn(bool on) { return DoDirectControl("OvenOn", on); }
    }

    [Fact]
    public void StatusTile_PassesTheDevicesStatusToItsData_ShowsTheTileForItsStateAndSize_AndSendsCommands()
    {
        var data = new OvenStatusData();
        var ui = new OvenStatusUI(data);
        var requests = new List<string>();
        ui.RequestResponse += xml => requests.Add(xml);
        using (Show(ui))
        {
            ui.SetConfigSettings("<Config />");
            ui.SetDeviceStatus("<Status Temp=\"40.1\" />");
            Assert.Equal("<Config />", data.Config);
            Assert.Equal("<Status Temp=\"40.1\" />", data.Status);
            Assert.Equal("Oven", ui.GetTabLabel(false));

            ui.TileState = EnumTileState.Simple;
            // Exactly one child: the tile for the state replaces the one shown before.
            Assert.Same(ui.Simple, ui.Controls.Cast<Control>().Single());
            ui.TileState = EnumTileState.Detail;
            Assert.Same(ui.Detail, ui.Controls.Cast<Control>().Single());

            Assert.True(ui.SetTemperature(45.5));
            // The sent XML is nested: a SetProperty control request whose data is a resource
            // request for "method" with one double property.
            ControlRequest request = ControlRequestHelper.Deserialize(requests.Single());
            Assert.Equal("SetProperty", request.Command);
            ResourceRequest resource = ResourceRequestHelper.Deserialize(request.Data);
            Assert.Equal("method", resource.ResourceID);
            var property = (PropertyDouble)resource.PropertyValue.Single();
            Assert.Equal("OvenTemp", property.ID);
            Assert.Equal(45.5, property.Value);
        }
    }

    [Fact]
    public void StatusTile_LargeSizeUsesTheLargeTiles_TallOnlyForASingleDetector_AndAMissingTileKeepsTheShownOne()
    {
        var ui = new OvenStatusUI(new OvenStatusData());
        ui.TileState = EnumTileState.Normal;
        Assert.Same(ui.Normal, ui.Controls.Cast<Control>().Single());
        // Single-detector mode takes effect when TileState is set again, and then selects the tall
        // tile.
        ui.IsSingleDetector = true;
        ui.TileState = EnumTileState.Normal;
        Assert.Same(ui.TallNormal, ui.Controls.Cast<Control>().Single());
        // Large size selects the large normal tile.
        ui.TileSize = EnumTileSize.Large;
        Assert.Same(ui.NormalL, ui.Controls.Cast<Control>().Single());

        // no large simple tile: the large normal one stays
        ui.TileState = EnumTileState.Simple;
        // No large simple tile exists, so the shown tile is kept.
        Assert.Same(ui.NormalL, ui.Controls.Cast<Control>().Single());

        // TileDisposed disposes tiles that are not shown as well.
        ui.TileDisposed();
        Assert.True(ui.Normal.IsDisposed);
        Assert.True(ui.NormalL.IsDisposed);
    }

    [Fact]
    public void StatusTile_DriverRequestsOfItsDataGoToTheHost_AndPowerDownReachesTheData()
    {
        var data = new OvenStatusData();
        var ui = new OvenStatusUI(data);
        var asked = new List<string>();
        // The handler has a ref parameter, so it is written with explicit parameter types.
        ui.DriverRequest += (string[] identifiers, ref IUCDriverRequest[] list) => asked.AddRange(identifiers);
        // Control rights are granted, and identifiers were requested from the host along the way.
        Assert.True(data.CanControl());
        Assert.NotEmpty(asked);

        // Power-down reaches the bound data's setter.
        ui.IsPowerDown = true;
        Assert.True(data.PowerDown);

        // an unbound tile has no label and drops the device's calls
        var unbound = new OvenStatusUI(null);
        Assert.Equal("", unbound.GetTabLabel(true));
        unbound.SetDeviceStatus("<Status />");
        unbound.IsPowerDown = true;
        // commands go out even with no one listening
        Assert.True(unbound.SetOvenOn(true));
    }

    // ---- data acquisition end ----

    [Fact]
    public void DataAcquisitionSetting_ShowsTheMethodsAcquisitionEnd_AndAnEditedStopTimeReachesTheData()
    {
        // Acquisition on, with a fixed stop time in mode 1. ClearDirty is called so the later
        // dirty check measures only the edit.
        var data = new BindingDataAcquisitionData { DataAcquisition = true, UseAcquisitionStopTime = 1, AcquisitionStopTime = "12.5" };
        data.ClearDirty();
        var ui = new DataAcquisitionSettingUI();
        using (Show(ui))
        {
            // Bound after the control is shown, so its bindings work on created handles.
            ui.BindingData = data;
            Application.DoEvents();
            Assert.True(ui.IsDataAcquisition);
            Assert.Equal(1, ui.DataAcquisitionMode);
            Assert.Equal("12.5", ui.StopTimeText);
            var endTime = Field<UltraTextEditor>(ui, "_ultraNumericEndTime");
            Assert.True(endTime.Enabled);
            Assert.False(endTime.ReadOnly);

            // The entered text reaches the data through the binding and marks it dirty.
            Enter(endTime, "20");
            Assert.Equal("20", data.AcquisitionStopTime);
            Assert.True(data.Dirty);

            // switching acquisition off reaches the data and locks the end settings
            Click(Field<UltraCheckEditor>(ui, "_ultraCheckDataAcquisition"));
            // Acquisition off disables both the end time and the mode options.
            Assert.False(data.DataAcquisition);
            Assert.False(endTime.Enabled);
            Assert.False(Field<UltraOptionSet>(ui, "_ultraOptionDataAcquisitionTime").Enabled);
        }
    }

    [Fact]
    public void DataAcquisitionSetting_SameAsStopTimeAndReadOnlyLockTheEndTime_AndReadOnlyRefusesClicks()
    {
        var ui = new DataAcquisitionSettingUI();
        var endTime = Field<UltraTextEditor>(ui, "_ultraNumericEndTime");
        var options = Field<UltraOptionSet>(ui, "_ultraOptionDataAcquisitionTime");
        var check = Field<UltraCheckEditor>(ui, "_ultraCheckDataAcquisition");
        using (Show(ui))
        {
            // a new control starts with acquisition off
            Assert.False(options.Enabled);
            // A new control starts with acquisition off, so the end settings are disabled.
            Assert.False(endTime.Enabled);

            // In mode 0 the end time stays enabled but read-only; in mode 1 it can be edited.
            ui.IsDataAcquisition = true;
            ui.DataAcquisitionMode = 0;
            Assert.True(endTime.Enabled);
            Assert.True(endTime.ReadOnly);
            ui.DataAcquisitionMode = 1;
            Assert.False(endTime.ReadOnly);

            // Read-only locks the end time and options, and a click on the check box leaves
            // acquisition on.
            ui.IsReadOnly = true;
            Assert.True(endTime.ReadOnly);
            Assert.False(options.Enabled);
            Click(check);
            Assert.True(ui.IsDataAcquisition);
        }
    }

    [Fact]
    public void DataAcquisitionSetting_WithoutTheCheckBox_AcquisitionStaysOn()
    {
        var ui = new DataAcquisitionSettingUI();
        using (Show(ui))
        {
            // Without the check box a label is shown instead, and acquisition is forced on.
            ui.DataAcquisitionCheckBoxEnabled = false;
            Assert.False(Field<UltraCheckEditor>(ui, "_ultraCheckDataAcquisition").Visible);
            Assert.True(Field<UltraLabel>(ui, "_ultraLabelDataAcquisition").Visible);
            Assert.True(ui.IsDataAcquisition);
            // Turning acquisition off is ignored while the check box is hidden.
            ui.IsDataAcquisition = false;
            Assert.True(ui.IsDataAcquisition);
            Assert.True(Field<UltraOptionSet>(ui, "_ultraOptionDataAcquisitionTime").Enabled);
        }
    }

    // ---- sampling rate ----

    static List<SamplingRateUI.SamplingRateItem> Rates()
    {
        // Each item pairs a DataValue with its Hz text and its period text, for example 10 with
        // "10" and "100".
        return new List<SamplingRateUI.SamplingRateItem>
        {
            new SamplingRateUI.SamplingRateItem { DataValue = 10, HzText = "10", TimeText = "100" },
            new SamplingRateUI.SamplingRateItem { DataValue = 20, HzText = "20", TimeText = "50" },
            new SamplingRateUI.SamplingRateItem { DataValue = 40, HzText = "40", TimeText = "25" },
        };
    }

    [Fact]
    public void SamplingRate_ShowsTheMethodsRateInHzAndTime_AndARateChosenByTimeReachesTheData()
    {
        // Rate 20 with select mode 1.
        var data = new BindingDataAcquisitionData { SamplingRate = 20, SamplingRateSelectMode = 1 };
        var ui = new SamplingRateUI();
        using (Show(ui))
        {
            // (the combo stand-in turns a value set before its items exist into plain text, so
            // the items come first here)
            ui.SetComboItems(Rates());
            ui.BindingData = data;
            Application.DoEvents();
            var hz = Field<UltraComboEditor>(ui, "_ultraComboHz");
            var sec = Field<UltraComboEditor>(ui, "_ultraComboSec");
            // Rate 20 shows as "20" in the Hz combo and "50" in the time combo.
            Assert.Equal("20", hz.Text);
            Assert.Equal("50", sec.Text);
            Assert.Equal(1, ui.Mode);
            // Mode 1 makes the time column editable and the Hz column read-only.
            Assert.True(hz.ReadOnly);
            Assert.False(sec.ReadOnly);

            // Choosing 40 by time moves the Hz combo, the bound data and Value to 40.
            sec.Value = 40;
            Application.DoEvents();
            Assert.Equal(40, hz.Value);
            Assert.Equal(40, data.SamplingRate);
            Assert.Equal(40, ui.Value);
        }
    }

    [Fact]
    public void SamplingRate_ModeChoosesTheEditableColumn_ReadOnlyLocksBoth_AndAnUnsetRateShowsTheFirst()
    {
        var ui = new SamplingRateUI();
        var hz = Field<UltraComboEditor>(ui, "_ultraComboHz");
        var sec = Field<UltraComboEditor>(ui, "_ultraComboSec");
        using (Show(ui))
        {
            // Bound before the items, with an unset rate, so both combos show the first item.
            ui.BindingData = new BindingDataAcquisitionData();
            ui.SetComboItems(Rates());
            Assert.Equal("10", hz.Text);
            Assert.Equal("100", sec.Text);

            // Mode 0 makes the Hz column editable and the time column read-only.
            ui.Mode = 0;
            Assert.False(hz.ReadOnly);
            Assert.True(sec.ReadOnly);
            ui.IsReadOnly = true;
            Assert.True(hz.ReadOnly);
            Assert.True(sec.ReadOnly);
            // While read-only, changing the mode leaves both columns locked.
            ui.Mode = 1;
            Assert.True(hz.ReadOnly);
        }
    }
}
