/*
 * Drives the virtual-mode auto configuration form through reflection on its private controls,
 * checking that modules chosen by clicking, typing and selecting come out as the expected
 * configuration data. Each UI test builds an initialization record with Information, shows the
 * control with Show, acts through Add, Rows and Field, then reads the result with Produce and
 * flattens it with Summary into ModuleID:TypeID@PortNo tokens. Answer must be armed before any
 * step that raises a confirmation box, because the box blocks the test thread until a timer tick
 * closes it. The remaining tests exercise detail values directly: range checks, text conversion
 * and which values may pass between details.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Serialization;
using Calvetix.LCDriver.VirtualMode;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Xunit;

public class LCDriverVirtualModeTests
{
    // ---- helpers: the virtual configuration the CBM20A auto configuration (147) hands to the UI ----

    static T Field<T>(object owner, string name)
    {
        // Walks up the base types because GetField with NonPublic only finds private fields
        // declared on the exact type queried, so a private field of a base control would otherwise
        // be missed; the first match wins, so a derived field hides a base field of the same name.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reached when no type in the chain declares the name, so a renamed control field fails
        // the test here with the type and field name instead of as a null further on.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    static Form Show(Control control)
    {
        // A form is shown as it is; any other control is placed in a new 900 by 760 form so that
        // it gets a window handle and lays out as it would on screen.
        Form form = control as Form ?? new Form { Width = 900, Height = 760 };
        if (form != control) form.Controls.Add(control);
        form.Show();
        // Pumps pending messages so that handle creation and layout finish before the caller
        // inspects or drives the controls.
        Application.DoEvents();
        return form;
    }

    static VirtualSystemConfiguration.PortInformation Port(string name, int limit, params EnumModuleID[] ids)
    {
        // The connectable module IDs are stored as plain ints, so the enum values are cast here.
        return new VirtualSystemConfiguration.PortInformation { Name = name, Limit = limit, ConnectableModuleID = ids.Select(i => (int)i).ToList() };
    }

    static AddedModuleInformation Module(EnumModuleID id, string name, int max, bool isShow, List<DetailDataBase> details, params string[] types)
    {
        // Model types are numbered by position, so the first name passed becomes TypeID 0 and the
        // second TypeID 1, which is what the TypeID values in Saved and Summary refer to.
        return new AddedModuleInformation
        {
            ModuleID = (int)id, ModuleName = name, MaxCount = max, IsShow = isShow, DetailDataList = details,
            TypeList = types.Select((t, i) => new ModelType(i, t)).ToList()
        };
    }

    static List<DetailDataBase> PumpDetails()
    {
        // A fresh list on every call, so no two modules or slot entries share detail objects. The
        // degasser is limited to model ID 1, which is why the detail dialog for a TypeID 0 pump
        // shows only two rows.
        return new List<DetailDataBase>
        {
            DetailDataBase.Create<int>("FlowLines", "Solvent lines", 1, 1, 4, null, null),
            DetailDataBase.Create<int>("Mixer", "Mixer", 0, 0, 2, new List<int> { 0, 1, 2 }, new List<string> { "Standard", "Semi-micro" }),
            DetailDataBase.Create<bool>("Degasser", "Degasser", false, false, true, null, null, "", new List<int> { 1 }),
        };
    }

    /// <summary>
    /// Controller type 0 (CBM-20A): one port group of <paramref name="portLimit"/> modules and two
    /// analog inputs; type 1 (CBM-20Alite): 4 ports and a built-in option slot (PortNo 5).
    /// </summary>
    static InitializeInformation Information(int portLimit, params ModuleInformation[] initial)
    {
        // The controller address set here is what GetConnectionInfo is expected to hand back
        // unchanged.
        var info = new InitializeInformation { IPAddress = "192.168.200.99" };
        info.SystemConfiguration = new VirtualSystemConfiguration { SystemName = "Virtual system" };
        var general = new[] { EnumModuleID.Pump, EnumModuleID.Autosampler, EnumModuleID.Oven, EnumModuleID.Detector, EnumModuleID.SubController };
        // Ports are keyed by controller TypeID: type 0 gets the general port with the caller's
        // limit plus two analog inputs, type 1 gets four general ports and no analog port, which
        // the tests check through which panels are visible.
        info.SystemConfiguration.PortList = new Dictionary<int, List<VirtualSystemConfiguration.PortInformation>>
        {
            { 0, new List<VirtualSystemConfiguration.PortInformation> { Port("Port", portLimit, general), Port("Analog", 2, EnumModuleID.Analog) } },
            { 1, new List<VirtualSystemConfiguration.PortInformation> { Port("Port", 4, general) } },
        };
        // Add buttons are expected only for modules with IsShow true; the controller, PDA and
        // analog entries are handled by their own panels. MaxCount feeds the counters such as Pump
        // (2/4).
        info.ModuleList = new List<AddedModuleInformation>
        {
            Module(EnumModuleID.SystemController, "System controller", 1, false, new List<DetailDataBase> { DetailDataBase.Create<string>("SerialNo", "Serial number", "", "", "", null, null) }, "CBM-20A", "CBM-20Alite"),
            Module(EnumModuleID.PDA, "PDA detector", 1, false, new List<DetailDataBase> { DetailDataBase.Create<string>(AutoConfigurationUI.DetailID_PdaIpAddress, "IP address", "", null, null, null, null) }, "SPD-M20A"),
            Module(EnumModuleID.Pump, "Pump", 4, true, PumpDetails(), "LC-20AD", "LC-20AT"),
            Module(EnumModuleID.Autosampler, "Autosampler", 1, true, new List<DetailDataBase> { DetailDataBase.Create<double>("LoopVolume", "Loop volume", 20.0, 1.0, 20.0, null, null, "uL") }, "SIL-20A"),
            Module(EnumModuleID.Oven, "Column oven", 4, true, null, "CTO-20A"),
            Module(EnumModuleID.Detector, "Detector", 2, true, null, "SPD-20A", "RF-20A"),
            Module(EnumModuleID.Analog, "Analog input", 2, false, null, "AD"),
            Module(EnumModuleID.SubController, "Subcontroller", 2, true, null, "FCV"),
        };
        // The slot list starts with a None entry on PortNo 5 so that index 0 of the slot combo
        // means empty; indexes 1 and 2 are the two pump models with TypeID 0 and 1.
        var slot = new InternalPortInformation.InternalPortModuleInformationList { InternalModuleList = new List<InternalPortInformation.InternalPortModuleInformation>() };
        slot.InternalModuleList.Add(new InternalPortInformation.InternalPortModuleInformation { DisplayName = "None", ModuleData = new ModuleInformation { PortNo = 5 } });
        for (int type = 0; type < 2; type++)
        {
            slot.InternalModuleList.Add(new InternalPortInformation.InternalPortModuleInformation
            {
                DisplayName = type == 0 ? "LC-20AD" : "LC-20AT",
                ModuleData = new ModuleInformation { ModuleID = (int)EnumModuleID.Pump, TypeID = type, PortNo = 5, DetailList = PumpDetails() }
            });
        }
        // Only controller type 1 has an internal port, so switching to type 0 is expected to hide
        // the slot panel.
        info.InternalPortList = new InternalPortInformation { InternalPortList = new Dictionary<int, InternalPortInformation.InternalPortModuleInformationList> { { 1, slot } } };
        // The saved modules the form starts from; a new system passes just the controller.
        info.InitialAutoConfiguration = new VirtualAutoConfigurationData { ModuleList = initial.ToList() };
        return info;
    }

    static ModuleInformation Saved(EnumModuleID id, int type, int portNo)
    {
        // Details stay null, as in a saved record that carries only identity and position.
        return new ModuleInformation { ModuleID = (int)id, TypeID = type, PortNo = portNo };
    }

    static ModuleAddUI AddButton(AutoConfigurationUI ui, EnumModuleID id)
    {
        // Searches the six add-button controls for the first visible one bound to the module;
        // First throws when the module has no visible button, for example the PDA or the analog
        // input.
        return Enumerable.Range(1, 6).Select(i => Field<ModuleAddUI>(ui, "_moduleAddUI" + i)).First(m => m.Visible && m.ModuleID == (int)id);
    }

    static void Add(AutoConfigurationUI ui, EnumModuleID id)
    {
        // Clicking the button goes through the same enabled check and event handler that a user
        // click would.
        Field<UltraButton>(AddButton(ui, id), "_ultraButton").PerformClick();
        Application.DoEvents();
    }

    static List<ModuleAutoConfigurationUI> Rows(AutoConfigurationUI ui, string table)
    {
        var panel = Field<TableLayoutPanel>(ui, table);
        // Takes the control in column 0 of each row and drops empty cells and other controls, so
        // the list follows the table's row order, not the order in which modules were added.
        return Enumerable.Range(0, panel.RowCount).Select(r => panel.GetControlFromPosition(0, r)).OfType<ModuleAutoConfigurationUI>().ToList();
    }

    static VirtualAutoConfigurationData Produce(IVirtualAutoConfigurationUI ui)
    {
        VirtualAutoConfigurationData data;
        // The interface returns its data through an out parameter; this wraps it so assertions can
        // chain on the result.
        ui.GetInformation(out data);
        return data;
    }

    static string Summary(VirtualAutoConfigurationData data)
    {
        // Flattens each module to ModuleID:TypeID@PortNo in list order; a type 0 controller on
        // port 0 reads 1:0@0, so order and port numbers are asserted together.
        return string.Join(" ", data.ModuleList.Select(m => m.ModuleID + ":" + m.TypeID + "@" + m.PortNo));
    }

    /// <summary>Answers the next message box with the given button (the code asks before resetting modules).</summary>
    static void Answer(DialogResult answer)
    {
        // The timer runs on the UI thread, so its ticks fire inside the message box's own modal
        // loop while the test code is blocked in the call that raised the box.
        var timer = new Timer { Interval = 200 };
        int ticks = 0;
        timer.Tick += delegate
        {
            // Gives up after 25 ticks of 200 ms, about five seconds, so a box that never appears
            // does not leave a timer behind to answer some later dialog.
            if (++ticks > 25) timer.Stop();
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
            {
                // Setting DialogResult on a modal form closes it with that result; the timer stops
                // at once, so only one box is answered.
                if (f.Modal) { timer.Stop(); f.DialogResult = answer; }
            }
        };
        timer.Start();
    }

    // ---- job: a virtual system is configured without hardware ----

    [Fact]
    public void VirtualSystem_ModulesChosenInTheFormProduceTheConfiguration()
    {
        // Starts from a bare type 0 controller with an 8-module port, adds four modules, sets the
        // first analog input and enables the PDA, then checks counters, ordering, produced data
        // and an XML round trip.
        var ui = new AutoConfigurationUI();
        Form form = Show(ui);
        try
        {
            ((IVirtualAutoConfigurationUI)ui).Initialize(Information(8, Saved(EnumModuleID.SystemController, 0, 0)));
            Application.DoEvents();

            // The detector is added first, yet the module table is expected to list it last: rows
            // are ordered by module ID (2, 2, 3, 5), not by the order of clicks.
            Add(ui, EnumModuleID.Detector);
            Add(ui, EnumModuleID.Pump);
            Add(ui, EnumModuleID.Pump);
            Add(ui, EnumModuleID.Autosampler);
            // Selecting type 0 on the first analog row is what puts module 7 into the output; the
            // PDA check box and its address put in module 8.
            Field<UltraComboEditor>(Rows(ui, "_tableLayoutPanelAnalogList")[0], "_ultraComboType").Value = 0;
            Field<UltraCheckEditor>(ui, "_ultraCheckPDADetector").Checked = true;
            Field<UltraMaskedEdit>(ui, "_ultraMaskedEditIPAddressPDA").Text = "192.168.200.100";

            Assert.Equal("Pump (2/4)", Field<Label>(AddButton(ui, EnumModuleID.Pump), "_labelModule").Text);
            // Four general modules sit on the port; the analog input and PDA do not count against
            // its limit of 8.
            Assert.Equal("Port (4/8)", Field<Label>(ui, "_labelPort").Text);
            Assert.Equal(new[] { 2, 2, 3, 5 }, Rows(ui, "_tableLayoutPanelModuleList").Select(r => r.ModuleID));
            Assert.True(((IVirtualAutoConfigurationUI)ui).ValidateSettings());

            VirtualAutoConfigurationData data = Produce(ui);
            // Controller first, then the port modules in row order on ports 0 to 3, then the PDA
            // and the analog input, each on port 0 of its own kind.
            Assert.Equal("1:0@0 2:0@0 2:0@1 3:0@2 5:0@3 8:0@0 7:0@0", Summary(data));
            string syscon, pda;
            ((IVirtualAutoConfigurationUI)ui).GetConnectionInfo(out syscon, out pda);
            // The controller address comes from the initialization record and the PDA address from
            // the masked edit.
            Assert.Equal("192.168.200.99 192.168.200.100", syscon + " " + pda);

            // The configuration is stored as XML by the auto configuration: typed details survive.
            var serializer = new XmlSerializer(typeof(VirtualAutoConfigurationData));
            var writer = new StringWriter();
            serializer.Serialize(writer, data);
            // The string detail is expected under its own element name, which shows the serializer
            // writes the typed detail subclass and not only the base type.
            Assert.Contains("<DetailDataString>", writer.ToString());
            var read = (VirtualAutoConfigurationData)serializer.Deserialize(new StringReader(writer.ToString()));
            Assert.Equal(Summary(data), Summary(read));
            // The PDA module's single detail keeps the typed address through the round trip.
            Assert.Equal("192.168.200.100", read.ModuleList.Single(m => m.ModuleID == 8).DetailList.Single().GetValueText());
            // The autosampler's loop volume comes back as a double detail with its default of
            // 20.0.
            Assert.Equal(20.0, ((DetailDataType<double>)read.ModuleList.Single(m => m.ModuleID == 3).DetailList.Single()).Value);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void DetailDialog_OpensWithTheModuleDetailsAndWritesTheEditedValuesIntoTheConfiguration()
    {
        // Opens the detail dialog on a pump row's details for model type 0, edits two values and
        // confirms; the produced data must carry the edits while the module definition keeps its
        // defaults.
        var ui = new AutoConfigurationUI();
        Form form = Show(ui);
        try
        {
            InitializeInformation information = Information(8, Saved(EnumModuleID.SystemController, 0, 0));
            ((IVirtualAutoConfigurationUI)ui).Initialize(information);
            Add(ui, EnumModuleID.Pump);
            ModuleAutoConfigurationUI pump = Rows(ui, "_tableLayoutPanelModuleList").Single();

            var dialog = new ModuleDetailSettingsUI();
            // The second argument is the model TypeID; a detail whose possible model IDs exclude
            // it, here the degasser limited to model 1, gets no row.
            dialog.UpdateUI(pump.DetailDataList, 0);
            Show(dialog);
            // The degasser is offered for LC-20AT (type 1) only.
            var rows = Field<TableLayoutPanel>(dialog, "_tableLayoutPanel").Controls.OfType<DetailSettingUI>().ToList();
            // A detail without candidate values gets a text row, one with candidates gets a select
            // row.
            Assert.Equal(new[] { "DetailSettingTextUI", "DetailSettingSelectUI" }, rows.Select(r => r.GetType().Name));
            Assert.Equal("1", Field<TextBox>(rows[0], "_textBox").Text);
            // The mixer has three candidate values but only two texts, so the third item falls
            // back to the value itself, shown as 2.
            Assert.Equal(new object[] { "Standard", "Semi-micro", "2" }, Field<ComboBox>(rows[1], "_comboBox").Items.Cast<object>());

            // 3.9 is accepted for an int detail and truncated, so the produced solvent line count
            // is 3.
            Field<TextBox>(rows[0], "_textBox").Text = "3.9";
            Field<ComboBox>(rows[1], "_comboBox").SelectedIndex = 1;
            // OK is expected to write every row back into its detail object before the dialog
            // result is set.
            Field<Button>(dialog, "_buttonOK").PerformClick();
            Assert.Equal(DialogResult.OK, dialog.DialogResult);

            List<DetailDataBase> produced = Produce(ui).ModuleList.Single(m => m.ModuleID == 2).DetailList;
            Assert.Equal("3 1 False", string.Join(" ", produced.Select(d => d.GetValueText())));
            // The row's details are copies: the module definition keeps its defaults for the next pump.
            Assert.Equal("1 0 False", string.Join(" ", information.ModuleList.Single(m => m.ModuleID == 2).DetailDataList.Select(d => d.GetValueText())));
        }
        finally { form.Dispose(); }
    }

    // ---- rules the configuration rests on ----

    [Fact]
    public void DetailValidation_ChecksRangesConvertsTextAndReportsTheLimits()
    {
        // Solvent lines accept 1 to 4.
        var lines = (DetailDataType<int>)DetailDataBase.Create<int>("FlowLines", "Solvent lines", 1, 1, 4, null, null);
        object value;
        string message;
        // Text is parsed as a number and then converted, so 3.9 passes and yields 3.
        Assert.True(lines.ValidateData("3.9", out value, out message));
        Assert.Equal(3, value);
        Assert.False(lines.ValidateData("5", out value, out message));
        // The limits in the message come from the detail's minimum and maximum.
        Assert.Equal("Enter a value from 1 to 4.", message);
        Assert.False(lines.ValidateData("abc", out value, out message));
        // A failed conversion leaves the out value null rather than a default.
        Assert.Null(value);

        // No range (min == max) lets every number through.
        var free = (DetailDataType<int>)DetailDataBase.Create<int>("Count", "Count", 0, 0, 0, null, null);
        Assert.True(free.ValidateData("-70", out value, out message));
        // Text that is no number fails even without a range.
        Assert.False(free.ValidateData("abc", out value, out message));
        Assert.False(DetailDataBase.Create<double>("Volume", "Volume", 0.0, 0.0, 0.0, null, null).ValidateData("abc", out value, out message));

        // Doubles get 0.001 of tolerance at both ends.
        var loop = DetailDataBase.Create<double>("LoopVolume", "Loop volume", 20.0, 1.0, 20.0, null, null);
        // 20.0005 lies within 0.001 above the maximum of 20 and passes; 20.002 lies beyond it.
        Assert.True(loop.ValidateData("20.0005", out value, out message));
        Assert.False(loop.ValidateData("20.002", out value, out message));
        // The limits are written without trailing zeros, so 1.0 and 20.0 read as 1 and 20.
        Assert.Equal("Enter a value from 1 to 20.", message);

        var flag = DetailDataBase.Create<bool>("Degasser", "Degasser", false, false, true, null, null);
        // Boolean text matches regardless of case, but only true and false are accepted.
        Assert.True(flag.ValidateData("TRUE", out value, out message));
        Assert.Equal(true, value);
        Assert.False(flag.ValidateData("yes", out value, out message));
    }

    [Fact]
    public void DetailTextRow_RefusesANumberBeyondTheIntRangeWithTheSettingsRange()
    {
        var lines = (DetailDataType<int>)DetailDataBase.Create<int>("FlowLines", "Solvent lines", 1, 1, 4, null, null);
        // The text row edits the detail it is built on, so the detail itself shows whether a
        // refused entry got through.
        var row = new DetailSettingTextUI(lines);
        // Eleven digits exceed the int range; the test expects the usual range message rather than
        // a conversion failure.
        Field<TextBox>(row, "_textBox").Text = "99999999999";
        Assert.False(row.ValidateData());
        object value;
        string message;
        Assert.False(lines.ValidateData("99999999999", out value, out message));
        Assert.Equal("Enter a value from 1 to 4.", message);
        // GetData after a refused entry must leave the stored value at its default of 1.
        row.GetData();
        Assert.Equal("1", lines.GetValueText());
    }

    [Fact]
    public void DetailValues_AreTakenOverOnlyForTheSameIdTypeAndModel()
    {
        // Candidate values 0, 1 and 2 with four texts, offered for model IDs 0 and 1.
        var target = (DetailDataType<int>)DetailDataBase.Create<int>("Mixer", "Mixer", 0, 0, 2, new List<int> { 0, 1, 2 }, new List<string> { "Standard", "Semi-micro", "High", "Extra" }, "", new List<int> { 0, 1 });
        // Candidate texts are cut or padded to the candidates so that indexes match.
        Assert.Equal(new[] { "Standard", "Semi-micro", "High" }, target.GetPossibleValuesText());

        // SetValue refuses a source with another ID, another value type, or no model ID in common,
        // as with model 5 alone.
        Assert.False(target.SetValue(DetailDataBase.Create<int>("Other", "Other", 2, 0, 2, null, null, "", new List<int> { 1 })));
        Assert.False(target.SetValue(DetailDataBase.Create<double>("Mixer", "Mixer", 2.0, 0.0, 2.0, null, null, "", new List<int> { 1 })));
        Assert.False(target.SetValue(DetailDataBase.Create<int>("Mixer", "Mixer", 2, 0, 2, null, null, "", new List<int> { 5 })));
        // Accepted because model 1 is in both lists; value 2 then sits at index 2 of the
        // candidates.
        Assert.True(target.SetValue(DetailDataBase.Create<int>("Mixer", "Mixer", 2, 0, 2, null, null, "", new List<int> { 1, 5 })));
        Assert.Equal(2, target.GetValueIndexInPossibles());

        // A copy has its own model list; its value follows only through SetValue.
        var copy = (DetailDataType<int>)target.Copy(target);
        // Adding to the copy's model list must leave the original's list as it was, so Copy has to
        // build a new list.
        copy.PossibleModelIDs.Add(9);
        Assert.Equal(new[] { 0, 1 }, target.PossibleModelIDs);
        // Index 3 lies outside the three candidates and is refused; index 0 sets the copy to 0
        // while the original keeps 2.
        Assert.False(copy.SetPossibleValueIndex(3));
        Assert.True(copy.SetPossibleValueIndex(0));
        Assert.Equal("0 2", copy.GetValueText() + " " + target.GetValueText());

        // An int is not a double: the value is refused and left as it was.
        var loop = DetailDataBase.Create<double>("LoopVolume", "Loop volume", 20.0, 1.0, 20.0, null, null);
        // The boxed int is not converted to double, so the value stays 20.
        Assert.False(loop.SetValue((object)5));
        Assert.Equal("20", loop.GetValueText());
    }

    [Fact]
    public void PortLimit_DisablesTheAddButtonsOfAFullPortUntilAModuleIsDeleted()
    {
        // A port limit of 2 lets two modules fill the port.
        var ui = new AutoConfigurationUI();
        Form form = Show(ui);
        try
        {
            ((IVirtualAutoConfigurationUI)ui).Initialize(Information(2, Saved(EnumModuleID.SystemController, 0, 0)));
            Add(ui, EnumModuleID.Oven);
            Add(ui, EnumModuleID.Pump);
            var general = new[] { EnumModuleID.Pump, EnumModuleID.Autosampler, EnumModuleID.Oven, EnumModuleID.Detector, EnumModuleID.SubController };
            // A full port disables the add buttons of every module type that connects to it, not
            // only the types already added.
            Assert.All(general, id => Assert.False(Field<UltraButton>(AddButton(ui, id), "_ultraButton").Enabled));
            Assert.Equal("Port (2/2)", Field<Label>(ui, "_labelPort").Text);

            // A third module is refused.
            Field<UltraButton>(AddButton(ui, EnumModuleID.Detector), "_ultraButton").PerformClick();
            // The click on the disabled detector button added nothing, and the rows stay ordered
            // by ID: pump 2, oven 4.
            Assert.Equal(new[] { 2, 4 }, Rows(ui, "_tableLayoutPanelModuleList").Select(r => r.ModuleID));

            // Row 1 is the oven because rows sort by ID; deleting it frees a port and drops the
            // oven counter to 0.
            Field<UltraButton>(Rows(ui, "_tableLayoutPanelModuleList")[1], "_ultraButtonDelete").PerformClick();
            Application.DoEvents();
            Assert.All(general, id => Assert.True(Field<UltraButton>(AddButton(ui, id), "_ultraButton").Enabled));
            Assert.Equal("Column oven (0/4)", Field<Label>(AddButton(ui, EnumModuleID.Oven), "_labelModule").Text);
            Add(ui, EnumModuleID.Detector);
            // After the delete the pump is expected on port 0 and the new detector on port 1, so
            // ports are numbered afresh from the remaining modules.
            Assert.Equal("1:0@0 2:0@0 5:0@1", Summary(Produce(ui)));
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void Addresses_AreCheckedAndAWrongOneStopsTheConfiguration()
    {
        // Checks that an address counts only while its module is used, and that a bad address
        // blocks both validation and producing data.
        var ui = new AutoConfigurationUI();
        Form form = Show(ui);
        try
        {
            ((IVirtualAutoConfigurationUI)ui).Initialize(Information(8, Saved(EnumModuleID.SystemController, 0, 0)));
            // The PDA address counts only while the PDA is checked.
            Assert.True(ui.ValidateSettings());
            Field<UltraCheckEditor>(ui, "_ultraCheckPDADetector").Checked = true;
            // An empty PDA address is invalid once the PDA is enabled, and the error provider
            // marks the field.
            Assert.False(ui.ValidateSettings());
            var pda = Field<UltraMaskedEdit>(ui, "_ultraMaskedEditIPAddressPDA");
            Assert.Equal("Invalid Address", Field<ErrorProvider>(ui, "_errorProvider").GetError(pda));
            pda.Text = "10.0.0.2";
            // An octet of 300 lies outside 0 to 255, so the controller address is refused.
            Field<UltraMaskedEdit>(ui, "_ultraMaskedEditIPAddressSyscon").Text = "10.0.300.1";
            Assert.False(ui.ValidateSettings());
            // Producing data while settings are invalid throws instead of returning a partial
            // configuration.
            Assert.Throws<InvalidOperationException>(() => Produce(ui));
            Field<UltraMaskedEdit>(ui, "_ultraMaskedEditIPAddressSyscon").Text = "10.0.0.1";
            Assert.True(ui.ValidateSettings());
            // With both addresses valid the output holds the controller and the PDA module.
            Assert.Equal("1:0@0 8:0@0", Summary(Produce(ui)));
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void SavedLiteSystem_RestoresTheBuiltInPumpAndSwitchingBackRebuildsThePorts()
    {
        // Starts from a saved type 1 controller with a slot pump and an oven, checks the restore,
        // then switches to type 0 and confirms the reset.
        var ui = new AutoConfigurationUI();
        Form form = Show(ui);
        try
        {
            // Saved as the CBM20A auto configuration stores it: the controller carries its serial number.
            ModuleInformation controller = Saved(EnumModuleID.SystemController, 1, 0);
            // The saved controller carries its own detail list, as a stored configuration would.
            controller.DetailList = new List<DetailDataBase> { DetailDataBase.Create<string>("SerialNo", "Serial number", "L201", "", "", null, null) };
            ((IVirtualAutoConfigurationUI)ui).Initialize(Information(8, controller, Saved(EnumModuleID.Pump, 1, 5), Saved(EnumModuleID.Oven, 0, 0)));
            Application.DoEvents();
            Assert.True(Field<Panel>(ui, "_panelInternalPort").Visible);
            Assert.False(Field<Panel>(ui, "_panelAnalogInputPort").Visible);
            // The slot pump on PortNo 5 is not a row of the module table; only the oven is.
            Assert.Equal(new[] { 4 }, Rows(ui, "_tableLayoutPanelModuleList").Select(r => r.ModuleID));
            // The slot pump still counts against the four pumps allowed.
            Assert.Equal("Pump (1/4)", Field<Label>(AddButton(ui, EnumModuleID.Pump), "_labelModule").Text);
            // The slot pump comes after the port modules and keeps PortNo 5 with its model TypeID
            // 1.
            Assert.Equal("1:1@0 4:0@0 2:1@5", Summary(Produce(ui)));

            // Back to CBM-20A: after the question the slot goes and the analog inputs come.
            var type = Field<UltraComboEditor>(Rows(ui, "_tableLayoutPanelSystemControllerModule")[0], "_ultraComboType");
            // Armed before the change, since the confirmation box blocks until it is answered.
            Answer(DialogResult.Yes);
            type.SelectedIndex = 0;
            Application.DoEvents();
            Assert.False(Field<Panel>(ui, "_panelInternalPort").Visible);
            Assert.True(Field<Panel>(ui, "_panelAnalogInputPort").Visible);
            // Answering yes empties the module table; the oven goes along with the slot pump.
            Assert.Empty(Rows(ui, "_tableLayoutPanelModuleList"));
            Assert.Equal("1:0@0", Summary(Produce(ui)));
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void ControllerChange_IsAskedFirstAndOffersTheBuiltInSlotOfTheLiteController()
    {
        // A type 0 system with one oven tries to switch to type 1 twice: refused first, then
        // accepted.
        var ui = new AutoConfigurationUI();
        Form form = Show(ui);
        try
        {
            // The CBM20A auto configuration starts a new system with a bare controller.
            ((IVirtualAutoConfigurationUI)ui).Initialize(Information(8, Saved(EnumModuleID.SystemController, 0, 0)));
            Add(ui, EnumModuleID.Oven);
            var type = Field<UltraComboEditor>(Rows(ui, "_tableLayoutPanelSystemControllerModule")[0], "_ultraComboType");

            // Answering no must put the combo back to type 0 and leave the oven in place.
            Answer(DialogResult.No);
            type.SelectedIndex = 1;
            Application.DoEvents();
            Assert.Equal(0, type.SelectedIndex);
            Assert.Equal("1:0@0 4:0@0", Summary(Produce(ui)));

            Answer(DialogResult.Yes);
            // With yes the switch goes through and the oven is removed, as its counter back at 0
            // shows.
            type.SelectedIndex = 1;
            Application.DoEvents();
            Assert.True(Field<Panel>(ui, "_panelInternalPort").Visible);
            Assert.False(Field<Panel>(ui, "_panelAnalogInputPort").Visible);
            Assert.Equal("Column oven (0/4)", Field<Label>(AddButton(ui, EnumModuleID.Oven), "_labelModule").Text);
            // The slot offers "None" first; choosing a pump takes one of the four pumps.
            var slot = Field<UltraComboEditor>(Rows(ui, "_tableLayoutPanelInternalPort").Single(), "_ultraComboType");
            // Item order follows the slot list built in Information, so index 2 is the pump with
            // TypeID 1.
            Assert.Equal(new[] { "None", "LC-20AD", "LC-20AT" }, slot.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText));
            slot.SelectedIndex = 2;
            Application.DoEvents();
            Assert.Equal("Pump (1/4)", Field<Label>(AddButton(ui, EnumModuleID.Pump), "_labelModule").Text);
            // Only the controller, now type 1, and the slot pump on PortNo 5 remain.
            Assert.Equal("1:1@0 2:1@5", Summary(Produce(ui)));
        }
        finally { form.Dispose(); }
    }
}
