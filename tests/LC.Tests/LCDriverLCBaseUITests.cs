using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.LCBaseUI;
using Calvetix.LCDriver.LCBaseUI.PretreatUI;
using Calvetix.LCDriver.LCBaseUI.UIData;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using Xunit;
using TP = Calvetix.LCDriver.CommonData.TimeProgramConstant;

public class LCDriverLCBaseUITests
{
    // ---- helpers: forms shown under Xvfb, designer fields read by name ----

    static T Field<T>(object owner, string name)
    {
        // Type.GetField with NonPublic finds private fields declared on that exact type only, so
        // the loop climbs the base chain to reach designer fields declared on a base screen; the
        // cast throws if the field holds another type.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reached only when no type in the chain declares the name, so a renamed designer field
        // fails the test here rather than as a null reference later.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static Form Show(Control control)
    {
        // A Form passed in is shown as itself; any other control is added to a new 900 by 700 host
        // form, which the caller's using block disposes together with its child controls.
        Form form = control as Form ?? new Form { Width = 900, Height = 700 };
        if (form != control) form.Controls.Add(control);
        form.Show();
        // Pumping the message queue once after Show lets handle creation and layout finish before
        // the test reads grid rows or editor text.
        Application.DoEvents();
        return form;
    }

    /// <summary>Types text into an editor and lets its binding write it, as leaving the field does.</summary>
    static void Enter(Control editor, string text)
    {
        editor.Text = text;
        // Setting Text alone leaves a bound source unchanged until the editor validates;
        // WriteValue pushes the text through each binding at once, and DoEvents then lets change
        // notifications run.
        foreach (Binding b in editor.DataBindings) b.WriteValue();
        Application.DoEvents();
    }

    // ---- a module's time program: oven A temperature 0..100 and oven off ----

    class OvenCommands : TimeProgramCommandInformationBase
    {
        public OvenCommands() : base(TP.EnumModule.OvenA, "Oven", null) { }

        protected override Calvetix.UniversalControl.KeyValueInterfaces.IUCKeyValue GetCommandKeyValue(object command)
        {
            // Temperature gets a limited double key value, which the range tests expect to reject
            // entries above 100; OvenOff gets a string key with no limits, and any other command
            // gets null.
            if (Equals(command, TP.EnumOvenCommand.OvenTemp))
                return new KeyValueDouble_Identification_Default_Limit("OvenTemp", 40, "Temperature", 40, 0, 100, 0, 1);
            if (Equals(command, TP.EnumOvenCommand.OvenOff))
                return new KeyValueString { ID = "OvenOff" };
            return null;
        }

        public override object CreateCommandValueListItem()
        {
            // The module item carries its commands in Tag, so a grid can offer the module and then
            // the command list belonging to that module.
            var commands = new ValueList();
            commands.ValueListItems.Add(TP.EnumOvenCommand.OvenTemp, "Temperature");
            commands.ValueListItems.Add(TP.EnumOvenCommand.OvenOff, "Oven off");
            return new ValueListItem(TP.EnumModule.OvenA, "Oven") { Tag = commands };
        }
    }

    class OvenProcedure : TimeProgramUIProcedureBase
    {
        public OvenProcedure() : base(TP.EnumModule.OvenA) { }

        protected override TimeProgramCommandInformationBase CreateCommnadInfoarmation(TP.EnumModule moduleType, string moduleText, object resourceObject)
        {
            return new OvenCommands();
        }

        protected override void GetModuleType(int moduleID, int port, string moduleName, out TP.EnumModule moduleType, out string moduleText)
        {
            // Every module ID, port and name maps to OvenA, so whatever collection is added is
            // treated as the oven.
            moduleType = TP.EnumModule.OvenA;
            moduleText = moduleName;
        }

        public override object GetInitialValue(TP.EnumModule type, object command)
        {
            // A new temperature line starts at 40.0; the off command has no initial value.
            return Equals(command, TP.EnumOvenCommand.OvenTemp) ? (object)40.0 : null;
        }

        protected override TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            if (Equals(command, TP.EnumOvenCommand.OvenOff)) return new TimeProgramData.OvenA_Command_Off();
            // Commands other than the two known ones yield no command object.
            if (!Equals(command, TP.EnumOvenCommand.OvenTemp)) return null;
            return new TimeProgramData.OvenA_Command_Temperature { Temperature = Convert.ToDouble(value) };
        }
    }

    static TimeProgramUI OvenProgramUI()
    {
        // CommandModule is OvenA, the same module OvenProcedure reports for every collection.
        var ui = new TimeProgramUI { Procedure = new OvenProcedure(), CommandModule = TP.EnumModule.OvenA };
        // OvenProcedure's overrides ignore the module ID, port and resource object, so these
        // values only need the right types.
        ui.AddTimeProgramCommandCollection(ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER, 0, "Oven", new object());
        return ui;
    }

    static TimeProgramUI.TimeProramUIData Program(params TimeProgramData[] lines)
    {
        // Lines enter the UI in the order given; the first test relies on that to see GetData sort
        // them by time.
        return new TimeProgramUI.TimeProramUIData { TimeProgram = lines.ToList() };
    }

    static TimeProgramData OvenTemp(double time, double temp)
    {
        return new TimeProgramData { Time = time, Comment = "", Command = new TimeProgramData.OvenA_Command_Temperature { Temperature = temp } };
    }

    [Fact]
    public void TimeProgram_ShowsTheProgram_AndAnEditedValueReachesTheData()
    {
        TimeProgramUI ui = OvenProgramUI();
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        using (Form form = Show(ui))
        {
            // The lines go in as 5.0 then 1.5, out of time order, so the sort done when reading
            // back is visible later.
            ui.UpdateUI(Program(OvenTemp(5.0, 60), OvenTemp(1.5, 45)));
            UltraGrid grid = Field<UltraGrid>(ui, "_ultraGridTimeProgram");

            // the lines as given, then blank lines to add to
            Assert.Equal(5.0, grid.Rows[0].Cells["Time"].Value);
            Assert.Equal(TP.EnumOvenCommand.OvenTemp, grid.Rows[0].Cells["Command"].Value);
            // The check goes through ToString, so it holds whether the cell stores the number or
            // its text.
            Assert.Equal("60", grid.Rows[0].Cells["Value"].Value.ToString());
            // Loading with UpdateUI does not count as an edit.
            Assert.False(ui.IsDirty);

            // Writing the cell as a user would marks the screen dirty and raises DirtyEvent at
            // least once.
            grid.Rows[0].Cells["Value"].Value = "70";
            Assert.True(ui.IsDirty);
            Assert.True(dirty > 0);

            TimeProgramUI.TimeProramUIData data;
            // GetData reads the grid back and, as the later assert shows, clears the dirty flag.
            ui.GetData(out data);
            // sorted by time; the edited line is now the second (blank lines carry no command)
            var lines = data.TimeProgram.Where(l => l.Command != null).ToList();
            // Trace: rows 5.0 (edited to 70) and 1.5 sort to 1.5 then 5.0, so the edited line is
            // index 1.
            Assert.Equal(new[] { 1.5, 5.0 }, lines.Select(l => l.Time));
            Assert.Equal(70, lines[1].Command.GetValue());
            Assert.False(ui.IsDirty);
        }
    }

    [Fact]
    public void TimeProgram_RejectsTimesOutsideTheRange_ValuesOutsideTheCommandLimits_AndTooManyLines()
    {
        TimeProgramUI ui = OvenProgramUI();
        var errors = new Dictionary<int, string>();
        // Errors are keyed by sender ID, so a later empty message from the same sender overwrites
        // an earlier error; the Assert.All below relies on that.
        ui.AddErrorEvent += (s, e) => errors[e.SenderID] = e.Message;
        using (Form form = Show(ui))
        {
            ui.UpdateUI(Program(OvenTemp(1.0, 50)));
            // One line at time 1.0 with temperature 50 is within every limit.
            Assert.True(ui.ValidateData());

            UltraGrid grid = Field<UltraGrid>(ui, "_ultraGridTimeProgram");
            // 150 exceeds the temperature limit of 100; the message is expected to start with the
            // 1-based row tag and name the limit.
            grid.Rows[0].Cells["Value"].Value = "150";
            Assert.False(ui.ValidateData());
            Assert.Contains(errors.Values, m => m.StartsWith("Time program[1]:") && m.Contains("100"));

            grid.Rows[0].Cells["Value"].Value = "100";
            // 10000.0 is rejected while 9999.9 is accepted, so the upper time bound lies between
            // them.
            grid.Rows[0].Cells["Time"].Value = 10000.0;
            Assert.False(ui.ValidateData());
            grid.Rows[0].Cells["Time"].Value = 9999.9;
            Assert.True(ui.ValidateData());
            // With both cells back in range every sender's message is empty.
            Assert.All(errors.Values, m => Assert.Equal("", m));

            // 51 complete lines pass (the whole-table limit is one above the 50 line limit), 52 do not;
            // loaded read-only, as a method viewer shows them
            ui.SetReadOnlyMode(true);
            ui.UpdateUI(Program(Enumerable.Range(1, 51).Select(i => OvenTemp(i, 40)).ToArray()));
            Assert.True(ui.ValidateData(false));
            ui.UpdateUI(Program(Enumerable.Range(1, 52).Select(i => OvenTemp(i, 40)).ToArray()));
            Assert.False(ui.ValidateData(false));
            // The expected message names 51, the whole-table limit, not the 50 line limit.
            Assert.Contains(errors.Values, m => m == string.Format("The time program can hold at most {0} lines.", 51));
        }
    }

    // ---- system check settings dialog ----

    static List<SystemCheckSettingsUI.SystemCheckParameter> CheckParameters()
    {
        // A new list on each call, so one test's edits to the parameter objects never reach
        // another test.
        return new List<SystemCheckSettingsUI.SystemCheckParameter>
        {
            new SystemCheckSettingsUI.SystemCheckParameterInt
            {
                Name = "Repeat", Value = 3,
                Desc = (IUCKeyIdentificationInt)UCPropertyDescription.CreateIntMinmax("Repeat", "Repeat", "times", 1, 1, 10, 5, eKeyIdentificationAccessModeTypes.ReadWrite)
            },
            new SystemCheckSettingsUI.SystemCheckParameterDouble
            {
                Name = "Tolerance", Value = 0.5,
                Desc = (IUCKeyIdentificationDouble)UCPropertyDescription.CreateDoubleMinmax("Tolerance", "Tolerance", "%", 2, 0.01, 0.0, 2.0, 1.25, eKeyIdentificationAccessModeTypes.ReadWrite)
            },
        };
    }

    class Help : IHelpProcedure
    {
        /// <summary>
        /// Records each requested help ID in order and reports success.
        /// </summary>
        public readonly List<string> Shown = new List<string>();
        public bool ShowHelp(Control parent, string helpID) { Shown.Add(helpID); return true; }
    }

    [Fact]
    public void SystemCheckSettings_ShowsTheParameters_AndOKWritesTheEditedValuesBack()
    {
        var parameters = CheckParameters();
        var help = new Help();
        // Title is put in front of the caption: "UV" gives "UV System check settings".
        var dialog = new SystemCheckSettingsUI(help) { Title = "UV", HelpID = "42" };
        dialog.SetSystemCheckParameters(parameters);
        using (Show(dialog))
        {
            Assert.Equal("UV System check settings", dialog.Text);
            // Rows are read in the order the dialog added them to the layout panel, which the test
            // expects to follow the parameter list.
            var rows = Field<TableLayoutPanel>(dialog, "_tableLayoutPanel").Controls.OfType<NumericParameterUI>().ToList();
            Assert.Equal(new[] { "Repeat", "Tolerance" }, rows.Select(r => r.Label));
            Assert.Equal(3, rows[0].Value);
            Assert.Equal(0.5, rows[1].Value);
            Assert.Equal("%", rows[1].Unit);

            // Editor text is set directly; pressing OK is what reads it back into the parameters.
            Field<Control>(rows[0], "_numericEditor").Text = "7";
            Field<Control>(rows[1], "_numericEditor").Text = "1.75";
            Field<Button>(dialog, "_ultraButtonHelp").PerformClick();
            // OK writes the edited 7 and 1.75 into the parameter objects of the same list that
            // GetUpdateData returns.
            Field<Button>(dialog, "_ultraButtonOK").PerformClick();

            Assert.Equal(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(new[] { "42" }, help.Shown);
            Assert.Same(parameters, dialog.GetUpdateData());
            Assert.Equal(7, ((SystemCheckSettingsUI.SystemCheckParameterInt)parameters[0]).Value);
            Assert.Equal(1.75, ((SystemCheckSettingsUI.SystemCheckParameterDouble)parameters[1]).Value);
        }
    }

    [Fact]
    public void SystemCheckSettings_OutOfRangeOrTooManyDecimals_KeepsTheDialogOpen_AndInitializeRestoresTheDefaults()
    {
        var parameters = CheckParameters();
        var dialog = new SystemCheckSettingsUI(new Help());
        dialog.SetSystemCheckParameters(parameters);
        using (Show(dialog))
        {
            var rows = Field<TableLayoutPanel>(dialog, "_tableLayoutPanel").Controls.OfType<NumericParameterUI>().ToList();
            // 11 is one above the Repeat maximum of 10, so OK leaves DialogResult unset and the
            // parameter keeps 3.
            Field<Control>(rows[0], "_numericEditor").Text = "11";
            Field<Button>(dialog, "_ultraButtonOK").PerformClick();
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);
            Assert.Equal(3, ((SystemCheckSettingsUI.SystemCheckParameterInt)parameters[0]).Value);

            Field<Control>(rows[0], "_numericEditor").Text = "10";
            // 1.255 is inside the Tolerance range but carries more decimals than it accepts, so
            // the row reports an error before OK is pressed.
            Field<Control>(rows[1], "_numericEditor").Text = "1.255";
            Assert.True(rows[1].HasError());
            Field<Button>(dialog, "_ultraButtonOK").PerformClick();
            Assert.NotEqual(DialogResult.OK, dialog.DialogResult);

            // Initialize restores the 5 and 1.25 given in CheckParameters and clears the decimal
            // error.
            Field<Button>(dialog, "_ultraButtonInitialize").PerformClick();
            Assert.Equal(5, rows[0].Value);
            Assert.Equal(1.25, rows[1].Value);
            Assert.False(rows[1].HasError());
        }
    }

    [Fact]
    public void SystemCheckSettings_ReadOnly_DisablesInitializeAndOK()
    {
        var dialog = new SystemCheckSettingsUI(new Help()) { ReadOnly = true };
        dialog.SetSystemCheckParameters(CheckParameters());
        using (Show(dialog))
        {
            // Read-only turns off both buttons that could change values and makes every row
            // read-only.
            Assert.False(Field<Button>(dialog, "_ultraButtonOK").Enabled);
            Assert.False(Field<Button>(dialog, "_ultraButtonInitialize").Enabled);
            Assert.True(Field<TableLayoutPanel>(dialog, "_tableLayoutPanel").Controls.OfType<NumericParameterUI>().All(r => r.ReadOnly));
        }
    }

    // ---- the base UIs a module derives its configuration, method and status screens from ----

    class ConfigData : IConfigUIData
    {
        /// <summary>
        /// Default XML and an empty log; each SetReadonlyMode call appends R or W so the order of
        /// calls can be checked.
        /// </summary>
        public string Xml = "<Config />", ReadOnlyLog = "";
        public IUCConnectionInfo Connection;
        /// <summary>
        /// Valid and Dirty are the answers Validate and IsDirty return, set by the test.
        /// </summary>
        public bool Valid = true, Dirty;
        public string GetHelpID() { return "11"; }
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo) { Connection = connectionInfo; }
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo) { connectionInfo = Connection; }
        public void Set(string xmlConfigSettings) { Xml = xmlConfigSettings; }
        public void Get(out string xmlConfigSettings) { xmlConfigSettings = Xml; }
        public bool Validate() { return Valid; }
        public bool IsDirty() { return Dirty; }
        public void SetReadonlyMode(bool readOnly) { ReadOnlyLog += readOnly ? "R" : "W"; }
    }

    class OvenConfigUI : ConfigUIBase
    {
        public readonly Help Help = new Help();
        public OvenConfigUI(ConfigData data) { _bindingData = data; }
        /// <summary>
        /// Overriding the help hook makes ShowHelp log into this Help instance.
        /// </summary>
        protected override void CreateHelpProcedure() { _helpProcedure = Help; }
        /// <summary>
        /// Exposes the protected FireDirtyEvent so the test can play an edit.
        /// </summary>
        public void Edited() { FireDirtyEvent(); }
    }

    [Fact]
    public void ConfigBase_PassesTheHostsSettingsToItsData_AndReportsEditsValidationAndHelp()
    {
        var data = new ConfigData();
        var ui = new OvenConfigUI(data);
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        using (Show(ui))
        {
            // The host's XML is stored in the data object unchanged.
            ui.SetConfigSettings("<Config Oven=\"CTO\" />");
            Assert.Equal("<Config Oven=\"CTO\" />", data.Xml);
            ui.SetReadOnlyMode(true);
            ui.SetReadOnlyMode(false);
            // True then false log as "RW": the base forwards each call, in order.
            Assert.Equal("RW", data.ReadOnlyLog);

            data.Xml = "<Config Oven=\"CTO\" MaxTemp=\"85\" />";
            data.Dirty = true;
            ui.Edited();
            string xml;
            ui.GetConfigSettings(out xml);
            // GetConfigSettings returns whatever the data holds now, not the XML first set.
            Assert.Equal(data.Xml, xml);
            Assert.True(ui.IsDirty());
            // One Edited call raises DirtyEvent exactly once; IsDirty comes from the data's Dirty
            // flag.
            Assert.Equal(1, dirty);

            data.Valid = false;
            Assert.False(ui.ValidateConfigSettings());
            ui.ShowHelp();
            // The logged help ID "11" is the one ConfigData.GetHelpID returns.
            Assert.Equal(new[] { "11" }, ui.Help.Shown);
        }

        // a panel that was never bound has nothing to give and blocks nothing
        var unbound = new ConfigUIBase();
        string none;
        unbound.GetConfigSettings(out none);
        // With no data the settings come back as an empty string, not null.
        Assert.Equal("", none);
        Assert.True(unbound.ValidateConfigSettings());
        Assert.False(unbound.IsDirty());
    }

    class OvenMethodData : IMethodUIData, ITimeProgramResourceCreator
    {
        public string Config, Xml = "<Method />";
        public bool Valid = true, Dirty;
        public string GetHelpID() { return "21"; }
        public void SetConfigSettings(string xmlConfigSettings) { Config = xmlConfigSettings; }
        public void Set(string xmlMethodSettings) { Xml = xmlMethodSettings; }
        public void Get(out string xmlMethodSettings) { xmlMethodSettings = Xml; }
        public bool Validate() { return Valid; }
        public bool IsDirty() { return Dirty; }
        public void SetReadonlyMode(bool readOnly) { }
        /// <summary>
        /// Reports the oven time program on the system controller's port A, and succeeds only after
        /// SetConfigSettings has stored a configuration; the test expects the time program panel to
        /// show once it has.
        /// </summary>
        public bool CreateResource(out MethodUIResources uiResources, out string timeProgramName, out int moduleType, out int modulePort)
        {
            uiResources = new MethodUIResources();
            timeProgramName = "Oven";
            moduleType = ResourcePropertyConst.MODULE_TYPE_SYSTEM_CONTROLLER;
            modulePort = ResourcePropertyConst.MODULE_PORT_A;
            return Config != null;
        }
    }

    class OvenMethodUI : MethodUIBase
    {
        public readonly Help Help = new Help();
        public OvenMethodUI(OvenMethodData data)
        {
            _bindingData = data;
            _timeProgramUI.Procedure = new OvenProcedure();
            _timeProgramUI.CommandModule = TP.EnumModule.OvenA;
        }
        protected override void CreateHelpProcedure() { _helpProcedure = Help; }
        /// <summary>
        /// These two properties expose protected members so tests can drive the time program grid
        /// and see whether its expandable panel is visible.
        /// </summary>
        public TimeProgramUI TimeProgram { get { return _timeProgramUI; } }
        public bool TimeProgramShown { get { return _ultraExpandableTimeProgramUI.Visible; } }
    }

    /// <summary>The host's style library: the method screen finishes loading only with it.</summary>
    static void LoadStyleLibrary()
    {
        // The same temp path is overwritten on each call, so repeated tests load identical
        // content.
        string path = Path.Combine(Path.GetTempPath(), "lcbaseui-style.isl");
        // A single Default style set with one button style is enough content for the load.
        File.WriteAllText(path, "<styleLibrary><styleSets><styleSet name=\"Default\"><componentStyles>" +
            "<componentStyle name=\"Inbox Button\"><properties><property name=\"BackColor\">DimGray</property></properties></componentStyle>" +
            "</componentStyles></styleSet></styleSets></styleLibrary>");
        Infragistics.Win.AppStyling.StyleManager.Load(path, false, OptionalSettings.Settings.StyleName);
    }

    [Fact]
    public void MethodBase_ShowsTheTimeProgramForTheConfiguration_AndReportsEditsAfterLoading()
    {
        LoadStyleLibrary();
        var data = new OvenMethodData();
        var ui = new OvenMethodUI(data);
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        using (Show(ui))
        {
            // Setting the configuration stores it in the data and shows the time program panel, as
            // the next assert checks.
            ui.SetConfigSettings("<Config />");
            Assert.Equal("<Config />", data.Config);
            Assert.True(ui.TimeProgramShown);

            // settings loaded by the host are not edits
            ui.SetMethodSettings("<Method Temp=\"40\" />");
            // Loading lines through UpdateUI is not an edit either, so dirty stays at zero.
            ui.TimeProgram.UpdateUI(Program(OvenTemp(1.0, 40)));
            Assert.Equal("<Method Temp=\"40\" />", data.Xml);
            Assert.Equal(0, dirty);
            Assert.False(ui.IsDirty());

            UltraGrid grid = Field<UltraGrid>(ui.TimeProgram, "_ultraGridTimeProgram");
            // The data's own Dirty flag is still false, so the DirtyEvent and IsDirty true that
            // follow come from this grid edit.
            grid.Rows[0].Cells["Value"].Value = "45";
            Assert.True(dirty > 0);
            Assert.True(ui.IsDirty());
            Assert.True(ui.ValidateMethodSettings());

            string xml;
            // The method XML is the data's, untouched by the grid edit.
            ui.GetMethodSettings(out xml);
            Assert.Equal(data.Xml, xml);
            ui.ShowHelp();
            Assert.Equal(new[] { "21" }, ui.Help.Shown);
        }
    }

    [Fact]
    public void MethodBase_FooterShowsTheLowestNumberedError_UntilItIsCleared_AndInvalidTimeProgramFailsValidation()
    {
        LoadStyleLibrary();
        var data = new OvenMethodData();
        var ui = new OvenMethodUI(data);
        using (Show(ui))
        {
            ui.SetConfigSettings("<Config />");
            ui.TimeProgram.UpdateUI(Program(OvenTemp(1.0, 40), OvenTemp(2.0, 40)));
            UltraGrid grid = Field<UltraGrid>(ui.TimeProgram, "_ultraGridTimeProgram");
            // Row 2 goes out of range before row 1, yet the footer shows row 1: the lowest row
            // number wins, not the latest error.
            grid.Rows[1].Cells["Value"].Value = "120";
            grid.Rows[0].Cells["Value"].Value = "130";

            Assert.False(ui.ValidateMethodSettings());
            Assert.Contains("Time program[1]", ui.ErrorMessage);

            // With row 1 back in range, row 2's 120 is the error left, and the footer moves to it.
            grid.Rows[0].Cells["Value"].Value = "30";
            Assert.False(ui.ValidateMethodSettings());
            Assert.Contains("Time program[2]", ui.ErrorMessage);

            grid.Rows[1].Cells["Value"].Value = "35";
            // With the grid valid, the data's own Validate still fails the method, while the
            // footer message is empty.
            data.Valid = false;
            Assert.False(ui.ValidateMethodSettings());
            Assert.Equal("", ui.ErrorMessage);
            data.Valid = true;
            Assert.True(ui.ValidateMethodSettings());
        }
    }

    /// <summary>
    /// A bare UserControl marked as a tile, enough for the base to place and dispose it.
    /// </summary>
    class Tile : UserControl, ITileBase { }

    class StatusData : IStatusUIData
    {
        /// <summary>
        /// Fields record what the status base passed in; PowerDown is set through the write-only
        /// IsPowerDown.
        /// </summary>
        public string Config, Status;
        public bool PowerDown;
        public string GetHelpID() { return "31"; }
        public bool IsPowerDown { set { PowerDown = value; } }
        public string GetTabLabel() { return "Oven"; }
        public void SetConfiguration(string xmlConfigSettings) { Config = xmlConfigSettings; }
        public void Set(string xmlStatus) { Status = xmlStatus; }
    }

    class OvenStatusUI : StatusUIBase
    {
        public Tile Simple, Normal, TallNormal;
        protected override void InitializeTile()
        {
            // Each tile is stored both in the base's field and in a public one so tests can
            // compare identities.
            _simple = Simple = new Tile();
            _normal = Normal = new Tile();
            _tallNormal = TallNormal = new Tile();
        }
        /// <summary>
        /// Binding is kept apart from construction so the test can first call the UI with no data.
        /// </summary>
        public void Bind(IStatusUIData data) { _bindingData = data; }
        /// <summary>
        /// Passes the property ID and value to the base's direct-control helper, whose request the
        /// test catches through RequestResponse.
        /// </summary>
        public bool SetTemperature(double temperature) { return DoDirectControl("Temperature", temperature); }
    }

    [Fact]
    public void StatusBase_ShowsTheTileForItsStateAndSize_PassesStatusToItsData_AndSendsDirectControl()
    {
        var ui = new OvenStatusUI();
        var data = new StatusData();
        var requests = new List<string>();
        ui.RequestResponse += xml => requests.Add(xml);
        using (Show(ui))
        {
            // nothing reaches data that is not bound yet
            ui.SetDeviceStatus("<Status />");
            // Unbound, the status goes nowhere and the tab label is empty.
            Assert.Equal("", ui.GetTabLabel(false));

            ui.Bind(data);
            ui.SetConfigSettings("<Config />");
            ui.SetDeviceStatus("<Status Temp=\"40\" />");
            ui.IsPowerDown = true;
            Assert.Equal("<Config />", data.Config);
            Assert.Equal("<Status Temp=\"40\" />", data.Status);
            Assert.True(data.PowerDown);
            Assert.Equal("Oven", ui.GetTabLabel(true));

            // The normal tile is the only child at first; each state change replaces that child
            // rather than adding one.
            Assert.Same(ui.Normal, ui.Controls.Cast<Control>().Single());
            ui.TileState = EnumTileState.Simple;
            Assert.Same(ui.Simple, ui.Controls.Cast<Control>().Single());
            // With a single detector the Normal state uses the tall tile.
            ui.IsSingleDetector = true;
            ui.TileState = EnumTileState.Normal;
            Assert.Same(ui.TallNormal, ui.Controls.Cast<Control>().Single());
            // no large tiles: the tile shown stays
            ui.TileSize = EnumTileSize.Large;
            Assert.Same(ui.TallNormal, ui.Controls.Cast<Control>().Single());

            // The request XML wraps a SetProperty command whose data is a resource request for
            // "method" with one double property.
            Assert.True(ui.SetTemperature(42.5));
            ControlRequest request = ControlRequestHelper.Deserialize(requests.Single());
            Assert.Equal("SetProperty", request.Command);
            ResourceRequest property = ResourceRequestHelper.Deserialize(request.Data);
            Assert.Equal("method", property.ResourceID);
            Assert.Equal("Temperature", property.PropertyValue.Single().ID);
            Assert.Equal(42.5, ((PropertyDouble)property.PropertyValue.Single()).Value);

            // TileDisposed disposes every tile, including those not on screen.
            ui.TileDisposed();
            Assert.True(ui.Simple.IsDisposed && ui.Normal.IsDisposed && ui.TallNormal.IsDisposed);
        }
    }

    // ---- pretreatment settings of an autosampler method ----

    /// <summary>The view model as a method screen makes it; the data comes later with the method.</summary>
    static PretreatUIViewModel DilutionViewModel()
    {
        // The mode lists allow Standard and Dilution, and a diluent from R0 or a specified vial.
        var vm = new PretreatUIViewModel();
        vm.SetPretreatModeList(
            new List<PretreatData.EnumPretreatMode> { PretreatData.EnumPretreatMode.Standard, PretreatData.EnumPretreatMode.Dilution },
            new List<PretreatData.EnumDiluentVialMode> { PretreatData.EnumDiluentVialMode.R0, PretreatData.EnumDiluentVialMode.SpecifyVial });
        // The descriptions supply the bounds behind the error texts: MixingCountDesc (0, 5, 0, 0)
        // gives "from 0 to 5 in steps of 1" and MixingWaitTimeDesc (0, 10, 0, 1) gives "0.0 to
        // 10.0 in steps of 0.1".
        vm.SetUIDataProperty(new PretreatUIDataProperty
        {
            TrayNumberDesc = new UIKeyDescription<int>(1, 3, 1, 0),
            VialNumberDesc = new UIKeyDescription<int>(1, 105, 1, 0),
            VialOffsetDesc = new UIKeyDescription<int>(1, 10, 1, 0),
            DilutionTotalVolumeDesc = new UIKeyDescription<int>(10, 2000, 100, 0),
            DilutionFactorDesc = new UIKeyDescription<int>(2, 100, 2, 0),
            MixingCountDesc = new UIKeyDescription<int>(0, 5, 0, 0),
            DilutionMixingVolumeDesc = new UIKeyDescription<double>(0, 2000, 0, 0),
            MixingWaitTimeDesc = new UIKeyDescription<double>(0, 10, 0, 1),
        });
        return vm;
    }

    static void LoadDilution(PretreatUIViewModel vm)
    {
        // Loads a dilution with mixing count 3 and wait time 0.5, the values the tests later see
        // or keep.
        vm.SetData(new PretreatData
        {
            Mode = PretreatData.EnumPretreatMode.Dilution,
            DilutionData = new PretreatmentDilutionData
            {
                SourceVial = 1, SourceVialTrayNumber = 2, SourceVialNumber = 10, SourceVialOffset = 1,
                DiluentVial = 0, DiluentVialTrayNumber = 1, DiluentVialNumber = 1,
                DilutionTotalVolume = 500, DilutionFactor = 10, MixingCount = 3, MixingVolume = 100, MixingWaitTime = 0.5, Comment = "dilute",
            },
        });
    }

    [Fact]
    public void Pretreat_ShowsTheDilutionSettingsOfItsData_AndAnEditedValueReachesTheData()
    {
        PretreatUIViewModel vm = DilutionViewModel();
        var ui = new PretreatUI { ViewModel = vm };
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        using (Show(ui))
        {
            // The data is loaded after the screen is shown, as a method screen does.
            LoadDilution(vm);
            var dilution = Field<PretreatDilutionUI>(ui, "_dilutionUI");
            // Dilution mode shows the dilution panel and hides the reagent panel.
            Assert.True(dilution.Visible);
            Assert.False(Field<Control>(ui, "_reagentUI").Visible);
            Assert.Equal("3", Field<Control>(dilution, "_ultraNumericMixingCount").Text);
            Assert.Equal("500", Field<Control>(dilution, "_ultraNumericTotalVolume").Text);
            // The source vial editor shows the vial number 10, not the SourceVial value 1.
            Assert.Equal("10", Field<Control>(dilution, "_ultraNumericSourceVial").Text);
            Assert.Equal("0.5", Field<Control>(dilution, "_ultraNumericWaitTime").Text);
            Assert.False(vm.IsDirty());

            // Enter pushes each text through its binding, so the view model sees 4 and 20 as if
            // the fields were left.
            Enter(Field<Control>(dilution, "_ultraNumericMixingCount"), "4");
            Enter(Field<Control>(dilution, "_ultraNumericDilutionFactor"), "20");
            Assert.True(vm.IsDirty());
            Assert.True(ui.IsDirty());
            Assert.True(dirty > 0);
            Assert.True(vm.Validate());
            PretreatData data = vm.GetData();
            Assert.Equal(PretreatData.EnumPretreatMode.Dilution, data.Mode);
            Assert.Equal(4, data.DilutionData.MixingCount);
            Assert.Equal(20, data.DilutionData.DilutionFactor);
            Assert.Equal("5", vm.PretreatDilutionUIData.DiluteByText);
        }
    }

    [Fact]
    public void PretreatDilution_OutOfRangeEntriesAreReported_AndKeepTheLastGoodValue()
    {
        PretreatUIViewModel vm = DilutionViewModel();
        LoadDilution(vm);
        PretreatDilutionUIData dilution = vm.PretreatDilutionUIData;

        // 9 is above the mixing count maximum of 5; the same message appears as the view model's
        // ErrorText and under the property name through IDataErrorInfo.
        dilution.MixingCountText = "9";
        Assert.False(vm.Validate());
        Assert.Equal("Enter a value from 0 to 5 in steps of 1.", vm.ErrorText);
        Assert.Equal("Enter a value from 0 to 5 in steps of 1.", ((System.ComponentModel.IDataErrorInfo)dilution)["MixingCountText"]);
        // The rejected text does not reach the data: GetData still has the loaded 3.
        Assert.Equal(3, vm.GetData().DilutionData.MixingCount);

        // more decimals than the wait time allows
        dilution.MixingCountText = "5";
        // 0.25 is inside 0 to 10 but has two decimals where the wait time takes one.
        dilution.MixingWaitTimeText = "0.25";
        Assert.False(vm.Validate());
        Assert.Equal("Enter a value from 0.0 to 10.0 in steps of 0.1.", vm.ErrorText);

        dilution.MixingWaitTimeText = "2.5";
        Assert.True(vm.Validate());
        Assert.Equal("", vm.ErrorText);
        // Once both texts are valid, GetData picks up 5 and 2.5.
        Assert.Equal(5, vm.GetData().DilutionData.MixingCount);
        Assert.Equal(2.5, vm.GetData().DilutionData.MixingWaitTime);
    }

    // ---- parameter pop-up of a status tile ----

    [Fact]
    public void ParamSetting_EnablesOKOnlyForAValueInRange_AndClosesWhenTheUpdateIsAccepted()
    {
        var ui = new ParamSettingUI();
        // Caption and unit are set once; each SetValue call then gives the text and the limits.
        ui.Initialize("Flow", "mL/min");
        int closed = 0, updates = 0;
        bool accept = false;
        ui.Close += () => closed++;
        ui.UpdateParameter = () => { updates++; return accept; };
        using (Show(ui))
        {
            ui.SetValue("1.25", 0.0, 10.0, 0.05);
            Assert.True(ui.IsValueValid);
            double flow;
            ui.GetValue(out flow);
            Assert.Equal(1.25, flow);
            int asInt;
            // The int overload of GetValue yields 0 for 1.25.
            ui.GetValue(out asInt);
            Assert.Equal(0, asInt);

            var editor = Field<Control>(ui, "_ultraEditor");
            // 10.5 is above the maximum of 10 and makes the value invalid at once, before OK.
            editor.Text = "10.5";
            Assert.False(ui.IsValueValid);
            // 1.255 lies within 0 to 10 yet is judged invalid too.
            editor.Text = "1.255";
            Assert.False(ui.IsValueValid);

            // text that is not a number starts at the minimum
            ui.SetValue("", 1, 9);
            Assert.Equal("1", editor.Text);
            // "1" is within 1 to 9, so OK is enabled.
            Assert.True(Field<Button>(ui, "_ultraButtonOK").Enabled);

            // OK calls UpdateParameter and closes only when it returns true: the first click gets
            // false and leaves closed at 0.
            Field<Button>(ui, "_ultraButtonOK").PerformClick();
            Assert.Equal(1, updates);
            Assert.Equal(0, closed);
            accept = true;
            Field<Button>(ui, "_ultraButtonOK").PerformClick();
            Assert.Equal(1, closed);
            // Cancel closes without calling UpdateParameter, so updates stays at 2 while closed
            // reaches 2.
            Field<Button>(ui, "_ultraButtonCancel").PerformClick();
            Assert.Equal(2, updates);
            Assert.Equal(2, closed);
        }
    }

    // ---- needle stroke settings of the autosampler racks ----

    [Fact]
    public void NeedleStroke_ListsRacksUnderTheirCategory_ChecksEachRacksRange_AndReturnsTheEdits()
    {
        // Each rack carries its own range: 1.5 mL 17 to 54, 4 mL 20 to 60, MTP 96 5 to 30.
        var list = new List<NeedleStrokeUIData>
        {
            new NeedleStrokeUIData("Vial", "1.5 mL", 52, new UIKeyDescription<int>(17, 54, 52, 0)),
            new NeedleStrokeUIData("Vial", "4 mL", 45, new UIKeyDescription<int>(20, 60, 45, 0)),
            new NeedleStrokeUIData("Plate", "MTP 96", 10, new UIKeyDescription<int>(5, 30, 10, 0)),
        };
        var table = new NeedleStrokeTable(list);
        var errors = new Dictionary<string, string>();
        // Errors are kept by key and a cleared key is removed, so the dictionary holds only
        // current errors.
        table.SetErrorRequested = (key, message) => errors[key] = message;
        table.ClearErrorRequested = key => errors.Remove(key);
        var ui = new NeedleStrokeUI();
        using (Show(ui))
        {
            ui.SetTable(table);
            // A category label row comes before the first rack of each category, so the racks sit
            // at indexes 1, 2 and 4.
            Assert.Equal(new[] { "Vial", "1.5 mL", "4 mL", "Plate", "MTP 96" }, table.Rows.Cast<NeedleStrokeDataRow>().Select(r => r.RackType));
            Assert.Equal(new[] { true, false, false, true, false }, table.Rows.Cast<NeedleStrokeDataRow>().Select(r => r.IsCategoryLabel));

            // each rack has its own range
            table[1].NeedleStroke = 58;
            // 58 is over 54 for the 1.5 mL rack but within 20 to 60 for the 4 mL rack, so only the
            // first reports an error.
            table[2].NeedleStroke = 58;
            // 31 is over the MTP 96 maximum of 30.
            table[4].NeedleStroke = 31;
            Assert.Equal(new[] { "Enter a value from 17 to 54 in steps of 1.", "Enter a value from 5 to 30 in steps of 1." }.OrderBy(m => m), errors.Values.OrderBy(m => m));
            // 30 clears that error, leaving only the 1.5 mL rack's.
            table[4].NeedleStroke = 30;
            Assert.Equal("Enter a value from 17 to 54 in steps of 1.", errors.Values.Single());

            // GetData returns racks only, without category rows, and carries the edited 58 even
            // though it is out of range.
            Assert.Equal(new[] { 58, 58, 30 }, ui.GetData().Select(d => d.NeedleStroke));
        }
    }

    static PretreatCoInjectionUIData CoInjection(int advanced, string vialSettings)
    {
        // Builds co-injection data in steps: limits first, then injection settings with a 50
        // maximum and a 10 sample volume, then the saved values.
        var data = new PretreatCoInjectionUIData();
        data.SetUIDataProperty(new PretreatUIDataProperty
        {
            CoinjectionReagentTrayNumberDesc = new UIKeyDescription<int>(1, 3, 1, 0),
            CoinjectionReagentVialNumberDesc = new UIKeyDescription<int>(1, 105, 1, 0),
            CoinjectionReagentVolumeDesc = new UIKeyDescription<double>(0.1, 50, 1, 1),
            CoinjectionMixingCountDesc = new UIKeyDescription<int>(0, 9, 0, 0),
            CoinjectionMixingVolumeDesc = new UIKeyDescription<double>(0, 50, 0, 1),
            CoinjectionMixingWaitTimeDesc = new UIKeyDescription<double>(0, 10, 0, 1),
            AirgapVolumeDesc = new UIKeyDescription<double>(0, 10, 0, 1),
            CoinjectionInitVialSetting = "S,V",
        });
        data.SetInjectionSettings(new InjectionSettings { MaxInjectionVolume = 50 });
        data.UpdateInjectionVolume(10);
        // InjectionTiming 2 loads as before-and-after sample; the advanced flag decides how
        // VialSettings is read.
        data.Set(new PretreatCoInjectionData
        {
            UseAdvancedSetting = advanced, ReagentTray = 1, ReagentVial = 5, ReagentVolume = 5, InjectionTiming = 2,
            VialSettings = vialSettings, MixingCount = 2, MixingVolume = 3, MixingWaitTime = 0.5, AirGapVolume = 1, Comment = "",
        });
        return data;
    }

    [Fact]
    public void CoInjection_TotalsTheVolumesBeforeAndAfterTheSample_AndChecksThemAgainstTheMaximumInjection()
    {
        PretreatCoInjectionUIData data = CoInjection(0, "S,V");
        // reagent 5 twice + air gap 1 twice + mixing 3 + sample 10
        Assert.Equal(CoInjectionTiming.BeforeAfterSample, data.CoInjectionTiming);
        // The expected text is formatted with the current culture, as the data formats its total.
        Assert.Equal(string.Format("{0:f1}", 25.0), data.TotalVolumeText);
        Assert.True(data.Validate());

        // Trace: 20 twice + 1 twice + 3 + 10 = 55, over the 50 maximum.
        data.ReagentVolumeText = "20";
        Assert.Equal(string.Format("{0:f1}", 55.0), data.TotalVolumeText);
        Assert.False(data.Validate());
        // After the sample only, the reagent counts once: 20 + 1 twice + 3 + 10 = 35.
        data.CoInjectionTiming = CoInjectionTiming.AfterSample;
        Assert.Equal(string.Format("{0:f1}", 35.0), data.TotalVolumeText);
        Assert.True(data.Validate());

        PretreatCoInjectionData saved = data.Get();
        // AfterSample is saved as timing 1.
        Assert.Equal(1, saved.InjectionTiming);
        Assert.Equal(20, saved.ReagentVolume);
    }

    [Fact]
    public void CoInjection_AdvancedAspirationOrder_IsReadFromAndWrittenToTheVialSettings()
    {
        PretreatCoInjectionUIData data = CoInjection(1, "1:5,2.5;S,V");
        DataTable table = data.AspirationVialSettingsTable;
        // Rows with an empty Order are skipped, leaving the numbered aspiration steps.
        DataRow[] rows = table.Rows.Cast<DataRow>().Where(r => r["Order"].ToString() != "").ToArray();
        // The first entry reads as tray 1 with volume 2.5, and "S,V" becomes the sample row with
        // the sample volume.
        Assert.Equal(new[] { "1", "Analytical sample" }, rows.Select(r => r["Tray"].ToString()));
        Assert.Equal(new[] { "2.5", "Sample volume" }, rows.Select(r => r["Volume"].ToString()));
        // the vial's 2.5 plus the sample's 10, air gap twice and mixing
        Assert.Equal(string.Format("{0:f1}", 17.5), data.TotalVolumeText);
        // Writing back gives the loaded string unchanged.
        Assert.Equal("1:5,2.5;S,V", data.Get().VialSettings);
    }

    [Fact]
    public void CoInjection_CutMenuOnTheAspirationGrid_MovesTheRowToTheClipboard_AndRenumbersTheRest()
    {
        PretreatCoInjectionUIData data = CoInjection(1, "1:5,2.5;S,V");
        var ui = new AspirationSettingsUI { PretreatCoInjectionUIData = data };
        using (Show(ui))
        {
            // Selecting the first row, the vial row, gives Cut a row to act on.
            Field<UltraGrid>(ui, "_ultraGridAspirationSettings").Rows[0].Selected = true;
            Field<ToolStripMenuItem>(ui, "_menuCut").PerformClick();
            // The cut row's text, including its 2.5 volume, goes on the clipboard.
            Assert.Contains("2.5", Clipboard.GetText());
            // The sample row moves up to index 0 and is renumbered to order 1.
            Assert.Equal("1|Analytical sample", data.AspirationVialSettingsTable.Rows[0]["Order"] + "|" + data.AspirationVialSettingsTable.Rows[0]["Tray"]);
        }
    }
}
