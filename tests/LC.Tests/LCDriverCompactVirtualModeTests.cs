/*
 * Drives the virtual-mode configuration UI end to end against in-memory models. SystemModel
 * combines a controller model, an LC module list and a PDA model. Open wires the UI, the interface
 * object, the model and any saved data in that order, and Show puts the UI on a real form. Tests
 * reach private controls by reflection through Field and open dialogs by clicking. Before each
 * click, OnModal arms a timer that scripts the modal window, because the click blocks until that
 * window closes. Check then rethrows any step failure, and every test disposes its form in
 * finally.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.LCDriver.VirtualMode;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinMaskedEdit;
using Xunit;
using CVM = Calvetix.LCDriver.CompactVirtualMode;

/// <summary>
/// Each test builds its own SystemModel, UI and form, so tests share only the static helpers below.
/// </summary>
public class LCDriverCompactVirtualModeTests
{
    // ---- the virtual system model as the CBM20A auto configuration (147) hands it to the UI ----

    class PartModel : CVM.IVirtualAutoConfigurationModifyState
    {
        /// <summary>
        /// Dirty and read-only state that the UI reads from every part model lives here; every
        /// commit in the derived models ends in Changed.
        /// </summary>
        public event EventHandler DirtyEvent, ReadOnlyChanged, DataChanged;
        bool _dirty, _readOnly;
        public bool IsDirty() { return _dirty; }
        public void ClearDirty() { _dirty = false; }
        /// <summary>
        /// The setter always raises ReadOnlyChanged, even when the value is unchanged.
        /// </summary>
        public bool ReadOnly { get { return _readOnly; } set { _readOnly = value; Raise(ReadOnlyChanged); } }
        public void Initialize() { }
        /// <summary>
        /// DataChanged is raised before DirtyEvent, so a listener reacting to dirtiness already
        /// sees the new data.
        /// </summary>
        protected void Changed() { _dirty = true; Raise(DataChanged); Raise(DirtyEvent); }
        /// <summary>
        /// Raising is skipped when no handler is attached.
        /// </summary>
        void Raise(EventHandler handler) { if (handler != null) handler(this, EventArgs.Empty); }
    }

    /// <summary>
    /// A part holding exactly one module; its model choices and summary come from the static Types
    /// and UIData tables.
    /// </summary>
    class SingleModel : PartModel
    {
        public ModuleInformation Info;
        public void SetInitialModuleInformation(ModuleInformation info) { Info = info; }
        public ModuleInformation GetModuleInformation() { return Info; }
        /// <summary>
        /// Choices depend only on ModuleID, so changing the TypeID keeps the same list.
        /// </summary>
        public List<ModelType> GetAvailableModelTypes() { return Types(Info.ModuleID); }
        public CVM.ModuleUIData GetModuleUIData() { return UIData(Info); }
        /// <summary>
        /// The whole ModuleInformation is replaced; dialog edits reach the model only through this
        /// call.
        /// </summary>
        public void CommitModuleInfo(ModuleInformation info) { Info = info; Changed(); }
    }

    class SysconModel : SingleModel, CVM.IVirtualSysconConfigurationModel
    {
        public event EventHandler ControllerTypeChanged;
        public CVM.SysconSettings SysconSettings { get; set; }
        /// <summary>
        /// A reset confirmation is wanted only when the chosen model differs from the stored
        /// TypeID, e.g. stored 0 and chosen 1 returns true.
        /// </summary>
        public bool DataResetConfirmationRequired(int modelID) { return modelID != Info.TypeID; }
        /// <summary>
        /// Unlike CommitModuleInfo, this does not call Changed and leaves the dirty flag as it is.
        /// </summary>
        public void CommitSysconSettings(CVM.SysconSettings settings) { SysconSettings = settings; }
    }

    class PdaModel : SingleModel, CVM.IVirtualPDAConfigurationModel
    {
        public bool Supported { get; set; }
        public CVM.PDASettings PDASettings { get; set; }
        /// <summary>
        /// Replaces the settings with a new object and the info with a fresh default for module 8,
        /// then marks the model dirty.
        /// </summary>
        public void RemovePDA() { PDASettings = new CVM.PDASettings(); Info = Default(8); Changed(); }
        /// <summary>
        /// Sets Use and the address on the existing settings object before committing, so
        /// GetAutoConfigurationData lists the PDA afterwards; PDASettings must not be null.
        /// </summary>
        public void CommitModuleInfo(ModuleInformation info, string ipAddress) { PDASettings.Use = true; PDASettings.IPAddress = ipAddress; CommitModuleInfo(info); }
    }

    class ModulesModel : PartModel, CVM.IVirtualLCModulesConfigurationModel
    {
        public List<ModuleInformation> Modules = new List<ModuleInformation>();
        ModuleInformation _editing;
        int _ports;
        public List<CVM.Component> InitialLCComponents { get; set; }
        /// <summary>
        /// A component stays available while fewer listed modules share its ModuleID than its
        /// MaxNumber, e.g. a component with MaxNumber 1 drops out once one such module is added.
        /// </summary>
        public List<CVM.Component> AvailableLCComponents { get { return InitialLCComponents.FindAll(c => Modules.Count(m => m.ModuleID == c.ModuleID) < c.MaxNumber); } }
        /// <summary>
        /// Must run before modules are added: _ports is zero until then, so CanAddModule refuses
        /// everything.
        /// </summary>
        public void InitializeModulesSettings(int maxPortNumber, List<CVM.Component> components) { _ports = maxPortNumber; InitialLCComponents = components; }
        /// <summary>
        /// Loading goes through ModuleAdded, so entries beyond the port count are dropped and every
        /// loaded module marks the model dirty.
        /// </summary>
        public void SetInitialModuleList(List<ModuleInformation> moduleList) { moduleList.ForEach(ModuleAdded); }
        /// <summary>
        /// A module past the port count is ignored and no event is raised.
        /// </summary>
        public void ModuleAdded(ModuleInformation info) { if (CanAddModule()) { Modules.Add(info); Changed(); } }
        /// <summary>
        /// Changed is raised even when the module was not in the list.
        /// </summary>
        public void ModuleRemoved(ModuleInformation info) { Modules.Remove(info); Changed(); }
        public bool CanAddModule() { return Modules.Count < _ports; }
        public List<ModuleInformation> GetModuleList() { return Modules; }
        /// <summary>
        /// Must precede CommitModuleInfo, which finds this module by IndexOf.
        /// </summary>
        public void SpecifyModuleInfoEditing(ModuleInformation info) { _editing = info; }
        /// <summary>
        /// The new info is written at the edited module's index, so the module keeps its position;
        /// if the edited module is not listed, the index is -1 and the assignment throws.
        /// </summary>
        public void CommitModuleInfo(ModuleInformation info) { Modules[Modules.IndexOf(_editing)] = info; Changed(); }
        public ModuleInformation CreateDefaultModuleInformation(int moduleID) { return Default(moduleID); }
        public List<ModelType> GetAvailableModelTypes(int moduleID) { return Types(moduleID); }
        public CVM.ModuleUIData GetModuleUIData(ModuleInformation info) { return UIData(info); }
    }

    class SystemModel : CVM.IVirtualAutoConfigurationModel
    {
        /// <summary>
        /// The controller starts with default module 1 and a preset address. The PDA starts
        /// supported but with an empty settings object, and tests replace PDASettings when they
        /// need it in use.
        /// </summary>
        public readonly SysconModel Syscon = new SysconModel { Info = Default(1), SysconSettings = new CVM.SysconSettings { IPAddress = "10.0.0.1" } };
        public readonly ModulesModel Modules = new ModulesModel();
        public readonly PdaModel Pda = new PdaModel { Info = Default(8), PDASettings = new CVM.PDASettings(), Supported = true };

        public SystemModel()
        {
            // Three ports cap the LC module list at three; the two components are what the module
            // dialog offers to add.
            Modules.InitializeModulesSettings(3, new List<CVM.Component> { new CVM.Component(2, "Pump", 2), new CVM.Component(3, "Autosampler", 1) });
        }

        public CVM.IVirtualSysconConfigurationModel SysconModel { get { return Syscon; } }
        public CVM.IVirtualLCModulesConfigurationModel LCModulesModel { get { return Modules; } }
        public CVM.IVirtualPDAConfigurationModel PDAModel { get { return Pda; } }

        /// <summary>
        /// The order is fixed: controller first, then LC modules in insertion order, then the PDA
        /// only while its settings are marked in use. The first test expects 1:0 2:1 3:0 8:0 from
        /// this.
        /// </summary>
        public VirtualAutoConfigurationData GetAutoConfigurationData()
        {
            var list = new List<ModuleInformation> { Syscon.Info };
            list.AddRange(Modules.Modules);
            if (Pda.PDASettings.Use) list.Add(Pda.Info);
            return new VirtualAutoConfigurationData { ModuleList = list };
        }

        /// <summary>
        /// First throws when no entry has ModuleID 1. Every entry other than 1 and 8 goes to the
        /// modules model, and the PDA entry is never read back, so the PDA keeps its own info.
        /// </summary>
        public void SetAutoConfigurationData(VirtualAutoConfigurationData data)
        {
            Syscon.Info = data.ModuleList.First(m => m.ModuleID == 1);
            Modules.SetInitialModuleList(data.ModuleList.Where(m => m.ModuleID != 1 && m.ModuleID != 8).ToList());
        }

        /// <summary>
        /// Writes straight into both settings objects, which must already exist.
        /// </summary>
        public void SetConnectionInfo(string ipAddress, string pdaIpAddress)
        {
            Syscon.SysconSettings.IPAddress = ipAddress;
            Pda.PDASettings.IPAddress = pdaIpAddress;
        }
    }

    /// <summary>
    /// Type IDs are positions in each list starting at 0, matching the TypeID given to Saved. Every
    /// ModuleID other than 1, 2 or 3 falls to the single detector type, which is how module 8 gets
    /// it.
    /// </summary>
    static List<ModelType> Types(int moduleID)
    {
        switch (moduleID)
        {
            case 1: return new List<ModelType> { new ModelType(0, "CBM-20A"), new ModelType(1, "CBM-20Alite") };
            case 2: return new List<ModelType> { new ModelType(0, "LC-20AD"), new ModelType(1, "LC-20AT") };
            case 3: return new List<ModelType> { new ModelType(0, "SIL-20A") };
            default: return new List<ModelType> { new ModelType(0, "SPD-M20A") };
        }
    }

    /// <summary>
    /// A serial-number detail limited to the given model type IDs; Value and UIData find it by the
    /// ID SerialNo.
    /// </summary>
    static DetailDataBase Serial(params int[] types)
    {
        return DetailDataBase.Create<string>("SerialNo", "Serial number", "", "", "", null, null, "", types.ToList());
    }

    /// <summary>Default module information with details as 147's data creators make them.</summary>
    static ModuleInformation Default(int moduleID)
    {
        var info = new ModuleInformation { ModuleID = moduleID, DetailList = new List<DetailDataBase>() };
        switch (moduleID)
        {
            case 1:
                // Module 1 gets two ROMVersion details under one ID, one per model type. The
                // versions offered therefore follow TypeID: type 0 has two, type 1 one.
                info.DetailList.Add(DetailDataBase.Create<string>("ROMVersion", "ROM version", "1.00", "", "", new List<string> { "1.00", "1.10" }, null, "", new List<int> { 0 }));
                info.DetailList.Add(DetailDataBase.Create<string>("ROMVersion", "ROM version", "2.00", "", "", new List<string> { "2.00" }, null, "", new List<int> { 1 }));
                info.DetailList.Add(Serial(0, 1));
                break;
            case 2:
                info.DetailList.Add(Serial(0, 1));
                // No model ID list is passed, so the module dialog shows this detail for every
                // model.
                info.DetailList.Add(DetailDataBase.Create<int>("Mixer", "Mixer", 0, 0, 1, new List<int> { 0, 1 }, new List<string> { "Standard", "Semi-micro" }));
                // Tied to type 1 only, so the edit test sees this row appear after switching to
                // the second model.
                info.DetailList.Add(DetailDataBase.Create<bool>("Degasser", "Degasser", false, false, true, null, null, "", new List<int> { 1 }));
                break;
            case 3:
                info.DetailList.Add(Serial(0));
                // The range 1 to 100 is what the out-of-range test crosses with 500.
                info.DetailList.Add(DetailDataBase.Create<double>("LoopVolume", "Loop volume", 20.0, 1.0, 100.0, null, null, "uL"));
                break;
            default:
                info.DetailList.Add(Serial(0));
                info.DetailList.Add(DetailDataBase.Create<int>("Slit", "Slit width", 1, 1, 8, null, null));
                // Tied to int.MaxValue, a type ID that no list in Types has, so this detail never
                // matches a real model.
                info.DetailList.Add(DetailDataBase.Create<string>("PDA_Address", "IP address", "", "", "", null, null, "", new List<int> { int.MaxValue }));
                break;
        }
        return info;
    }

    static CVM.ModuleUIData UIData(ModuleInformation info)
    {
        // Single throws when TypeID is not among the module's types; the second value is the
        // serial text the summary labels show.
        return new CVM.ModuleUIData("", Types(info.ModuleID).Single(t => t.ID == info.TypeID).Text, info.DetailList.First(d => d.ID == "SerialNo").GetValueText());
    }

    /// <summary>
    /// E.g. Saved(2, 1, "P1") is a module 2 default switched to its second type with serial P1.
    /// </summary>
    static ModuleInformation Saved(int moduleID, int typeID, string serial)
    {
        ModuleInformation info = Default(moduleID);
        info.TypeID = typeID;
        info.DetailList.First(d => d.ID == "SerialNo").SetValue(serial);
        return info;
    }

    static string Value(ModuleInformation info, string id)
    {
        // A detail matches when it has no model ID list or its list holds the current TypeID. For
        // module 1 with TypeID 1, the first ROMVersion entry (list {0}) is skipped and the second
        // yields 2.00.
        return info.DetailList.First(d => d.ID == id && (d.PossibleModelIDs == null || d.PossibleModelIDs.Contains(info.TypeID))).GetValueText();
    }

    // ---- helpers: the forms ----

    static T Field<T>(object owner, string name)
    {
        // Walks the base types because GetField does not return private fields that a base class
        // declares.
        for (Type t = owner.GetType(); t != null; t = t.BaseType)
        {
            FieldInfo f = t.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            if (f != null) return (T)f.GetValue(owner);
        }
        // Reached only when no type in the chain declares the field.
        throw new MissingFieldException(owner.GetType().Name, name);
    }

    /// <summary>
    /// Builds the configuration UI as the offline auto configuration (147) does: UI, IF, model, then
    /// the saved configuration (if any).
    /// </summary>
    static CVM.AutoConfigurationUI Open(SystemModel model, out CVM.AutoConfigurationIF config, params ModuleInformation[] saved)
    {
        var ui = new CVM.AutoConfigurationUI { Dock = DockStyle.Fill };
        config = new CVM.AutoConfigurationIF(ui);
        config.SetModel(model);
        // Data is loaded only when some was passed, so the other tests start from the model's
        // defaults.
        if (saved.Length > 0) config.SetVirtualAutoConfigurationData(new VirtualAutoConfigurationData { ModuleList = saved.ToList() });
        return ui;
    }

    /// <summary>
    /// The host shows the UI. (Mono's binding reads the view models when the form is shown; it does
    /// not follow their later PropertyChanged.)
    /// </summary>
    static Form Show(Control ui)
    {
        var form = new Form { Width = 400, Height = 500 };
        form.Controls.Add(ui);
        form.Show();
        // DoEvents handles the pending messages from showing the form before the test reads any
        // control.
        Application.DoEvents();
        return form;
    }

    static void Click(Control control)
    {
        // Control has no public member that raises Click, so the protected OnClick is invoked; the
        // views tested here open their dialogs on it.
        typeof(Control).GetMethod("OnClick", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    /// <summary>
    /// Runs <paramref name="step"/> on the next modal window (dialog or message box) once it is open;
    /// a failing step closes the window and is rethrown by <see cref="Check"/>.
    /// </summary>
    static List<Exception> OnModal(Action<Form> step)
    {
        var errors = new List<Exception>();
        // Windows that are already modal are remembered, so a nested call waits for a new window
        // rather than its parent dialog.
        var seen = Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList();
        // This is the Windows Forms timer: it ticks on the UI thread, which keeps pumping messages
        // inside the modal loop, so the step runs while the click is still blocked.
        var timer = new Timer { Interval = 100 };
        int ticks = 0;
        timer.Tick += delegate
        {
            Form modal = Application.OpenForms.Cast<Form>().LastOrDefault(f => f.Modal && !seen.Contains(f));
            // After 50 empty ticks of 100 ms, about five seconds, the timer stops and records a
            // timeout for Check.
            if (modal == null) { if (++ticks > 50) { timer.Stop(); errors.Add(new TimeoutException("no dialog")); } return; }
            // Stopping before the step keeps a step that opens another dialog from re-entering
            // this handler.
            timer.Stop();
            // A failing step closes the window so that the blocked click returns and Check can
            // report the error.
            try { step(modal); }
            catch (Exception e) { errors.Add(e); modal.Close(); }
        };
        timer.Start();
        // The list fills later and should be passed to Check only after the blocking call returns.
        return errors;
    }

    static void Check(List<Exception> errors)
    {
        if (errors.Count > 0) throw new AggregateException(errors);
    }

    static List<Control> Rows(Form dialog)
    {
        // Detail rows are the controls of the dialog's settings table, in the order the dialog
        // added them.
        return Field<TableLayoutPanel>(dialog, "tableLayoutPanelModuleSettings").Controls.Cast<Control>().ToList();
    }

    static Control Row(Form dialog, string name)
    {
        // Matches by label prefix because labels end in a colon, as the PDA test shows; Single
        // throws on no match or several.
        return Rows(dialog).Single(r => Field<UltraLabel>(r, "ultraLabel").Text.StartsWith(name));
    }

    // ---- job: a compact virtual system is configured without hardware ----

    [Fact]
    public void OfflineSystem_ModulesChosenInTheDialogsMakeTheConfiguration()
    {
        var model = new SystemModel();
        CVM.AutoConfigurationIF config;
        // A type 0 controller and a type 1 pump are loaded before the form is shown.
        CVM.AutoConfigurationUI ui = Open(model, out config, Saved(1, 0, "L201"), Saved(2, 1, "P1"));
        Form form = Show(ui);
        try
        {

            // The forms show the saved controller and pump.
            var syscon = Field<Control>(ui, "systemControllerSettingsView");
            Assert.Equal("CBM-20A L201", Field<UltraLabel>(syscon, "ultraLabelModuleName").Text + " " + Field<UltraLabel>(syscon, "ultraLabelSerialNumber").Text);
            var modules = Field<Control>(ui, "lcModulesSettingsView");
            // _summaryViews holds one view per LC module; only the pump is loaded so far.
            var row = Field<System.Collections.IList>(modules, "_summaryViews").Cast<Control>().Single();
            Assert.Equal("LC-20AT P1", Field<UltraLabel>(row, "ultraLabelModuleName").Text + " " + Field<UltraLabel>(row, "ultraLabelSerialNumber").Text);

            // An autosampler is chosen in the module dialog and its details are filled in.
            var errors = OnModal(dialog =>
            {
                // Choosing module ID 3 refills the model list and the detail rows for that module.
                Field<UltraComboEditor>(dialog, "ultraComboEditorModules").Value = 3;
                Assert.Equal(new[] { "SIL-20A" }, Field<UltraComboEditor>(dialog, "ultraComboEditorModels").Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DisplayText));
                Field<UltraTextEditor>(Row(dialog, "Loop volume"), "ultraTextEditor").Text = "50";
                Field<UltraTextEditor>(Row(dialog, "Serial number"), "ultraTextEditor").Text = "S7";
                Field<UltraButton>(dialog, "ultraButtonOK").PerformClick();
            });
            // This click blocks until the armed step presses OK; errors are read only after it
            // returns.
            Field<UltraButton>(modules, "ultraButtonAdd").PerformClick();
            Check(errors);

            // The PDA gets its address in its own dialog.
            errors = OnModal(dialog =>
            {
                Field<UltraMaskedEdit>(dialog, "ultraMaskedEditIPAddress").Text = "10.0.0.2";
                Field<UltraButton>(dialog, "ultraButtonOK").PerformClick();
            });
            // On OK the PDA is committed with the typed address and marked in use, so it joins the
            // configuration.
            Click(Field<Control>(ui, "pdaDetectorSettingsView"));
            Check(errors);

            Assert.Equal(2, Field<System.Collections.IList>(modules, "_summaryViews").Count);
            Assert.True(ui.ValidateSettings());
            Assert.True(ui.IsDirty());
            VirtualAutoConfigurationData data = config.GetVirtualAutoConfigurationData();
            // The order is controller, pump, new autosampler and then the PDA, following
            // GetAutoConfigurationData.
            Assert.Equal("1:0 2:1 3:0 8:0", string.Join(" ", data.ModuleList.Select(m => m.ModuleID + ":" + m.TypeID)));
            // Index 2 is the autosampler added through the dialog, with both typed details kept.
            Assert.Equal("50 S7", Value(data.ModuleList[2], "LoopVolume") + " " + Value(data.ModuleList[2], "SerialNo"));
            string ipAddress, pdaIpAddress;
            config.GetConnectionInfo(out ipAddress, out pdaIpAddress);
            // The controller address comes from the model's initial settings, the PDA address from
            // the dialog.
            Assert.Equal("10.0.0.1 10.0.0.2", ipAddress + " " + pdaIpAddress);
            ui.ClearDirty();
            Assert.False(ui.IsDirty());
        }
        finally { form.Dispose(); }
    }

    // ---- rules the configuration rests on ----

    [Fact]
    public void Addresses_TheControllerIsCheckedAlwaysThePdaOnlyWhenSupportedAndInUse()
    {
        var model = new SystemModel();
        CVM.AutoConfigurationIF config;
        CVM.AutoConfigurationUI ui = Open(model, out config);
        Form form = Show(ui);
        try
        {
            string ipAddress, pdaIpAddress;
            // Both addresses are malformed. The test expects one message box, acknowledged by the
            // armed step, since the PDA is not yet in use.
            config.SetConnectionInfo("10.0.300.1", "bad");
            var errors = OnModal(box => box.DialogResult = DialogResult.OK);
            Assert.False(ui.ValidateSettings());
            Check(errors);

            // A PDA that is not in use keeps neither its address nor its check.
            config.SetConnectionInfo("10.0.0.1", "bad");
            Assert.True(ui.ValidateSettings());
            config.GetConnectionInfo(out ipAddress, out pdaIpAddress);
            // The trailing space shows that the PDA address reads back empty.
            Assert.Equal("10.0.0.1 ", ipAddress + " " + pdaIpAddress);

            // Marking the PDA in use directly on the model brings its bad address back into the
            // check.
            model.Pda.PDASettings.Use = true;
            errors = OnModal(box => box.DialogResult = DialogResult.OK);
            Assert.False(ui.ValidateSettings());
            Check(errors);
            config.GetConnectionInfo(out ipAddress, out pdaIpAddress);
            Assert.Equal("bad", pdaIpAddress);

            // An unsupported PDA counts for nothing, even when marked in use.
            model.Pda.Supported = false;
            Assert.True(ui.ValidateSettings());
            config.GetConnectionInfo(out ipAddress, out pdaIpAddress);
            // With the PDA unsupported, its address reads back empty as well.
            Assert.Equal("", pdaIpAddress);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void ControllerDialog_AnotherModelIsAskedFirstAndBringsItsRomVersions()
    {
        var model = new SystemModel();
        CVM.AutoConfigurationIF config;
        // Starts from a type 0 controller with serial L201.
        CVM.AutoConfigurationUI ui = Open(model, out config, Saved(1, 0, "L201"));
        Form form = Show(ui);
        try
        {
            var syscon = Field<Control>(ui, "systemControllerSettingsView");
            var errors = OnModal(dialog =>
            {
                var roms = Field<UltraComboEditor>(dialog, "ultraComboEditorRomVersion");
                // Type 0 lists the versions of the type-0 ROMVersion detail.
                Assert.Equal(new object[] { "1.00", "1.10" }, roms.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue));
                // The test expects the AD board panel to be shown for the saved type 0.
                Assert.True(Field<UltraPanel>(dialog, "ultraPanelADBoard").Visible);

                // Switching to type 1 swaps the list to the single version of the type-1 detail.
                Field<UltraComboEditor>(dialog, "ultraComboEditorModel").Value = 1;
                Assert.Equal(new object[] { "2.00" }, roms.Items.Cast<Infragistics.Win.ValueListItem>().Select(i => i.DataValue));
                Field<UltraTextEditor>(dialog, "ultraTextEditorSerialNumber").Text = "L305";

                // Declining the reset keeps the dialog open and the model as it was.
                var inner = OnModal(box => box.DialogResult = DialogResult.Cancel);
                Field<UltraButton>(dialog, "ultraButtonOK").PerformClick();
                Check(inner);
                Assert.True(dialog.Visible);
                Assert.Equal("0 L201", model.Syscon.Info.TypeID + " " + Value(model.Syscon.Info, "SerialNo"));

                // Accepting the confirmation lets OK commit the new type, serial and ROM version
                // and close the dialog.
                inner = OnModal(box => box.DialogResult = DialogResult.OK);
                Field<UltraButton>(dialog, "ultraButtonOK").PerformClick();
                Check(inner);
            });
            Click(syscon);
            Check(errors);

            // Value picks the type-1 ROMVersion entry, whose only version is 2.00.
            Assert.Equal("1 L305 2.00", model.Syscon.Info.TypeID + " " + Value(model.Syscon.Info, "SerialNo") + " " + Value(model.Syscon.Info, "ROMVersion"));
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void ModuleDialog_EditingShowsTheDetailsOfTheChosenModelAndReplacesTheModule()
    {
        var model = new SystemModel();
        CVM.AutoConfigurationIF config;
        CVM.AutoConfigurationUI ui = Open(model, out config, Saved(1, 0, "L201"), Saved(2, 0, "P1"));
        Form form = Show(ui);
        try
        {
            // The single row is the saved type 0 pump.
            var row = Field<System.Collections.IList>(Field<Control>(ui, "lcModulesSettingsView"), "_summaryViews").Cast<Control>().Single();

            var errors = OnModal(dialog =>
            {
                // Details without model IDs show for every model; the degasser only for LC-20AT.
                Assert.Equal(new[] { "DetailSettingTextUI", "DetailSettingSelectUI" }, Rows(dialog).Select(r => r.GetType().Name));
                // When an existing module is edited, its kind is locked and only the model can
                // change.
                Assert.True(Field<UltraComboEditor>(dialog, "ultraComboEditorModules").ReadOnly);
                // Choosing type 1 adds the degasser row, which is tied to that type.
                Field<UltraComboEditor>(dialog, "ultraComboEditorModels").Value = 1;
                Assert.Equal(new[] { "DetailSettingTextUI", "DetailSettingSelectUI", "DetailSettingCheckUI" }, Rows(dialog).Select(r => r.GetType().Name));
                Field<UltraCheckEditor>(Row(dialog, "Degasser"), "ultraCheckEditor").Checked = true;
                // Index 1 picks the second mixer choice, whose value is 1.
                Field<UltraComboEditor>(Row(dialog, "Mixer"), "ultraComboEditor").SelectedIndex = 1;
                Field<UltraButton>(dialog, "ultraButtonOK").PerformClick();
            });
            // Clicking the summary row opens the edit dialog for that module.
            Click(row);
            Check(errors);

            // The module is replaced in place: still one module, now type 1 with the edited
            // details.
            ModuleInformation edited = model.Modules.Modules.Single();
            Assert.Equal("1 True 1", edited.TypeID + " " + Value(edited, "Degasser") + " " + Value(edited, "Mixer"));
            // The summary row reads its new name through UIData after the commit.
            Assert.Equal("LC-20AT", Field<UltraLabel>(Field<System.Collections.IList>(Field<Control>(ui, "lcModulesSettingsView"), "_summaryViews").Cast<Control>().Single(), "ultraLabelModuleName").Text);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void ModuleDialog_AnOutOfRangeValueKeepsTheDialogOpenAndAddsNothing()
    {
        var model = new SystemModel();
        CVM.AutoConfigurationIF config;
        CVM.AutoConfigurationUI ui = Open(model, out config);
        Form form = Show(ui);
        try
        {
            var errors = OnModal(dialog =>
            {
                Field<UltraComboEditor>(dialog, "ultraComboEditorModules").Value = 3;
                Control loop = Row(dialog, "Loop volume");
                // 500 is above the loop volume's upper bound of 100.
                Field<UltraTextEditor>(loop, "ultraTextEditor").Text = "500";
                // Armed for the message box that the test expects OK to raise for the bad value.
                var inner = OnModal(box => box.DialogResult = DialogResult.OK);
                Field<UltraButton>(dialog, "ultraButtonOK").PerformClick();
                Check(inner);
                Assert.True(dialog.Visible);
                // The error text is read from the row's own ErrorProvider for its text editor.
                Assert.Equal("Enter a value from 1 to 100.", Field<ErrorProvider>(loop, "errorProvider").GetError(Field<UltraTextEditor>(loop, "ultraTextEditor")));
                // Cancel closes without committing, so nothing is added.
                Field<UltraButton>(dialog, "ultraButtonCancel").PerformClick();
            });
            Field<UltraButton>(Field<Control>(ui, "lcModulesSettingsView"), "ultraButtonAdd").PerformClick();
            Check(errors);

            Assert.Empty(model.Modules.Modules);
            // With no module added, Changed never ran and the UI stays clean.
            Assert.False(ui.IsDirty());
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void PdaDialog_ListsOnlyTheDetailsOfItsModelAndCancelKeepsTheModel()
    {
        var model = new SystemModel();
        // The PDA starts in use, so its view offers the dialog and the delete button.
        model.Pda.PDASettings = new CVM.PDASettings { Use = true, IPAddress = "10.0.0.2" };
        CVM.AutoConfigurationIF config;
        CVM.AutoConfigurationUI ui = Open(model, out config);
        Form form = Show(ui);
        try
        {
            var pda = Field<Control>(ui, "pdaDetectorSettingsView");
            var errors = OnModal(dialog =>
            {
                // Unlike the module dialog, details without model IDs stay out.
                Assert.Equal("Serial number:", Field<UltraLabel>(Rows(dialog).Single(), "ultraLabel").Text);
                // Both edits below are made and then thrown away by Cancel.
                Field<UltraMaskedEdit>(dialog, "ultraMaskedEditIPAddress").Text = "10.0.0.9";
                Field<UltraTextEditor>(Rows(dialog).Single(), "ultraTextEditor").Text = "M9";
                Field<UltraButton>(dialog, "ultraButtonCancel").PerformClick();
            });
            Click(pda);
            Check(errors);
            // The stored address is unchanged, and the trailing space shows the serial is still
            // empty.
            Assert.Equal("10.0.0.2 ", model.Pda.PDASettings.IPAddress + " " + Value(model.Pda.Info, "SerialNo"));

            // Deleting drops the PDA from the configuration and hides the delete button.
            var delete = Field<UltraButton>(pda, "ultraButtonDelete");
            delete.PerformClick();
            // DoEvents lets the view handle the model's events before visibility is read.
            Application.DoEvents();
            Assert.False(delete.Visible);
            // Only the controller remains, since the PDA is no longer in use.
            Assert.Equal(new[] { 1 }, config.GetVirtualAutoConfigurationData().ModuleList.Select(m => m.ModuleID));
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void ReadOnly_HidesAddAndDeleteAndLocksTheDialogs()
    {
        var model = new SystemModel();
        model.Pda.PDASettings = new CVM.PDASettings { Use = true, IPAddress = "10.0.0.2" };
        CVM.AutoConfigurationIF config;
        CVM.AutoConfigurationUI ui = Open(model, out config, Saved(1, 0, "L201"), Saved(2, 0, "P1"));
        // Read-only is set after the saved data is loaded and before the form is shown.
        ui.SetReadOnly(true);
        Form form = Show(ui);
        try
        {

            var modules = Field<Control>(ui, "lcModulesSettingsView");
            var row = Field<System.Collections.IList>(modules, "_summaryViews").Cast<Control>().Single();
            Assert.False(Field<UltraButton>(modules, "ultraButtonAdd").Visible);
            Assert.False(Field<UltraButton>(row, "ultraButtonDelete").Visible);
            // The PDA view hides delete too, although its PDA is in use.
            Assert.False(Field<UltraButton>(Field<Control>(ui, "pdaDetectorSettingsView"), "ultraButtonDelete").Visible);

            var errors = OnModal(dialog =>
            {
                // The dialog still opens but cannot change the model or any detail row.
                Assert.False(Field<UltraComboEditor>(dialog, "ultraComboEditorModels").Enabled);
                Assert.False(Field<TableLayoutPanel>(dialog, "tableLayoutPanelModuleSettings").Enabled);
                Field<UltraButton>(dialog, "ultraButtonCancel").PerformClick();
            });
            Click(row);
            Check(errors);
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void PdaDialog_TextThatFailsItsCheckKeepsTheValueOnOK()
    {
        var model = new SystemModel();
        model.Pda.PDASettings = new CVM.PDASettings { Use = true, IPAddress = "10.0.0.2" };
        // Adds an int detail for type 0 with range 1 to 8, giving the PDA dialog a row whose text
        // can fail to parse.
        model.Pda.Info.DetailList.Add(DetailDataBase.Create<int>("TimeConstant", "Time constant", 1, 1, 8, null, null, "", new List<int> { 0 }));
        CVM.AutoConfigurationIF config;
        CVM.AutoConfigurationUI ui = Open(model, out config);
        Form form = Show(ui);
        try
        {
            var errors = OnModal(dialog =>
            {
                // "long" does not parse as an integer.
                Field<UltraTextEditor>(Row(dialog, "Time constant"), "ultraTextEditor").Text = "long";
                Field<UltraButton>(dialog, "ultraButtonOK").PerformClick();
            });
            Click(Field<Control>(ui, "pdaDetectorSettingsView"));
            Check(errors);

            // The detail still reads 1, its value from before the dialog.
            Assert.Equal("1", Value(model.Pda.Info, "TimeConstant"));
        }
        finally { form.Dispose(); }
    }

    [Fact]
    public void ReadOnly_ModulesLoadedAfterwardsShowNoDeleteButton()
    {
        var model = new SystemModel();
        CVM.AutoConfigurationIF config;
        CVM.AutoConfigurationUI ui = Open(model, out config);
        // Here SetReadOnly comes before loading, so row views created by the later load must take
        // on read-only state themselves.
        ui.SetReadOnly(true);
        config.SetVirtualAutoConfigurationData(new VirtualAutoConfigurationData { ModuleList = new List<ModuleInformation> { Saved(1, 0, "L201"), Saved(2, 0, "P1") } });
        Form form = Show(ui);
        try
        {
            var row = Field<System.Collections.IList>(Field<Control>(ui, "lcModulesSettingsView"), "_summaryViews").Cast<Control>().Single();
            Assert.False(Field<UltraButton>(row, "ultraButtonDelete").Visible);
        }
        finally { form.Dispose(); }
    }
}
