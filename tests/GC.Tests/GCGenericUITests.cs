/*
 * Tests for a sample oven method: it is wrapped in view models, and the tests check how edits are
 * validated, flag the form dirty and are written back to the data with SetDataTo. The helper
 * classes at the top are shared fixtures. OvenMethod and ProgramRow supply the data, RampNames and
 * RampRange supply enum names and ranges, TotalTimeData and TempTimeProvider compute dependent
 * values, and DirtyCounter and RangeReceiver record notifications. Dependent items are driven by
 * changing the items their GetRelatedIDs name. Some tests host the WinForms controls in a shown
 * Form to follow values between controls and view models.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Calvetix.GCGenericData;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using Xunit;

public class GCGenericUITests
{
    public enum ERamp { Slow, Fast, Ballistic }

    public class RampNames : IEnumResourceProvider
    {
        /// <summary>
        /// Appends " ramp" to the value name, so Fast shows as "Fast ramp", the same text RampRange
        /// gives.
        /// </summary>
        public string Get(string enumName, string enumValue)
        {
            return enumValue + " ramp";
        }
    }

    // Ballistic is offered only while cooling is on; without it the choices are Slow and Fast.
    public class RampRange : IEnumMetaDataRange
    {
        /// <summary>
        /// The related list passed to GetNamedValues, IsEnabled and Validate holds the values of
        /// these IDs, here the UseCooling bool.
        /// </summary>
        public List<string> GetRelatedIDs() { return new List<string> { "UseCooling" }; }

        public INamedString[] GetNamedValues(List<IValueAbstruct> related)
        {
            var names = new List<INamedString> { new NamedString("Slow", "Slow ramp"), new NamedString("Fast", "Fast ramp") };
            if (CoolingOn(related))
                names.Add(new NamedString("Ballistic", "Ballistic ramp"));
            return names.ToArray();
        }

        /// <summary>
        /// Passes availability through unchanged, so the range itself never disables the Ramp item.
        /// </summary>
        public bool IsEnabled(List<IValueAbstruct> related, bool isAvailable) { return isAvailable; }

        public IValidationResult Validate(List<IValueAbstruct> related, IValueAbstruct value, bool isEnabled)
        {
            // The cast assumes the enum value arrives as a string value; the tests also read Ramp
            // through IViewModelString.
            string ramp = ((IValueString)value).GetValue();
            // Fails only for Ballistic with cooling off; every other choice is valid whatever the
            // cooling state.
            return new ValidationResult(ramp != "Ballistic" || CoolingOn(related), "Ballistic needs cooling");
        }

        private static bool CoolingOn(List<IValueAbstruct> related)
        {
            // A missing UseCooling value, or one that is not a bool, counts as cooling off.
            var cooling = related.OfType<IValueBool>().FirstOrDefault(one => one.GetID() == "UseCooling");
            return cooling != null && cooling.GetValue();
        }
    }

    // An output item the module computes from others: the total of the two times.
    public class TotalTimeData : DoubleData, IMetaDataDependentGetValue
    {
        /// <summary>
        /// Fixed ID, range 0 to 1000 and step 0.1; the provider test expects the view model built
        /// from it to be read-only.
        /// </summary>
        public TotalTimeData()
            : base("TotalTime", "Total time", 0, "min", 0, 1000, 0.1, true, true)
        {
        }

        public List<string> GetRelatedIDs() { return new List<string> { "HoldTime", "RunTime" }; }

        public IValueAbstruct GetValue(List<IValueAbstruct> related)
        {
            // With fewer than two related values there is no computed value, and null is returned.
            if (related.Count < 2)
                return null;
            // Sums int and double values regardless of ID: HoldTime 5 plus RunTime 10 gives 15;
            // after RunTime 12 it gives 17, and after HoldTime 8 it gives 20.
            return new DoubleValue("TotalTime", related.OfType<IValueInt>().Sum(one => one.GetValue()) + related.OfType<IValueDouble>().Sum(one => one.GetValue()));
        }
    }

    public class OvenMethod : StructDataBase<OvenMethod>
    {
        public IntData HoldTime { get; private set; }
        public DoubleData RunTime { get; private set; }
        public DoubleData OvenTemp { get; private set; }
        public BoolData UseCooling { get; private set; }
        public OnOffDoubleData CoolingTemp { get; private set; }
        public EnumDataRange<ERamp> Ramp { get; private set; }
        public StringData Comment { get; private set; }
        public TotalTimeData TotalTime { get; private set; }

        /// <summary>
        /// The defaults set here are what the tests compare against: HoldTime 5, RunTime 10,
        /// OvenTemp 50 in 0 to 400, CoolingTemp 10 in -50 to 50, and cooling off.
        /// </summary>
        public OvenMethod()
            : base("Oven", "Oven", true, false)
        {
            HoldTime = new IntData("HoldTime", "Hold time", 5, "min", 0, 100, 1, true, false);
            RunTime = new DoubleData("RunTime", "Run time", 10, "min", 0, 500, 0.1, true, false);
            OvenTemp = new DoubleData("OvenTemp", "Oven temperature", 50, "C", 0, 400, 0.5, true, false);
            UseCooling = new BoolData("UseCooling", "Cooling", false, true, false, "On", "Off");
            // CoolingTemp is enabled only while UseCooling is true; the dependency tests toggle
            // UseCooling to check this.
            CoolingTemp = new OnOffDoubleData("CoolingTemp", "Cooling temperature", 10, "C", -50, 50, 1, true, false,
                new BoolOnOffCondition("UseCooling", true));
            // The names supply display text and the range supplies the allowed choices and
            // validation, both keyed on UseCooling.
            Ramp = new EnumDataRange<ERamp>("Ramp", "Ramp", new RampNames(), true, false, new RampRange());
            Comment = new StringData("Comment", "Comment", 8, string.Empty, true, false);
            TotalTime = new TotalTimeData();
        }
    }

    public class ProgramRow : StructDataBase<ProgramRow>
    {
        public DoubleData Time { get; private set; }
        public IntData Temp { get; private set; }

        /// <summary>
        /// Template row for the Program collection: Time 0 to 100 and Temp 0 to 400. Row(500, 999)
        /// breaks both limits.
        /// </summary>
        public ProgramRow()
            : base("Row", "Row", true, false)
        {
            Time = new DoubleData("Time", "Time", 0, "min", 0, 100, 0.1, true, false);
            Temp = new IntData("Temp", "Temperature", 50, "C", 0, 400, 1, true, false);
        }
    }

    /// <summary>
    /// Counts SetDirty calls, so a test can see exactly when and how often the form was flagged.
    /// </summary>
    private class DirtyCounter : IUIDirtyFlagReceiver
    {
        public int Count;
        public void SetDirty() { Count++; }
    }

    /// <summary>
    /// Records the keys of each range pushed to the UI, in the order the updates arrive.
    /// </summary>
    private class RangeReceiver : IPossibleStringUIRangeUpdate
    {
        public List<List<string>> Ranges = new List<List<string>>();
        public void UpdateRange(List<KeyValuePair<string, string>> rangeTable) { Ranges.Add(rangeTable.Select(one => one.Key).ToList()); }
    }

    // Owns OvenTemp and RunTime: a change of one makes the module recompute the other (RunTime = OvenTemp / 10).
    private class TempTimeProvider : IValueProvider
    {
        /// <summary>
        /// Starts at OvenTemp's default of 50.
        /// </summary>
        private double _temp = 50;
        public List<string> GetAllRelatedIDList() { return new List<string> { "OvenTemp", "RunTime" }; }
        /// <summary>
        /// Only an OvenTemp change is stored; both owned IDs are always returned for refreshing.
        /// </summary>
        public List<string> Update(IValueAbstruct value)
        {
            if (value.GetID() == "OvenTemp")
                _temp = ((IValueDouble)value).GetValue();
            return new List<string> { "OvenTemp", "RunTime" };
        }
        public IValueAbstruct CreateUpdated(IValueAbstruct refValue)
        {
            var d = (IValueDouble)refValue;
            // RunTime gets the stored temperature divided by 10 and any other value gets the
            // temperature itself, so OvenTemp 120 yields RunTime 12.
            return d.GetID() == "RunTime" ? d.CreateChanged(_temp / 10) : d.CreateChanged(_temp);
        }
        /// <summary>
        /// Returns the same instance, so the stored temperature survives a data change.
        /// </summary>
        public IValueProvider CreateChanged(IIDData srcData) { return this; }
    }

    private static T Find<T>(IViewModelStruct root, string id) where T : class
    {
        // The as cast yields null when the item with this ID has a different view-model type.
        return new ViewModelFindService().Find(id, root) as T;
    }

    private static IViewModelStruct CreateViewModel(OvenMethod oven)
    {
        // Sets the process-wide culture before building, so number text such as "120.5" and range
        // messages compare the same on any machine.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        CultureInfo.CurrentUICulture = CultureInfo.InvariantCulture;
        return new DefaultViewModelFactory<OvenMethod>().Create(oven);
    }

    private static CollectionData<ProgramRow> Program(params IValueAbstruct[] rows)
    {
        var program = new CollectionData<ProgramRow>("Program", "Program", new ProgramRow(), true, false);
        // Each row value is applied to a fresh ProgramRow before it is added.
        foreach (var row in rows)
            program.Add(new ProgramRow().CreateChanged(row));
        return program;
    }

    private static IValueStruct Row(double time, int temp)
    {
        // Starts from a fresh row's default value and changes both members.
        return ((IValueStruct)new ProgramRow().GetValue()).CreateChanged(new DoubleValue("Time", time), new IntValue("Temp", temp));
    }

    private static C Control<C>(Control parent, string id) where C : Control
    {
        // First throws when no child matches, and the cast throws for a child of type C that does
        // not implement IIDDataUI.
        return parent.Controls.OfType<C>().First(one => ((IIDDataUI)one).ID == id);
    }

    // ---- jobs ----

    [Fact]
    public void AViewModelBuiltFromAModulesDataShowsItsValues()
    {
        var oven = new OvenMethod();
        // The values are set on the data before the view model is built, so it starts from them
        // and is not dirty.
        oven.Update(new DoubleValue("OvenTemp", 120.5));
        oven.Update(new StringValue("Ramp", "Fast"));

        IViewModelStruct root = CreateViewModel(oven);

        var temp = Find<IViewModelDouble>(root, "OvenTemp");
        Assert.Equal(120.5, temp.Value);
        Assert.Equal("C", temp.Unit);
        // The test expects one decimal place for this item, whose step is 0.5.
        Assert.Equal(1, temp.DecimalPlaces);
        Assert.Equal("Oven temperature", temp.DisplayName);
        Assert.Equal(5, Find<IViewModelInt>(root, "HoldTime").Value);
        Assert.Equal("On", Find<IViewModelBool>(root, "UseCooling").TrueDisplayValue);
        var ramp = Find<IViewModelPossibleString>(root, "Ramp");
        Assert.Equal("Fast", ramp.Value);
        Assert.Equal("Fast ramp", ramp.DisplayValue);
        // Only Slow and Fast are offered because cooling is off by default.
        Assert.Equal(new[] { "Slow", "Fast" }, ramp.RangeTable.Select(one => one.Key));
        Assert.False(root.IsDirty);
    }

    [Fact]
    public void AValueEditedThroughTheViewModelIsCheckedAndWrittenToTheData()
    {
        var oven = new OvenMethod();
        IViewModelStruct root = CreateViewModel(oven);
        var temp = Find<IViewModelDouble>(root, "OvenTemp");

        // 450 is over the maximum of 400. The error shows through the "Value" indexer and reaches
        // the root as well.
        temp.Value = 450;
        Assert.True(temp.InErrorState);
        Assert.Contains("0 to 400", temp["Value"]);
        Assert.True(root.InErrorState);

        temp.Value = 200;
        Assert.False(temp.InErrorState);
        Assert.True(root.IsDirty);
        // A successful save writes the value and clears the dirty state.
        Assert.Equal(EUpdateResult.Success, root.SetDataTo(oven));
        Assert.Equal(200.0, oven.OvenTemp.GetDoubleValue());
        Assert.False(root.IsDirty);
    }

    [Fact]
    public void ADependentItemFollowsTheValueItDependsOn()
    {
        var oven = new OvenMethod();
        IViewModelStruct root = CreateViewModel(oven);
        var cooling = Find<IViewModelBool>(root, "UseCooling");
        var coolingTemp = Find<IViewModelDouble>(root, "CoolingTemp");
        var changed = new List<string>();
        coolingTemp.PropertyChanged += (s, e) => changed.Add(e.PropertyName);

        // Disabled at first because UseCooling defaults to false.
        Assert.False(coolingTemp.Enabled);
        cooling.Value = true;
        Assert.True(coolingTemp.Enabled);
        Assert.Contains("Enabled", changed);

        // -99 is below the minimum of -50. Disabling the item then clears both the error state and
        // the message.
        coolingTemp.Value = -99;
        Assert.True(coolingTemp.InErrorState);
        cooling.Value = false;
        Assert.False(coolingTemp.Enabled);
        Assert.False(coolingTemp.InErrorState);
        Assert.Null(coolingTemp.Error);
    }

    [Fact]
    public void TheControlsOpenWithTheirDataAndPassEditsBack()
    {
        var oven = new OvenMethod();
        oven.Update(new DoubleValue("OvenTemp", 120.5));
        IViewModelStruct root = CreateViewModel(oven);
        using (var form = new Form())
        {
            var ui = new DefaultUI();
            form.Controls.Add(ui);
            ui.UpdateUI(root);
            form.Show();
            var panel = ui.Controls.OfType<FlowLayoutPanel>().Single();

            TextBox tempBox = Control<DefaultIDDoubleUI>(panel, "OvenTemp").Controls.OfType<TextBox>().Single();
            CheckBox coolingBox = Control<DefaultIDBoolUI>(panel, "UseCooling").Controls.OfType<CheckBox>().Single();
            var coolingTempUI = Control<DefaultIDDoubleUI>(panel, "CoolingTemp");
            Assert.Equal("120.5", tempBox.Text);
            Assert.Equal("Cooling", coolingBox.Text);
            Assert.False(coolingBox.Checked);
            Assert.False(coolingTempUI.Enabled);

            // Setting the text and the check state pushes the edits into the view model through
            // the control binding.
            tempBox.Text = "200";
            coolingBox.Checked = true;
            // Mono's binding does not follow PropertyChanged of a plain object, so the page is
            // rebuilt from the view model, as the module UI does on an update.
            ui.UpdateUI(root);

            Assert.True(Control<DefaultIDDoubleUI>(panel, "CoolingTemp").Enabled);
            Assert.Equal(EUpdateResult.Success, root.SetDataTo(oven));
            Assert.Equal(200.0, oven.OvenTemp.GetDoubleValue());
            Assert.True(oven.UseCooling.GetBoolValue());
        }
    }

    // ---- rules and error paths ----

    [Fact]
    public void OnlyAnEditAwayFromTheSavedValueFlagsTheFormDirty()
    {
        var oven = new OvenMethod();
        IViewModelStruct root = CreateViewModel(oven);
        var counter = new DirtyCounter();
        root.SetDirtyFlagReciever(counter);
        var hold = Find<IViewModelInt>(root, "HoldTime");

        // Setting the saved value 5 again is not an edit, so the counter stays at 0.
        hold.Value = 5;
        Assert.Equal(0, counter.Count);
        hold.Value = 7;
        Assert.Equal(1, counter.Count);
        Assert.True(root.IsDirty);

        // Reloading the view model from changed data takes 9 as the new saved value: no longer
        // dirty, and no extra notification.
        oven.Update(new IntValue("HoldTime", 9));
        root.Update(oven);
        Assert.Equal(9, hold.Value);
        Assert.False(root.IsDirty);
        Assert.Equal(1, counter.Count);

        // After release, edits no longer reach the counter.
        root.ReleaseDirtyFlagReciever();
        hold.Value = 3;
        Assert.Equal(1, counter.Count);
    }

    [Fact]
    public void ResetToSnapShotBringsBackEveryMembersValueOfTheSnapshot()
    {
        IViewModelStruct root = CreateViewModel(new OvenMethod());
        // The snapshot holds the defaults, so the reset restores them.
        root.TakeSnapShot();
        Find<IViewModelDouble>(root, "OvenTemp").Value = 200;
        Find<IViewModelString>(root, "Comment").Value = "column A";
        Find<IViewModelBool>(root, "UseCooling").Value = true;

        root.ResetToSnapShot();

        Assert.Equal(50.0, Find<IViewModelDouble>(root, "OvenTemp").Value);
        Assert.Equal(string.Empty, Find<IViewModelString>(root, "Comment").Value);
        Assert.False(Find<IViewModelBool>(root, "UseCooling").Value);
        // CoolingTemp is disabled again because UseCooling went back to false.
        Assert.False(Find<IViewModelDouble>(root, "CoolingTemp").Enabled);
    }

    [Fact]
    public void ADisabledItemIsNotWrittenAndReadonlyDataStaysReadonly()
    {
        var oven = new OvenMethod();
        IViewModelStruct root = CreateViewModel(oven);
        // CoolingTemp is disabled while cooling is off, so the 20 is not written and the data
        // keeps 10.
        Find<IViewModelDouble>(root, "CoolingTemp").Value = 20;
        Assert.Equal(EUpdateResult.Success, root.SetDataTo(oven));
        Assert.Equal(10.0, oven.CoolingTemp.GetDoubleValue());

        // The data is built read-only; setting Readonly to false on its view model is ignored.
        var locked = new ViewModelDouble(new DoubleData("Flow", "Flow", 1, "mL/min", 0, 10, 0.1, true, true));
        locked.Readonly = false;
        Assert.True(locked.Readonly);

        // Setting Readonly on the root carries down to its members.
        root.Readonly = true;
        Assert.True(Find<IViewModelWritable>(root, "HoldTime").Readonly);
    }

    [Fact]
    public void ASaveStopsAtTheFirstMemberTheDataRefuses()
    {
        var oven = new OvenMethod();
        IViewModelStruct root = CreateViewModel(oven);
        var temp = Find<IViewModelDouble>(root, "OvenTemp");
        temp.Value = 80;
        // Same IDs as the oven, but OvenTemp is an int here while the view model holds a double.
        var mismatched = new StructData("Oven", "Oven", true, false, new IntData("OvenTemp", "Oven temperature", 50, "C", 0, 400, 1, true, false));

        // Neither a lone double item nor the struct with the int member matches, so both saves
        // return InvalidType.
        Assert.Equal(EUpdateResult.InvalidType, root.SetDataTo(oven.OvenTemp));
        Assert.Equal(EUpdateResult.InvalidType, root.SetDataTo(mismatched));
        // A refused save leaves the view model dirty and the data at its old value.
        Assert.True(temp.IsDirty);
        Assert.Equal(50.0, oven.OvenTemp.GetDoubleValue());
    }

    [Fact]
    public void AChoiceIsSetByItsTextAndFallsBackToTheDefaultWhenItsRangeDropsIt()
    {
        IViewModelStruct root = CreateViewModel(new OvenMethod());
        var ramp = Find<IViewModelPossibleString>(root, "Ramp");
        var cooling = Find<IViewModelBool>(root, "UseCooling");
        var ranges = new RangeReceiver();
        ramp.SetRangeUpdatableUI(ranges);

        // Cooling is turned on first, so Ballistic is in the range before it is chosen by its
        // display text.
        cooling.Value = true;
        ramp.DisplayValue = "Ballistic ramp";
        Assert.Equal("Ballistic", ramp.Value);
        Assert.False(ramp.InErrorState);

        // Turning cooling off drops Ballistic from the range, and the value falls back to Slow.
        cooling.Value = false;
        Assert.Equal("Slow", ramp.Value);
        Assert.Equal(new[] { "Slow", "Fast" }, ranges.Ranges.Last());
        // The range recorded second is the one pushed when cooling was turned on.
        Assert.Equal(new[] { "Slow", "Fast", "Ballistic" }, ranges.Ranges[1]);
    }

    [Fact]
    public void ATableIsCheckedCellByCellAndWrittenBackWhole()
    {
        var program = Program(Row(0, 50), Row(5, 100));
        var table = new ViewModelCollection(program);
        var counter = new DirtyCounter();
        table.SetDirtyFlagReciever(counter);

        // Time 500 is over 100 and Temp 999 is over 400, so row 1 gets one error holding a key for
        // each bad column.
        table.SetViewValue(1, Row(500, 999));
        table.ValidateCollection();
        Assert.True(table.InErrorState);
        ColumnError rowError = table.ColumnErrors.Single();
        Assert.Equal(1, rowError.RowNo);
        Assert.Equal(new[] { "Temp", "Time" }, rowError.GetKeys().OrderBy(one => one));
        Assert.Contains("0 to 400", rowError.GetMessage("Temp"));

        // A valid row clears the row errors and the table's error state.
        table.SetViewValue(1, Row(5, 120));
        table.ValidateCollection();
        Assert.Empty(table.ColumnErrors);
        Assert.False(table.InErrorState);
        // Inserting adds a default row (Temp 50). RemoveAt(7) is out of range, so the count stays
        // 3. The counter counts the two SetViewValue calls and the insert, giving 3.
        table.InsertNewAt(0);
        table.RemoveAt(7);
        Assert.Equal(3, table.Count());
        Assert.Equal(3, counter.Count);

        Assert.Equal(EUpdateResult.Success, table.SetDataTo(program));
        Assert.False(table.IsDirty);
        // After the save, the temperatures read back as the inserted 50, the original 50 and the
        // edited 120.
        Assert.Equal(new[] { 50, 50, 120 }, ((IValueCollection)program.GetValue()).Cast<IValueStruct>().Select(one => ((IValueInt)one.GetMember("Temp")).GetValue()));
    }

    [Fact]
    public void ARowAddedAtTheEndOfATableFlagsTheFormDirty()
    {
        var table = new ViewModelCollection(Program(Row(0, 50)));
        var counter = new DirtyCounter();
        table.SetDirtyFlagReciever(counter);

        // Inserting at an index equal to the count appends the new row.
        table.InsertNewAt(1);

        Assert.Equal(2, table.Count());
        Assert.Equal(1, counter.Count);
    }

    [Fact]
    public void TheTableControlShowsTheRowsAndMarksTheCellOfAWrongEdit()
    {
        var table = new ViewModelCollection(Program(Row(0, 50), Row(5, 100)));
        using (var form = new Form())
        {
            var ui = new DefaultIDCollectionUI(table);
            form.Controls.Add(ui);
            form.Show();
            DataGridView grid = ui.Controls.OfType<DataGridView>().Single();

            Assert.Equal(new[] { "Time", "Temp" }, grid.Columns.Cast<DataGridViewColumn>().Select(one => one.Name));
            // The cell holds the int 100 rather than text.
            Assert.Equal(100, grid.Rows[1].Cells["Temp"].Value);

            // Cell edits pass to the view model. The valid 120 is stored, while the out-of-range
            // 999 sets error text on its cell and puts the table in error.
            grid.Rows[1].Cells["Temp"].Value = "120";
            grid.Rows[0].Cells["Temp"].Value = "999";

            Assert.Equal(120, ((IValueInt)((IValueStruct)table.GetViewElement(1)).GetMember("Temp")).GetValue());
            Assert.NotEmpty(grid.Rows[0].Cells["Temp"].ErrorText);
            Assert.True(table.InErrorState);
        }
    }

    [Fact]
    public void AValueProviderRecomputesTheItemsItOwnsAndTheirIndicator()
    {
        // Only the culture is set here, because this test builds without CreateViewModel.
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        IViewModelStruct root = new DefaultViewModelFactory<OvenMethod>(new TempTimeProvider()).Create(new OvenMethod());
        var temp = Find<IViewModelDouble>(root, "OvenTemp");
        var runTime = Find<IViewModelDouble>(root, "RunTime");
        var total = Find<IViewModelDouble>(root, "TotalTime");
        // With a provider, the factory builds the root and the owned RunTime item as provider and
        // receiver types.
        Assert.IsType<ViewModelStructValueProvider>(root);
        Assert.IsType<ViewModelDoubleReceiver>(runTime);
        // HoldTime 5 plus RunTime 10.
        Assert.Equal(15.0, total.Value);

        // The provider recomputes RunTime as 120 / 10 = 12, so the total becomes 5 + 12 = 17.
        temp.Value = 120;
        Assert.Equal(12.0, runTime.Value);
        Assert.Equal(120.0, temp.Value);
        Assert.Equal(17.0, total.Value);

        // 8 + 12 = 20.
        Find<IViewModelInt>(root, "HoldTime").Value = 8;
        Assert.Equal(20.0, total.Value);
        Assert.True(total.Readonly);
    }

    [Fact]
    public void TheUIFactoryPicksOneControlPerKindOfViewModel()
    {
        // An int choice whose allowed values each carry a display name.
        var lines = new IntDataPossible("Lines", "Lines", 1, string.Empty, true, false,
            new List<INamedInt> { new NamedInt(1, "Line 1"), new NamedInt(2, "Line 1 and 2") });
        var method = new StructData("Method", "Method", true, false, new OvenMethod(), Program(Row(0, 50)), lines);
        CultureInfo.CurrentCulture = CultureInfo.InvariantCulture;
        IViewModelStruct root = new DefaultViewModelFactory<StructData>().Create(method);

        List<IIDDataUI> uis = new DefaultIDDataUIFactory().Create(root);

        // One control per top-level member, in member order: struct, collection and named int
        // choice.
        Assert.Equal(new[] { typeof(DefaultIDStructUI), typeof(DefaultIDCollectionUI), typeof(DefaultIDPossibleIntUI) }, uis.Select(one => one.GetType()));
        var members = ((Control)uis[0]).Controls.OfType<IIDDataUI>().ToDictionary(one => one.ID, one => one.GetType());
        Assert.Equal(typeof(DefaultIDDoubleUI), members["OvenTemp"]);
        Assert.Equal(typeof(DefaultIDIntUI), members["HoldTime"]);
        Assert.Equal(typeof(DefaultIDBoolUI), members["UseCooling"]);
        Assert.Equal(typeof(DefaultIDEnumUI), members["Ramp"]);
        Assert.Equal(typeof(DefaultIDStringUI), members["Comment"]);
        Assert.Equal(new[] { "Line 1", "Line 1 and 2" }, Find<IViewModelPossibleInt>(root, "Lines").RangeTable.Select(one => one.Value));
    }

    [Fact]
    public void AnIntChoiceWithoutNamesListsEveryStepFromMinToMax()
    {
        // From 0 to 10 in steps of 4 gives 0, 4 and 8; the next step, 12, is over the maximum.
        var vm = new ViewModelPossibleInt(new IntData("Step", "Step", 0, string.Empty, 0, 10, 4, true, false));

        Assert.Equal(new[] { 0, 4, 8 }, vm.RangeTable.Select(one => one.Key));
    }

    [Fact]
    public void HiddenViewsReadAndWriteThroughTheViewModelAndFallBackWithoutOne()
    {
        IViewModelStruct root = CreateViewModel(new OvenMethod());
        // The bound view reads Slow from the view model and ignores its Fast default. The view
        // with an unknown ID falls back to Fast, is read-only and has an empty ID.
        var ramp = new InvisibleEnumView<ERamp>(root, "Ramp", ERamp.Fast);
        var missing = new InvisibleEnumView<ERamp>(root, "NoSuchID", ERamp.Fast);
        var cooling = new InvisibleBoolView(root, "UseCooling");

        Assert.Equal(ERamp.Slow, ramp.Value);
        ramp.Value = ERamp.Fast;
        cooling.Value = true;
        Assert.Equal("Fast", Find<IViewModelString>(root, "Ramp").Value);
        Assert.True(Find<IViewModelDouble>(root, "CoolingTemp").Enabled);

        Assert.Equal(ERamp.Fast, missing.Value);
        Assert.True(missing.ReadOnly);
        Assert.Equal(string.Empty, missing.ID);
    }

    [Fact]
    public void AnExpressionItemShowsItsValueRoundedAndFlagsADeviceValueOutOfRange()
    {
        // Range 1 to 100 with step 0.1.
        var data = new DoubleDataInput("Split", "Split ratio", 10, string.Empty, 1, 100, 0.1, true, false);
        var vm = new ViewModelDoubleInputExpression(data);

        // 25.25 shows rounded to one decimal as 25.3, while InternalXMLValue keeps the raw 25.25.
        data.Update(new DoubleValue("Split", 25.25));
        vm.Update(data);
        Assert.False(vm.InErrorState);
        Assert.Equal(25.3, vm.Value);
        Assert.Equal(25.25, vm.InternalXMLValue);

        // An external 250 is outside 1 to 100, so it is flagged as an error, yet it is kept and
        // written to the data by SetDataTo.
        vm.SetExternalValue(250);
        Assert.True(vm.InErrorState);
        Assert.Equal(250.0, vm.Value);
        Assert.True(vm.IsDirty);
        Assert.Equal(EUpdateResult.Success, vm.SetDataTo(data));
        Assert.Equal(250.0, ((IValueDouble)data.GetValue()).GetValue());
        Assert.False(vm.IsDirty);
    }
}
