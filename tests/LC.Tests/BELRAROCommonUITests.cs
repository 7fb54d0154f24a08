/*
 * Drives the shared WinForms controls of the method and configuration forms the way a user would.
 * Each control is hosted on a real, shown form and pumped with Application.DoEvents. Values go in
 * through public properties or through the DataTable the control is bound to. Results come back
 * through getters, through error events collected in a list, and through private designer fields
 * read by reflection. The needle stroke and time program tables are built by factory helpers that
 * wire AddErrorEvent, and every test closes its form in finally. The modal system check dialog is
 * driven from a timer that ticks inside its own message loop.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonUI;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinGrid;
using Xunit;

public class BELRAROCommonUITests
{
    // ---- helpers: controls shown under Xvfb, designer fields read by name ----

    static T Field<T>(object owner, string name)
    {
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static Form Show(Control control)
    {
        // A control that is already a Form is shown as it is; anything else is placed on a new
        // 900x700 form. The check on the next line keeps a form from being added to its own
        // Controls.
        Form form = control as Form ?? new Form { Width = 900, Height = 700 };
        if (form != control) form.Controls.Add(control);
        form.Show();
        // DoEvents lets handle creation, layout and load messages run before the caller touches
        // the control.
        Application.DoEvents();
        return form;
    }

    static void Click(Control control)
    {
        // OnClick is protected on Control, so it is invoked by reflection. This raises Click the
        // way a mouse click would, without needing screen coordinates, and DoEvents then lets any
        // posted follow-up messages run.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic)
            .Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    // ---- needle stroke table (autosampler configuration) ----

    static NeedleStrokeCommonUI NeedleStrokeTable(out NeedleStrokeRackData rack, out NeedleStrokeStackData stackA,
                                                  List<AddErrorInformationEventArgs> errors)
    {
        // One rack entry with stroke 30 and one stack A entry with stroke 20. With HasRackChanger
        // true, each group appears as a heading row followed by its entry, so the table has four
        // rows.
        rack = new NeedleStrokeRackData();
        rack.NeedleStrokeData.Add(new NeedleStrokeRackData.RackNeedleStroke
        {
            RackCode = (int)NeedleStrokeRackData.EnumRackType.Rack1p5mL_Vial70, NeedleStroke = 30
        });
        stackA = new NeedleStrokeStackData();
        stackA.NeedleStrokeData.Add(new NeedleStrokeStackData.StackNeedleStroke
        {
            RackCode = (int)NeedleStrokeStackData.EnumPlateType.Rack_MTP_96, NeedleStroke = 20
        });
        var ui = new NeedleStrokeCommonUI { Width = 300, RackData = rack, StackA = stackA, HasRackChanger = true };
        // Every report is appended here, so tests read errors.Last() for the latest state; an
        // empty Message means the reported cell is now valid.
        ui.AddErrorEvent += (s, e) => errors.Add(e);
        Show(ui);
        // UpdateUI runs after Show so the grid binds on a created handle, and DoEvents then lets
        // the grid finish its layout.
        ui.UpdateUI();
        Application.DoEvents();
        return ui;
    }

    /// <summary>
    /// _table is the DataTable the grid is bound to. Writing one of its cells goes through the same
    /// change handling as typing into the grid.
    /// </summary>
    static DataTable Table(NeedleStrokeCommonUI ui) { return Field<DataTable>(ui, "_table"); }

    [Fact]
    public void NeedleStrokeTable_OpensWithRackAndStackRows_AndGivesBackTheEditedStroke()
    {
        var errors = new List<AddErrorInformationEventArgs>();
        NeedleStrokeRackData rack; NeedleStrokeStackData stackA;
        NeedleStrokeCommonUI ui = NeedleStrokeTable(out rack, out stackA, errors);
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        try
        {
            DataTable table = Table(ui);
            // Column 0 holds the labels: rows 0 and 2 are group headings, and rows 1 and 3 name
            // the rack and the plate. Column 1 holds the stroke.
            Assert.Equal(new object[] { "Rack", "1.5 mL vial rack, 70 vials", "Stack A", "96-well microtiter plate" },
                         table.Rows.Cast<DataRow>().Select(r => r[0]).ToArray());
            Assert.Equal(4, ui._ultraGridNeedleStroke.Rows.Count);
            Assert.Equal(30, table.Rows[1][1]);
            Assert.Equal(20, table.Rows[3][1]);
            Assert.False(ui.IsDirty());

            // One cell edit raises exactly one DirtyEvent and one error report with an empty
            // message, meaning the value is accepted. SenderID 3 matches the row index of the
            // edited entry.
            table.Rows[3][1] = 25;   // the stack stroke typed in the grid
            Assert.Equal(1, dirty);
            Assert.Equal(3, errors.Last().SenderID);
            Assert.Equal("", errors.Last().Message);
            Assert.True(ui.IsDirty());
            Assert.True(ui.ValidateData());

            // GetNeedleStrokeData writes the table back into the same data objects passed in when
            // the table was built. Only the edited stack entry changes, and the dirty flag is
            // cleared.
            ui.GetNeedleStrokeData();
            Assert.Equal(25, stackA.NeedleStrokeData[0].NeedleStroke);
            Assert.Equal(30, rack.NeedleStrokeData[0].NeedleStroke);
            Assert.False(ui.IsDirty());
        }
        finally { ui.FindForm().Close(); }
    }

    [Fact]
    public void NeedleStrokeTable_StrokeOutsideTheRackLimits_IsReported_UnlessTheTableIsDisabled()
    {
        var errors = new List<AddErrorInformationEventArgs>();
        NeedleStrokeRackData rack; NeedleStrokeStackData stackA;
        NeedleStrokeCommonUI ui = NeedleStrokeTable(out rack, out stackA, errors);
        try
        {
            DataTable table = Table(ui);
            // 55 is outside the rack's range, so the message shows the allowed range and is also
            // kept as the cell's column error. The event's Parent is the table control itself, and
            // ValidateData agrees that the data is invalid.
            table.Rows[1][1] = 55;   // 1.5 mL rack: 17..54
            Assert.Equal("17-54 [- 1]", errors.Last().Message);
            Assert.Equal(1, errors.Last().SenderID);
            Assert.Same(ui, errors.Last().Parent);
            Assert.False(ui.ValidateData());
            Assert.Equal("17-54 [- 1]", table.Rows[1].GetColumnError(1));

            table.Rows[3][1] = 9;    // MTP 96 plate: 10..52
            Assert.Equal("10-52 [- 1]", errors.Last().Message);

            // Disabling the control makes ValidateData pass and clears both the reported message
            // and the cell's column error, so a disabled table does not block validation.
            ui.Enabled = false;
            Assert.True(ui.ValidateData());
            Assert.Equal("", errors.Last().Message);
            Assert.Equal("", table.Rows[1].GetColumnError(1));
        }
        finally { ui.FindForm().Close(); }
    }

    [Fact]
    public void NeedleStrokeTable_ReadOnlyMode_LocksTheStrokeCells_HeadingsStayLocked()
    {
        var errors = new List<AddErrorInformationEventArgs>();
        NeedleStrokeRackData rack; NeedleStrokeStackData stackA;
        NeedleStrokeCommonUI ui = NeedleStrokeTable(out rack, out stackA, errors);
        try
        {
            UltraGrid grid = ui._ultraGridNeedleStroke;
            Assert.Equal(Activation.AllowEdit, grid.Rows[1].Cells[1].Activation);
            // Read-only mode switches the stroke cells between AllowEdit and Disabled, while the
            // heading rows 0 and 2 stay Disabled in both modes.
            ui.SetReadOnlyMode(true);
            Assert.Equal(Activation.Disabled, grid.Rows[1].Cells[1].Activation);
            Assert.Equal(Activation.Disabled, grid.Rows[3].Cells[1].Activation);
            ui.SetReadOnlyMode(false);
            Assert.Equal(Activation.AllowEdit, grid.Rows[3].Cells[1].Activation);
            Assert.Equal(Activation.Disabled, grid.Rows[0].Cells[1].Activation);
            Assert.Equal(Activation.Disabled, grid.Rows[2].Cells[1].Activation);

            // Without a rack changer only the rack group is listed.
            ui.HasRackChanger = false;
            ui.UpdateUI();
            Assert.Equal(2, Table(ui).Rows.Count);
        }
        finally { ui.FindForm().Close(); }
    }

    // ---- numeric editor (every module's method and configuration forms) ----

    [Fact]
    public void NumericEditor_OpensWithAValue_AndGivesBackWhatWasTyped()
    {
        // The mask "nnnn.nn" gives two decimal places, which is why a Value of 1.5 displays as
        // "1.50".
        var editor = new CalvetixNumericEditor { NumericType = NumericType.Double, MaskInput = "nnnn.nn" };
        Form form = Show(editor);
        try
        {
            editor.Value = 1.5;
            Assert.Equal("1.50", editor.Text);
            editor.Text = "2.25";
            Assert.Equal(2.25, editor.Value);
            // ValidateValue takes limits of the editor's own numeric type. A value within the
            // limits passes and leaves ErrorText empty.
            Assert.True(editor.ValidateValue(0.0, 10.0));
            Assert.Equal("", editor.ErrorText);
        }
        finally { form.Close(); }
    }

    [Fact]
    public void NumericEditor_Double_LimitsAndDecimalPlaces()
    {
        var editor = new CalvetixNumericEditor { NumericType = NumericType.Double, MaskInput = "nnnn.nn" };
        Form form = Show(editor);
        try
        {
            editor.Text = "10.5";
            Assert.False(editor.ValidateValue(0.0, 10.0));
            // The limits are printed with the mask's two places, and the step 0.01 is the smallest
            // unit those places allow.
            Assert.Equal("Enter a value from 0.00 to 10.00 in steps of 0.01.", editor.ErrorText);

            // Three decimals exceed the mask's two, so validation fails. With IsRoundDigit on, the
            // value is rounded to the mask instead and then passes.
            editor.Text = "1.234";   // more places than the mask allows
            Assert.False(editor.ValidateValue(0.0, 10.0));
            editor.IsRoundDigit = true;
            Assert.True(editor.ValidateValue(0.0, 10.0));

            // With IsShowStepInError off, the step clause is dropped and the limits print without
            // decimals. Text that does not parse as a number leaves Value null.
            editor.IsShowStepInError = false;
            editor.Text = "abc";
            Assert.False(editor.ValidateValue(0.0, 10.0));
            Assert.Null(editor.Value);
            Assert.Equal("Enter a value from 0 to 10.", editor.ErrorText);

            // Limits of another type than the editor's are the caller's fault.
            Assert.Throws<ArgumentException>(() => editor.ValidateValue(0, 10));
        }
        finally { form.Close(); }
    }

    [Fact]
    public void NumericEditor_Integer_LimitsAndParsing()
    {
        var editor = new CalvetixNumericEditor { NumericType = NumericType.Integer };
        Form form = Show(editor);
        try
        {
            editor.Value = 5;
            Assert.Equal("5", editor.Text);
            Assert.True(editor.ValidateValue(1, 10));
            editor.Text = "11";
            Assert.False(editor.ValidateValue(1, 10));
            Assert.Equal("Enter a value from 1 to 10 in steps of 1.", editor.ErrorText);
            // Integer parsing trims spaces and accepts a zero fraction, then rewrites the text as
            // "7". "5.5" has a real fraction and gives null. Assigning a double Value to an
            // Integer editor empties the box.
            editor.Text = " 7.0 ";
            Assert.Equal(7, editor.Value);
            Assert.Equal("7", editor.Text);
            editor.Text = "5.5";
            Assert.Null(editor.Value);
            editor.Value = 2.5;      // a value of another type clears the box
            Assert.Equal("", editor.Text);
        }
        finally { form.Close(); }
    }

    // ---- solenoid valve pop-up (pump / subcontroller valves) ----

    [Fact]
    public void ValvePopUp_OpensOnTheGivenPosition_AndGivesBackTheClickedOne()
    {
        // UpdateUI selects the given position letter and returns true, and GetData returns the
        // currently selected letter.
        var popup = new FCV10_ValveSettingPopUpUI { ValveType = EnumSolenoidValveType.FCV10AL };
        Form form = Show(popup);
        try
        {
            Assert.True(popup.UpdateUI("C"));
            Assert.Equal("C", popup.GetData());
            // Clicking a position picture makes that position the selection.
            Click(Field<UltraPictureBox>(popup, "_ultraPictureValveB"));
            Assert.Equal("B", popup.GetData());
            popup.UpdateUI("x");     // unknown positions fall back to A
            Assert.Equal("A", popup.GetData());

            // After switching to a valve type the popup does not handle, both UpdateUI and GetData
            // throw ArgumentException.
            popup.ValveType = EnumSolenoidValveType.FCV15AL;   // not a four-position valve
            Assert.Throws<ArgumentException>(() => popup.UpdateUI("B"));
            Assert.Throws<ArgumentException>(() => popup.GetData());
        }
        finally { form.Close(); }
    }

    // ---- status indicator (unified status tile) ----

    [Fact]
    public void StatusIndicator_ShowsTheSystemStatusWithItsColour_AndTheRunTimeOnlyWhileRunning()
    {
        var indicator = new StatusIndicatorUI();
        Form form = Show(indicator);
        try
        {
            // The status label, the time label and the colour panel are read through their private
            // fields.
            UltraLabel status = Field<UltraLabel>(indicator, "_ultraLabelSystemStatus");
            UltraLabel time = Field<UltraLabel>(indicator, "_ultraLabelAnalysisTime");
            UltraPanel panel = Field<UltraPanel>(indicator, "_ultraPanelIndicator");

            indicator.SystemStatus = EnumSystemStatus.Running;
            indicator.RetentionTime = 1.5;
            indicator.StopTime = 10;
            Assert.Equal("Running", status.Text);
            // Retention time and stop time are shown in minutes with two decimals each. The time
            // label is visible only while the status is Running.
            Assert.Equal("1.50 / 10.00 min", time.Text);
            Assert.True(time.Visible);
            Assert.Equal(Color.FromArgb(135, 197, 207), panel.Appearance.BackColor);

            indicator.SystemStatus = EnumSystemStatus.Ready;
            Assert.Equal("Ready", status.Text);
            Assert.False(time.Visible);
            Assert.Equal(Color.FromArgb(142, 193, 83), panel.Appearance.BackColor);

            indicator.SystemStatus = EnumSystemStatus.WaitOvenA;
            Assert.Equal("Waiting for oven A", status.Text);

            // The PDA status is shown only for a stand-alone PDA.
            indicator.PdaStatus = EnumPdaStatus.Standby;
            Assert.Equal("Waiting for oven A", status.Text);
            indicator.IsCalvetixPDA = true;
            indicator.PdaStatus = EnumPdaStatus.Standby;
            Assert.Equal("Standby", status.Text);
        }
        finally { form.Close(); }
    }

    // ---- method form base: error bar ----

    class Method : MethodBaseUI
    {
        /// <summary>
        /// Reports an error on behalf of this form through the protected AddErrorMessage, as a
        /// child control's error event would.
        /// </summary>
        public void Add(int id, string message)
        {
            var e = new AddErrorInformationEventArgs(this) { SenderID = id, Message = message };
            AddErrorMessage(this, e);
        }
    }

    [Fact]
    public void MethodForm_ErrorBar_ShowsTheErrorOfTheLowestItem_UntilItIsCleared()
    {
        var method = new Method();
        Form form = Show(method);
        try
        {
            // The error bar is visible from the start, before any error is reported.
            Assert.True(method.VisibleErrorBar);
            // The bar shows the message of the lowest SenderID that has one, so 10 wins over 30. A
            // second message for an ID does not replace its first. An empty or null message clears
            // that ID and reveals the next lowest.
            method.Add(30, "pump flow");
            method.Add(10, "oven temperature");
            Assert.Equal("oven temperature", method.ErrorMessage);
            method.Add(10, "oven temperature again");   // first message of an item stays
            Assert.Equal("oven temperature", method.ErrorMessage);
            method.Add(10, "");
            Assert.Equal("pump flow", method.ErrorMessage);
            method.Add(30, null);
            Assert.Equal("", method.ErrorMessage);
        }
        finally { form.Close(); }
    }

    [Fact]
    public void ErrorArgs_SectionName_IsAddedOnlyToAMessage()
    {
        // AddSectionName prefixes "name: " only to a non-empty message. An empty message stays
        // empty, so a clearing report remains a clearing report.
        var e = new AddErrorInformationEventArgs(new Control()) { Message = "Enter a value" };
        e.AddSectionName("Time program");
        Assert.Equal("Time program: Enter a value", e.Message);
        e.Message = "";
        e.AddSectionName("Time program");
        Assert.Equal("", e.Message);
    }

    // ---- system check settings frame ----

    class CheckPage : SystemCheckBaseUI
    {
        /// <summary>
        /// The overrides only record calls, so the test can see which page methods the frame
        /// invoked and with what mode.
        /// </summary>
        public bool Valid = true, ReadOnly;
        public int Updated, Initialized;
        public override bool ValidateData() { return Valid; }
        public override void UpdateValue() { Updated++; }
        public override void InitializeData() { Initialized++; }
        public override void SetReadOnlyMode(bool isReadOnly) { ReadOnly = isReadOnly; }
    }

    [Fact]
    public void SystemCheckFrame_HostsTheModulePage_AndAppliesItOnlyWhenValid()
    {
        var page = new CheckPage { Valid = false };
        var ticks = new List<string>();
        // ShowSystemCheckUI is modal and blocks this thread, so the clicks are made from a
        // WinForms timer that ticks inside the dialog's message loop. The frame is looked up in
        // Application.OpenForms, and the handler simply returns until the frame is open.
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            var frame = Application.OpenForms.OfType<SystemCheckFrameUI>().FirstOrDefault();
            if (frame == null) return;
            ticks.Add(frame.Text);
            // Initialize calls InitializeData once. The first OK, with Valid false, leaves the
            // dialog open and calls no UpdateValue. The second OK, after Valid becomes true, calls
            // UpdateValue once and closes the dialog with OK.
            Click(Field<UltraButton>(frame, "_ultraButtonInitialize"));
            Click(Field<UltraButton>(frame, "_ultraButtonOK"));    // invalid: stays open
            page.Valid = true;
            Click(Field<UltraButton>(frame, "_ultraButtonOK"));
            // Stopping the timer keeps later ticks from clicking again, so ticks ends up with a
            // single caption.
            timer.Stop();
        };
        timer.Start();
        DialogResult result = SystemCheckFrameUI.ShowSystemCheckUI(page, "Pump", false);
        timer.Dispose();

        Assert.Equal(DialogResult.OK, result);
        // The caption is a fixed prefix followed by the module name passed in.
        Assert.Equal(new[] { "System check settings - Pump" }, ticks);
        Assert.Equal(1, page.Initialized);
        Assert.Equal(1, page.Updated);
        Assert.False(page.ReadOnly);
        // With no page the dialog is not shown, and Cancel comes back at once.
        Assert.Equal(DialogResult.Cancel, SystemCheckFrameUI.ShowSystemCheckUI(null, "Pump", false));
    }

    [Fact]
    public void SystemCheckFrame_ReadOnly_DisablesResetAndPassesTheModeToThePage()
    {
        var page = new CheckPage();
        var frame = new SystemCheckFrameUI { SystemCheckUI = page };
        // Read-only mode is set before Show. The frame passes it on to its page and disables the
        // Initialize button.
        frame.SetReadOnlyMode(true);
        Show(frame);
        try
        {
            Assert.False(Field<UltraButton>(frame, "_ultraButtonInitialize").Enabled);
            Assert.True(page.ReadOnly);
            // Cancel sets DialogResult to Cancel without calling the page's UpdateValue.
            Click(Field<UltraButton>(frame, "_ultraButtonCancel"));
            Assert.Equal(DialogResult.Cancel, frame.DialogResult);
            Assert.Equal(0, page.Updated);
        }
        finally { frame.Dispose(); }
    }

    // ---- configuration form base: not auto-configured ----

    class Config : ConfigBaseUI
    {
        /// <summary>
        /// AdjustSize runs after Size is set, so 500x300 is the size that is restored later.
        /// </summary>
        public Config() { Size = new Size(500, 300); AdjustSize(); }
        public void Configured(bool isConfigured) { UpdateUI(isConfigured); }
    }

    [Fact]
    public void ConfigForm_NotConfigured_ShowsOnlyTheNoticePanel_ThenRestoresTheForm()
    {
        var config = new Config();
        Form form = Show(config);
        try
        {
            // UpdateUI(false) adds a panel named "UnconfiguredPanel" and hides the other controls.
            // A second call adds no further panel, so the count stays at 3. UpdateUI(true) removes
            // the panel, shows the other controls again and restores 500x300.
            config.Configured(false);
            Control[] visible = config.Controls.Cast<Control>().Where(c => c.Visible).ToArray();
            Assert.Single(visible);
            Assert.Equal("UnconfiguredPanel", visible[0].Name);
            config.Configured(false);
            Assert.Equal(3, config.Controls.Count);

            config.Configured(true);
            Assert.Equal(2, config.Controls.Count);
            Assert.True(config.Controls.Cast<Control>().All(c => c.Visible));
            Assert.Equal(new Size(500, 300), config.Size);
        }
        finally { form.Close(); }
    }

    // ---- time program table (method forms of every module) ----

    /// <summary>Oven A's procedure as a module would write it: one module, two commands.</summary>
    class OvenProcedure : TimeProgramUIProcedureBase
    {
        /// <summary>
        /// Oven A only. CreateModuleValueList returns a module list whose item Tag carries the
        /// commands list. Validators always pass. CreateTimeProgramCommand maps the off command to
        /// its own type and builds a temperature command from the value otherwise.
        /// </summary>
        public OvenProcedure() : base(TimeProgramConstant.EnumModule.OvenA) { }
        public override Infragistics.Win.ValueList CreateModuleValueList()
        {
            var commands = new Infragistics.Win.ValueList();
            commands.ValueListItems.Add(TimeProgramConstant.EnumOvenCommand.OvenTemp, "Temperature");
            commands.ValueListItems.Add(TimeProgramConstant.EnumOvenCommand.OvenOff, "Off");
            var modules = new Infragistics.Win.ValueList();
            modules.ValueListItems.Add(TimeProgramConstant.EnumModule.OvenA, "Oven A").Tag = commands;
            return modules;
        }
        public override object GetInitialValue(TimeProgramConstant.EnumModule type, object command)
        {
            // Only the temperature command gets an initial value, 40; every other command gets
            // null.
            return TimeProgramConstant.EnumOvenCommand.OvenTemp.Equals(command) ? (object)40 : null;
        }
        public override bool ValidateCommand(TimeProgramConstant.EnumModule module, object command, out string message)
        {
            message = ""; return true;
        }
        public override bool ValidateValue(TimeProgramConstant.EnumModule module, object command, object value, out string message)
        {
            message = ""; return true;
        }
        protected override Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.CommandBase CreateTimeProgramCommand(object module, object command, object value)
        {
            if (TimeProgramConstant.EnumOvenCommand.OvenOff.Equals(command))
                return new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off();
            return new Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Temperature { Temperature = Convert.ToDouble(value) };
        }
    }

    static TimeProgramUI TimeProgram(List<AddErrorInformationEventArgs> errors)
    {
        var procedure = new OvenProcedure();
        var ui = new TimeProgramUI { CommandModule = TimeProgramConstant.EnumModule.OvenA, Procedure = procedure };
        ui.AddErrorEvent += (s, e) => errors.Add(e);
        Show(ui);
        // The rows are given out of time order, 5.0 before 1.0, so a test can show that GetData
        // hands them back sorted by time.
        var rows = new List<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData>
        {
            procedure.CreateTimeProgramData(5.0, TimeProgramConstant.EnumModule.OvenA, TimeProgramConstant.EnumOvenCommand.OvenOff, null, "cool down"),
            procedure.CreateTimeProgramData(1.0, TimeProgramConstant.EnumModule.OvenA, TimeProgramConstant.EnumOvenCommand.OvenTemp, 45, ""),
        };
        ui.UpdateUI(new TimeProgramUI.TimeProramUIData { TimeProgram = rows });
        Application.DoEvents();
        return ui;
    }

    [Fact]
    public void TimeProgram_OpensWithTheMethodRows_AndGivesBackTheEditedProgramInTimeOrder()
    {
        var errors = new List<AddErrorInformationEventArgs>();
        TimeProgramUI ui = TimeProgram(errors);
        int dirty = 0;
        ui.DirtyEvent += () => dirty++;
        try
        {
            UltraGrid grid = Field<UltraGrid>(ui, "_ultraGridTimeProgram");
            // The grid keeps the rows in the order given, and adds the blank entry row at the end.
            Assert.Equal(3, grid.Rows.Count);    // two steps and the blank entry row
            Assert.Equal(5.0, grid.Rows[0].Cells["Time"].Value);
            Assert.Equal(TimeProgramConstant.EnumOvenCommand.OvenTemp, grid.Rows[1].Cells["Command"].Value);
            Assert.Equal(45, Convert.ToInt32(grid.Rows[1].Cells["Value"].Value));
            Assert.False(ui.IsDirty);

            // Times are held to 0.01 min, so 0.555 becomes 0.56, and the edit raises DirtyEvent.
            grid.Rows[0].Cells["Time"].Value = 0.555;   // rounded to 0.01 min
            Assert.True(dirty > 0);

            TimeProgramUI.TimeProramUIData data;
            ui.GetData(out data);
            // After the edit, the off step at 0.56 is the earliest and comes first. Its comment
            // and command type travel with it, and the second step keeps its value 45.
            Assert.Equal(new[] { 0.56, 1.0 }, data.TimeProgram.Select(d => d.Time).ToArray());
            Assert.IsType<Calvetix.BELRARO.CBM20A.LCBase.TimeProgramData.OvenA_Command_Off>(data.TimeProgram[0].Command);
            Assert.Equal("cool down", data.TimeProgram[0].Comment);
            Assert.Equal(45, Convert.ToInt32(data.TimeProgram[1].Command.GetValue()));
        }
        finally { ui.FindForm().Close(); }
    }

    [Fact]
    public void TimeProgram_TimeOutsideTheRange_IsReportedForItsRow()
    {
        var errors = new List<AddErrorInformationEventArgs>();
        TimeProgramUI ui = TimeProgram(errors);
        try
        {
            UltraGrid grid = Field<UltraGrid>(ui, "_ultraGridTimeProgram");
            // 10000 is above the upper limit. The message names the 1-based row index, 2 here for
            // grid row 1, followed by the column and the value.
            grid.Rows[1].Cells["Time"].Value = 10000.0;   // 0.01 .. 9999.9 min
            Assert.Equal("Time program[2]:Time 10000 is out of range.", errors.Last().Message);
            Assert.False(ui.ValidateData());

            grid.Rows[1].Cells["Time"].Value = 9999.9;
            // The most recent report comes from the same row and has an empty message, which shows
            // that 9999.9 is accepted.
            Assert.Equal("", errors.Last(e => e.SenderID == errors.Last().SenderID).Message);
            Assert.True(ui.ValidateData());
        }
        finally { ui.FindForm().Close(); }
    }
}
