/*
 * Drives the GC install-info dialog through its WinForms controls and checks the data behind it.
 * CreateData builds a small GCZInstallInfoData, Open shows a GCZInstallInfoForm on it, and the
 * tests find editors by name or type by walking the control tree. They read or set values on the
 * general, heater, flow, injection and detector tabs, then compare them with the data the form
 * holds. Visit selects a tab and pumps messages so its editors are live, and Click raises a
 * control's protected OnClick. NameValidator is found by its full type name through reflection.
 * One test drives InstallInfoLauncher from a timer because its ShowDialog call blocks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GCInstallInfoUI;
using Calvetix.GCDriver.GCInstallInfoUI.ForDriver;
using Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl;
using Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl;
using Calvetix.TalleDex.GC2Def;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using Xunit;

public class GCInstallInfoUITests
{
    /// <summary>
    /// Single throws when no unit, or more than one unit, has the port, so a duplicated port in
    /// HeaterUnitList fails the test instead of quietly picking one.
    /// </summary>
    private static GCZHeaterUnitData Heater(GCZInstallInfoData data, HeaterPort port)
    {
        return data.HeaterUnitList.Single(one => one.HeaterPort == port);
    }

    /// <summary>A GC with an SPL on INJ1 (carrier in SLOT1), an FID on DET1 (APC in SLOT2).</summary>
    private static GCZInstallInfoData CreateData()
    {
        var data = new GCZInstallInfoData();
        data.GeneralData.GCROMVersion = "2.31";
        data.GeneralData.GCSerialNo = "C1234567";
        data.GeneralData.AOC1ROMVersion = "1.50";
        data.GeneralData.Relays = PRGInst.PRG_AandC;
        data.GeneralData.ECDMaxTemp = ECDMaxTempSetting.High;
        data.GeneralData.He1 = HPC.CAR1;

        // The INJ1 unit becomes an SPL named SPL1 at position 2, which are the values the heater
        // tab is later expected to show.
        var inj1 = Heater(data, HeaterPort.INJ1);
        inj1.HeaterType = HeaterType.SPL;
        inj1.HeaterName = "SPL1";
        inj1.Position = 2;
        var det1 = Heater(data, HeaterPort.DET1);
        det1.HeaterType = HeaterType.FID;
        det1.HeaterName = "FID1";

        // Unit 0 is the carrier unit and unit 1 the detector APC; the flow tab later shows them as
        // SLOT1 and SLOT2.
        data.FlowUnitList[0].FlowUnitType = FlowUnitType.AFC_PU;
        data.FlowUnitList[0].ROMVersion = "1.02";
        data.FlowUnitList[1].FlowUnitType = FlowUnitType.DAPC_FID;

        data.InjPortList[0].HeaterPort = HeaterPort.INJ1;
        // The port list is recomputed after its heater is set, which fills in derived fields such
        // as the carrier port shown as "Carrier 1"; direct edits to InjPortList need this call
        // afterwards.
        data.UpdateInjPortList();

        // Detector 0 is an FID heated by DET1 and fed by detector APC 1, matching the DET1 heater
        // unit set up above.
        data.DetectorList[0].DetectorType = Det_ID.FID;
        data.DetectorList[0].HeaterPort = HeaterPort.DET1;
        data.DetectorList[0].DetAPCNo = DetAPCNo.DetAPC1;
        return data;
    }

    /// <summary>
    /// Lazy depth-first walk that yields each control before its children. Tests that index the
    /// result by data position rely on this order following the order in which controls were added.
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

    private static T Named<T>(Control root, string name) where T : Control
    {
        // Single throws unless exactly one control of type T under root has the name, so per-unit
        // editors that repeat a name must be looked up under their own unit panel.
        return All(root).OfType<T>().Single(one => one.Name == name);
    }

    private static Control Page(GCZInstallInfoForm form, string typeName)
    {
        // Compares only the short runtime type name, so the tab page is found without naming its
        // type in code.
        return All(form).Single(one => one.GetType().Name == typeName);
    }

    /// <summary>The rows a unit tab built, in data order: each row's editors.</summary>
    private static List<List<Control>> Rows(Control page)
    {
        // Keeps left-to-right FlowLayoutPanels that hold a check editor, one per data row. From
        // each it keeps check editors, combos and controls of exactly type Label whose text does
        // not end in ':', which drops caption labels. An injection row is then [check, "Carrier
        // 1", heater combo, second heater combo], and a detector row has the type at 1, heater at
        // 2 and APC at 4.
        return All(page).OfType<FlowLayoutPanel>()
            .Where(row => row.FlowDirection == FlowDirection.LeftToRight && row.Controls.OfType<UltraCheckEditor>().Any())
            .Select(row => row.Controls.Cast<Control>().Where(c => c is UltraCheckEditor || c is UltraComboEditor || c.GetType() == typeof(Label) && !c.Text.EndsWith(":")).ToList())
            .ToList();
    }

    private static GCZInstallInfoForm Open(GCZInstallInfoData data)
    {
        // Show is modeless, so the test keeps running while the form is open; DoEvents lets the
        // form's load and layout handlers run before anything is asserted.
        var form = new GCZInstallInfoForm(data);
        form.Show();
        Application.DoEvents();
        return form;
    }

    private static UltraTabControl Tabs(GCZInstallInfoForm form)
    {
        // Single assumes the form has exactly one tab control.
        return All(form).OfType<UltraTabControl>().Single();
    }

    /// <summary>
    /// Positions in the tab control's Tabs collection that the tests rely on.
    /// </summary>
    private const int General = 0, HeaterTab = 1, FlowTab = 2, InjectionTab = 3, DetectorTab = 4;

    /// <summary>Brings a tab to the front as a user would; its editors are then live.</summary>
    private static void Visit(GCZInstallInfoForm form, int tab)
    {
        // The tab control is looked up twice; DoEvents then handles the selection change before
        // the caller touches the page.
        Tabs(form).SelectedTab = Tabs(form).Tabs[tab];
        Application.DoEvents();
    }

    private static void Click(Control control)
    {
        // OnClick is protected on Control, so it is invoked by reflection to raise Click as a user
        // click would; DoEvents then runs whatever the handler queued.
        typeof(Control).GetMethod("OnClick", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(control, new object[] { EventArgs.Empty });
        Application.DoEvents();
    }

    private static bool Validate(string name, out string message)
    {
        // Validate is static with the signature (string, out string).
        MethodInfo validate = typeof(GCZInstallInfoData).Assembly
            .GetType("Calvetix.GCDriver.GCInstallInfoUI.NameValidator")
            .GetMethod("Validate", BindingFlags.Public | BindingFlags.Static);
        object[] args = { name, null };
        // Invoke writes the out parameter back into the args array, so the message is read from
        // args[1] after the call.
        bool result = (bool)validate.Invoke(null, args);
        message = (string)args[1];
        return result;
    }

    // ---- the job: the form shows the data it is given ----

    [Fact]
    public void FormShowsTheGivenInstallInfoOnEveryTab()
    {
        // The using block disposes the form once the checks end.
        using (var form = Open(CreateData()))
        {
            // general
            Assert.Equal("2.31", Named<UltraTextEditor>(form, "_ultraTextEditorGCROMVer").Text);
            Assert.Equal("C1234567", Named<UltraTextEditor>(form, "_ultraTextEditorGCSerialNo").Text);
            Assert.Equal("1.50", Named<UltraTextEditor>(form, "_ultraTextEditorAOC1ROMVer").Text);
            // The relay option set holds the enum's int value, while the ECD option set holds the
            // enum itself, hence the different comparisons.
            Assert.Equal((int)PRGInst.PRG_AandC, Named<UltraOptionSet>(form, "_ultraOptionSetRelay").Value);
            Assert.Equal(ECDMaxTempSetting.High, Named<UltraOptionSet>(form, "_ultraOptionSetECDMaxTemp").Value);
            Assert.Equal(HPC.CAR1, Named<UltraComboEditor>(form, "_ultraComboEditorHe1").Value);
            // CreateData never sets MaxPressure, so "970" is the text the form shows for the
            // data's starting value.
            Assert.Equal("970", Named<UltraComboEditor>(form, "_ultraComboEditorMaxPressure").Text);

            // heater units: one panel per port, the INJ1 panel shows its unit
            Visit(form, HeaterTab);
            var heaters = All(form).OfType<GCZHeaterPropertyControl>().ToList();
            // The tab has one fewer heater panel than HeaterPort has members.
            Assert.Equal(Enum.GetValues(typeof(HeaterPort)).Length - 1, heaters.Count);
            // The panel's index is taken from a fresh data object's HeaterUnitList, so the panels
            // are expected in that list's order.
            var inj1 = heaters[new GCZInstallInfoData().HeaterUnitList.FindIndex(one => one.HeaterPort == HeaterPort.INJ1)];
            Assert.True(Named<UltraCheckEditor>(inj1, "_ultraCheckEditorUse").Checked);
            Assert.Equal(HeaterType.SPL, Named<UltraComboEditor>(inj1, "_ultraComboEditorType").Value);
            Assert.Equal("SPL1", Named<UltraTextEditor>(inj1, "_ultraTextEditorName").Text);
            Assert.Equal("2", Named<UltraTextEditor>(inj1, "_ultraTextEditorPos").Text);

            // flow units and the flow lines they give
            Visit(form, FlowTab);
            var flowUnits = All(form).OfType<GCZFlowUnitPropertyControl>().ToList();
            // Eight flow unit panels exist even though CreateData set only the first two units.
            Assert.Equal(8, flowUnits.Count);
            Assert.Equal(FlowUnitType.AFC_PU, Named<UltraComboEditor>(flowUnits[0], "_ultraComboEditorFlowUnitType").Value);
            Assert.Equal("1.02", Named<UltraTextEditor>(flowUnits[0], "_ultraTextEditorROMversion").Text);
            Assert.Equal(FlowUnitType.DAPC_FID, Named<UltraComboEditor>(flowUnits[1], "_ultraComboEditorFlowUnitType").Value);
            // The first four slot displays belong to carriers 1-4 and the next four to detector
            // APCs 1-4, as the checks below show.
            var slotNos = All(form).Where(one => one.GetType().Name == "SlotNoDisplayControl")
                .Select(one => Named<UltraTextEditor>(one, "_ultraTextEditorSlotNo").Text).ToList();
            Assert.Equal(new[] { "SLOT1", "None", "None", "None" }, slotNos.Take(4));   // carriers 1-4
            Assert.Equal(new[] { "SLOT2", "None", "None", "None" }, slotNos.Skip(4).Take(4)); // detector APCs 1-4

            // injection ports: INJ1 on carrier 1 with the INJ1 heater
            Visit(form, InjectionTab);
            var injRows = Rows(Page(form, "GCZInjectionPortControl"));
            // Four injection rows are built; only row 0 is in use because only InjPortList[0] was
            // given a heater.
            Assert.Equal(4, injRows.Count);
            Assert.True(((UltraCheckEditor)injRows[0][0]).Checked);
            Assert.False(((UltraCheckEditor)injRows[1][0]).Checked);
            Assert.Equal("Carrier 1", injRows[0][1].Text);
            Assert.Equal(HeaterPort.INJ1, ((UltraComboEditor)injRows[0][2]).Value);

            // detectors: an FID on DET1 fed by detector APC 1
            Visit(form, DetectorTab);
            // Detector rows use positions 0 check, 1 type, 2 heater and 4 APC, as Rows keeps them.
            var detRows = Rows(Page(form, "GCZDetectorControl"));
            Assert.Equal(4, detRows.Count);
            Assert.True(((UltraCheckEditor)detRows[0][0]).Checked);
            Assert.Equal(Det_ID.FID, ((UltraComboEditor)detRows[0][1]).Value);
            Assert.Equal(HeaterPort.DET1, ((UltraComboEditor)detRows[0][2]).Value);
            Assert.Equal(DetAPCNo.DetAPC1, ((UltraComboEditor)detRows[0][4]).Value);
            Assert.False(((UltraCheckEditor)detRows[1][0]).Checked);
        }
    }

    // ---- the job: what is changed on a control reaches the data ----

    [Fact]
    public void ValuesChangedInTheDialogReachTheConfigurationOnOK()
    {
        // As the configuration UI does: launch on the configuration, edit, OK, apply.
        var config = new GCZConfigData();
        // ShowDialog blocks in a modal loop, so the edits are made from a Forms timer whose Tick
        // runs inside that loop.
        var launcher = new InstallInfoLauncher(config);
        int ticks = 0;
        var timer = new Timer { Interval = 50 };
        timer.Tick += delegate
        {
            var form = Application.OpenForms.OfType<GCZInstallInfoForm>().FirstOrDefault();
            // Polls every 50 ms, at most 100 times, until the dialog appears; if it never does,
            // the timer stops and no edits are made.
            if (form == null && ++ticks < 100) return;
            timer.Stop();
            if (form == null) return;
            Named<UltraTextEditor>(form, "_ultraTextEditorGCSerialNo").Text = "X99";
            Visit(form, HeaterTab);
            // DET1's panel is located by the position of DET1 in a fresh HeaterUnitList, the same
            // order the panels are built in.
            var det1 = All(form).OfType<GCZHeaterPropertyControl>().ElementAt(
                new GCZInstallInfoData().HeaterUnitList.FindIndex(one => one.HeaterPort == HeaterPort.DET1));
            // Use is checked before the type and name are set on the panel.
            Named<UltraCheckEditor>(det1, "_ultraCheckEditorUse").Checked = true;
            Named<UltraComboEditor>(det1, "_ultraComboEditorType").Value = HeaterType.FID;
            Named<UltraTextEditor>(det1, "_ultraTextEditorName").Text = "FIDR";
            Visit(form, DetectorTab);
            ((UltraComboEditor)Rows(Page(form, "GCZDetectorControl"))[0][1]).Value = Det_ID.TCD_S;
            // Clicking OK closes the dialog, which lets ShowDialog below return.
            Click(Named<UltraButton>(form, "_ultraButtonOK"));
        };
        timer.Start();

        Assert.Equal(DialogResult.OK, launcher.ShowDialog(false));
        // ApplyTo returns true when it wrote changes into the configuration; calling it again
        // returns false.
        Assert.True(launcher.ApplyTo(config));

        // The edits land in GCInfo.SerialNumber, the GCHeaters entry whose port is DET1, and
        // GCDets.Det1.
        Assert.Equal("X99", config.GCInfo.SerialNumber.GetStringValue());
        var heater = config.Modules.GCHeaters.OfType<HeaterModuleConfig>().Single(one => one.Port.GetEnumValue() == HeaterPort.DET1);
        Assert.Equal("FIDR", heater.Name.GetStringValue());
        Assert.Equal(HeaterType.FID, heater.UnitType.GetEnumValue());
        Assert.Equal(Det_ID.TCD_S, config.Modules.GCDets.Det1.UnitType.GetEnumValue());
        Assert.False(launcher.ApplyTo(config)); // nothing new to apply
    }

    // ---- the name rules ----

    [Theory]
    [InlineData("", "Input name")]
    [InlineData(null, "Input name")]
    [InlineData("ABCDEFGH", "Too Long (max 7 characters)")]
    [InlineData("FID\t1", "Set thie Name to use Alphabet, numeric or mark")]
    [InlineData("検出器", "Set thie Name to use Alphabet, numeric or mark")]
    public void NameValidatorRejectsEmptyLongAndNonAsciiNames(string name, string expected)
    {
        string message;
        // Empty and null both give "Input name"; eight characters exceed the limit of seven; a tab
        // character or non-ASCII text is refused with the same message.
        Assert.False(Validate(name, out message));
        Assert.Equal(expected, message);
    }

    [Theory]
    [InlineData("ABCDEFG")]
    [InlineData("a-1 #~")]
    public void NameValidatorAcceptsUpToSevenPrintableAsciiCharacters(string name)
    {
        string message;
        // On success the message is an empty string, not null; seven characters, spaces and marks
        // such as '-', '#' and '~' are accepted.
        Assert.True(Validate(name, out message));
        Assert.Equal(string.Empty, message);
    }

    // ---- rules the form rests on ----

    [Fact]
    public void OKIsRefusedAndTheTabKeptWhileTheOpenTabHasAnError()
    {
        using (var form = Open(CreateData()))
        {
            var tabs = Tabs(form);
            Visit(form, HeaterTab);
            // The heater is found by its shown name rather than its panel index.
            var heater = All(form).OfType<GCZHeaterPropertyControl>()
                .First(one => Named<UltraTextEditor>(one, "_ultraTextEditorName").Text == "SPL1");
            Named<UltraTextEditor>(heater, "_ultraTextEditorPos").Text = "12"; // position must be 0 - 9
            Assert.True(heater.HasError);

            // With the position error present, OK leaves DialogResult unset.
            Click(Named<UltraButton>(form, "_ultraButtonOK"));
            Assert.NotEqual(DialogResult.OK, form.DialogResult);
            // Trying to switch to the general tab has no effect; the heater tab at index 1 stays
            // selected while its error remains.
            tabs.SelectedTab = tabs.Tabs[0];
            Application.DoEvents();
            Assert.Same(tabs.Tabs[1], tabs.SelectedTab);

            // A position of 9 is still in range, so the error clears and OK now succeeds.
            Named<UltraTextEditor>(heater, "_ultraTextEditorPos").Text = "9";
            Assert.False(heater.HasError);
            Click(Named<UltraButton>(form, "_ultraButtonOK"));
            Assert.Equal(DialogResult.OK, form.DialogResult);
        }
    }

    [Fact]
    public void CancelGivesBackTheCallersObject()
    {
        var data = CreateData();
        using (var form = Open(data))
        {
            Click(Named<UltraButton>(form, "_ultraButtonCancel"));
            Assert.Equal(DialogResult.Cancel, form.DialogResult);
            // After Cancel, InstallInfo is the very object that was passed to the form.
            Assert.Same(data, form.InstallInfo);
        }
    }

    [Fact]
    public void HeaterNameIsCheckedOnlyWhileTheUnitIsUsed()
    {
        using (var form = Open(CreateData()))
        {
            Visit(form, HeaterTab);
            var heater = All(form).OfType<GCZHeaterPropertyControl>()
                .First(one => Named<UltraTextEditor>(one, "_ultraTextEditorName").Text == "SPL1");
            // Eleven characters are more than the seven a name may have.
            Named<UltraTextEditor>(heater, "_ultraTextEditorName").Text = "TOOLONGNAME";
            Assert.True(heater.HasError);

            // Unchecking Use clears the name error and sets the unit's type to None in the form's
            // InstallInfo.
            Named<UltraCheckEditor>(heater, "_ultraCheckEditorUse").Checked = false;
            Assert.False(heater.HasError);
            Assert.Equal(HeaterType.None, Heater(form.InstallInfo, HeaterPort.INJ1).HeaterType);
        }
    }

    [Fact]
    public void GeneralTabChecksRomVersionAndSerialNumber()
    {
        var data = CreateData();
        using (var form = Open(data))
        {
            var rom = Named<UltraTextEditor>(form, "_ultraTextEditorGCROMVer");
            var general = Page(form, "GCZGeneralControl");
            // HasError is read by reflection on the page's runtime type.
            Func<bool> hasError = () => (bool)general.GetType().GetProperty("HasError").GetValue(general);

            // Three dot-separated parts are flagged, yet the text is still stored in the data.
            rom.Text = "1.2.3";
            Assert.True(hasError());
            Assert.Equal("1.2.3", data.GeneralData.GCROMVersion); // kept, only flagged
            // "1.0234" passes, a 32-character version fails, and an empty version passes.
            rom.Text = "1.0234";
            Assert.False(hasError());
            rom.Text = "1." + new string('0', 30); // 32 characters
            Assert.True(hasError());
            rom.Text = "";
            Assert.False(hasError());

            // Sixteen digits are flagged and fifteen pass, so the serial number is limited to 15
            // characters.
            Named<UltraTextEditor>(form, "_ultraTextEditorGCSerialNo").Text = new string('9', 16);
            Assert.True(hasError());
            Named<UltraTextEditor>(form, "_ultraTextEditorGCSerialNo").Text = new string('9', 15);
            Assert.False(hasError());

            // The pressure combo's value is stored in the data as a float.
            Named<UltraComboEditor>(form, "_ultraComboEditorMaxPressure").Value = 1035f;
            Assert.False(hasError());
            Assert.Equal(1035f, data.GeneralData.MaxPressure);
        }
    }

    [Fact]
    public void FlowUnitRomVersionAndCarrierCountAreChecked()
    {
        using (var form = Open(CreateData()))
        {
            Visit(form, FlowTab);
            var flowUnits = All(form).OfType<GCZFlowUnitPropertyControl>().ToList();
            var flowPage = Page(form, "GCZFlowUnitControl");
            Func<bool> hasError = () => (bool)flowPage.GetType().GetProperty("HasError").GetValue(flowPage);

            var rom = Named<UltraTextEditor>(flowUnits[0], "_ultraTextEditorROMversion");
            // "1.x" and the nine-character "123456789" are both flagged; "1.0003" passes.
            rom.Text = "1.x";
            Assert.True(hasError());
            rom.Text = "123456789";
            Assert.True(hasError());
            rom.Text = "1.0003";
            Assert.False(hasError());

            // A DAFC takes two carrier lines: with three more carriers there are five, one too many.
            Named<UltraComboEditor>(flowUnits[0], "_ultraComboEditorFlowUnitType").Value = FlowUnitType.DAFC;
            // Counting carrier lines: DAFC 2, then unit 2 adds one (3), unit 3 adds one (4), and
            // unit 4 adds a fifth, which is flagged; setting unit 4 back to None gives four again.
            Named<UltraComboEditor>(flowUnits[2], "_ultraComboEditorFlowUnitType").Value = FlowUnitType.AFC_PU;
            Assert.False(hasError());
            Named<UltraComboEditor>(flowUnits[3], "_ultraComboEditorFlowUnitType").Value = FlowUnitType.AFC_WBI;
            Assert.False(hasError());
            Named<UltraComboEditor>(flowUnits[4], "_ultraComboEditorFlowUnitType").Value = FlowUnitType.AFC_PU;
            Assert.True(hasError());
            Named<UltraComboEditor>(flowUnits[4], "_ultraComboEditorFlowUnitType").Value = FlowUnitType.None;
            Assert.False(hasError());

            // manual slots offer no unit type
            Assert.Equal(1, Named<UltraComboEditor>(flowUnits[6], "_ultraComboEditorFlowUnitType").Items.Count);
            Assert.False(Named<UltraTextEditor>(flowUnits[6], "_ultraTextEditorROMversion").Visible);
        }
    }

    [Fact]
    public void AWrongRomVersionNoLongerCountsOnceItsUnitIsRemoved()
    {
        using (var form = Open(CreateData()))
        {
            Visit(form, FlowTab);
            var unit = All(form).OfType<GCZFlowUnitPropertyControl>().First();
            var flowPage = Page(form, "GCZFlowUnitControl");
            Func<bool> hasError = () => (bool)flowPage.GetType().GetProperty("HasError").GetValue(flowPage);

            // Unit 0 starts as AFC_PU with a valid version; "1.x" makes the page report an error.
            Named<UltraTextEditor>(unit, "_ultraTextEditorROMversion").Text = "1.x";
            Assert.True(hasError());
            // INVALID empties the ROM version, and with it goes its error.
            Named<UltraComboEditor>(unit, "_ultraComboEditorFlowUnitType").Value = FlowUnitType.None;
            Assert.False(hasError());
        }
    }

    [Fact]
    public void ADualCarrierUnitMakesTheNextInjectionPortASubPortWithoutHeaters()
    {
        var data = CreateData();
        // Unit 0 becomes a dual carrier, and port 1 is also given INJ1, before the list is
        // recomputed.
        data.FlowUnitList[0].FlowUnitType = FlowUnitType.DAFC;
        data.InjPortList[1].HeaterPort = HeaterPort.INJ1;
        data.UpdateInjPortList();

        // Ports 0 and 1 both get SLOT1 as Car1 and Car2. Port 1 becomes a sub port, its INJ1
        // heater is cleared to None, and its injection type is None, while port 0 keeps SPL from
        // the INJ1 heater.
        Assert.Equal(new[] { CARPort.Car1, CARPort.Car2, CARPort.None, CARPort.None }, data.InjPortList.Select(one => one.CarPort).ToArray());
        Assert.Equal(new[] { FlowIFSlotNoExternal.SLOT1, FlowIFSlotNoExternal.SLOT1, FlowIFSlotNoExternal.None, FlowIFSlotNoExternal.None }, data.InjPortList.Select(one => one.FlowSlot).ToArray());
        Assert.False(data.InjPortList[0].IsSub);
        Assert.True(data.InjPortList[1].IsSub);
        Assert.Equal(HeaterPort.None, data.InjPortList[1].HeaterPort);
        Assert.Equal(Inj_ID.SPL, data.InjPortList[0].GetInjType());
        Assert.Equal(Inj_ID.None, data.InjPortList[1].GetInjType());
    }

    [Fact]
    public void ChangingHeatersAndFlowsRebuildsTheInjectionAndDetectorTabs()
    {
        var data = CreateData();
        using (var form = Open(data))
        {
            // These rows are taken before anything is changed, and the assertions below still read
            // them, so the same row controls must show the rebuilt values.
            var injRows = Rows(Page(form, "GCZInjectionPortControl"));
            var detRows = Rows(Page(form, "GCZDetectorControl"));

            // A second carrier unit in SLOT3 gives INJ2 carrier 2.
            Visit(form, FlowTab);
            var flowUnits = All(form).OfType<GCZFlowUnitPropertyControl>().ToList();
            // An AFC_WBI in unit 2 adds a second carrier, which puts port 1 in use on Carrier 2.
            Named<UltraComboEditor>(flowUnits[2], "_ultraComboEditorFlowUnitType").Value = FlowUnitType.AFC_WBI;
            Visit(form, InjectionTab);
            Assert.True(((UltraCheckEditor)injRows[1][0]).Checked);
            Assert.Equal("Carrier 2", injRows[1][1].Text);
            Assert.Equal(CARPort.Car2, form.InstallInfo.InjPortList[1].CarPort);

            // The DET1 heater turned into an injection heater: DET1 can no longer heat a detector.
            Visit(form, HeaterTab);
            var heater = All(form).OfType<GCZHeaterPropertyControl>()
                .First(one => Named<UltraTextEditor>(one, "_ultraTextEditorName").Text == "FID1");
            // The DET1 heater (FID1) becomes a PTV. The detector that used DET1 loses it, in the
            // data and in its combo, and DET1 is now offered to the injection ports.
            Named<UltraComboEditor>(heater, "_ultraComboEditorType").Value = HeaterType.PTV;
            Visit(form, DetectorTab);
            Assert.Equal(HeaterPort.None, form.InstallInfo.DetectorList[0].HeaterPort);
            Assert.Equal(HeaterPort.None, ((UltraComboEditor)detRows[0][2]).Value);
            Assert.Contains(HeaterPort.DET1, ((UltraComboEditor)injRows[0][2]).Items.Cast<Infragistics.Win.ValueListItem>().Select(one => one.DataValue));

            // The same heater port on two injection ports is an error on the injection tab, and so
            // is a PTV without its second heater.
            Visit(form, InjectionTab);
            var injPage = Page(form, "GCZInjectionPortControl");
            Func<bool> hasError = () => (bool)injPage.GetType().GetProperty("HasError").GetValue(injPage);
            ((UltraComboEditor)injRows[1][2]).Value = HeaterPort.INJ1;
            Assert.True(hasError());
            ((UltraComboEditor)injRows[1][2]).Value = HeaterPort.DET1;
            Assert.True(hasError());
            ((UltraComboEditor)injRows[1][3]).Value = HeaterPort.INJ1;
            Assert.False(hasError());
            Assert.Equal(HeaterType.PTV, form.InstallInfo.InjPortList[1].HeaterType);
            Assert.Equal(HeaterType.SPL, form.InstallInfo.InjPortList[1].Heater2Type);
        }
    }

    [Fact]
    public void AReadOnlyFormOnlyClosesAndLocksTheEditors()
    {
        using (var form = new GCZInstallInfoForm(CreateData()))
        {
            // SetEditable(false) is called before Show.
            form.SetEditable(false); // as the launcher does before showing it
            form.Show();
            Application.DoEvents();

            // In read-only mode OK is hidden, Cancel reads "Close", and the general, heater and
            // detector editors are read-only.
            Assert.False(Named<UltraButton>(form, "_ultraButtonOK").Visible);
            Assert.Equal("Close", Named<UltraButton>(form, "_ultraButtonCancel").Text);
            Assert.True(Named<UltraTextEditor>(form, "_ultraTextEditorGCROMVer").ReadOnly);
            Visit(form, HeaterTab);
            Assert.All(All(form).OfType<GCZHeaterPropertyControl>(),
                one => Assert.True(Named<UltraTextEditor>(one, "_ultraTextEditorName").ReadOnly));
            Visit(form, DetectorTab);
            Assert.True(((UltraComboEditor)Rows(Page(form, "GCZDetectorControl"))[0][1]).ReadOnly);
        }
    }

    [Fact]
    public void AnInjectorHeaterIsNoDetectorHeater()
    {
        var data = CreateData();
        // A DINJ heater on INJ2 assigned to detector 0 is cleared to None by UpdateDetectorList.
        Heater(data, HeaterPort.INJ2).HeaterType = HeaterType.DINJ;
        data.DetectorList[0].HeaterPort = HeaterPort.INJ2;
        data.UpdateDetectorList();
        Assert.Equal(HeaterPort.None, data.DetectorList[0].HeaterPort);
    }
}
