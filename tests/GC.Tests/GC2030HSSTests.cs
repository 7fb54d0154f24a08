/*
 * xUnit facts check how a GC and a headspace sampler (HS-20 or HS-10) are configured together.
 * They build GCZConfigData and sampler configuration objects and round-trip them through
 * CombinedConfigData's XML. They feed hand-built auto-configuration XML into
 * CreateChangedByAutoConfigXML and GCHSCombinedAutoConfigData. They also drive the WinForms
 * status, configuration, auto-configuration and post-auto-configuration screens, each hosted in a
 * shown Form. Private helpers build the auto-configuration document, reparse the GC part of
 * combined data, and walk control trees and Infragistics tree nodes so controls can be found by
 * type or designer name. Where a click opens a modal dialog, a Timer is started before the click,
 * because the click blocks and only the timer's tick, run by the dialog's message loop, can
 * operate the dialog.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCDriver.GC2030HSS;
using Calvetix.GCDriver.HS10Config;
using Calvetix.GCDriver.HS20Config;
using Calvetix.GCDriver.SupportedDevices;
using Xunit;

/// <summary>
/// Each fact builds its own configuration objects and its own Form, so no state is shared between
/// facts.
/// </summary>
public class GC2030HSSTests
{
    // ---- helpers: the XML the auto configuration hands over ----

    private static XElement Device(string id, bool? isUsing, string xml)
    {
        // The element is named by id, and IsUsing is added only when isUsing has a value, so null
        // yields an entry with no in-use flag at all. That absent flag is how several facts pass a
        // GC entry.
        var e = new XElement(id);
        if (isUsing.HasValue) e.Add(new XElement("IsUsing", isUsing.Value));
        // The device's own XML is stored as the element's text, so XElement escapes it and readers
        // get it back verbatim through Value.
        e.Add(new XElement("AutoConfigXML", xml));
        return e;
    }

    private static string AutoConfig(params XElement[] devices)
    {
        // Wraps the devices under the combined root and serializes them, giving the string that
        // CreateChangedByAutoConfigXML, GCHSCombinedAutoConfigData and SetDeviceInformation take.
        return new XElement(IDDefinitions.COMBINED_XML_ID, devices).ToString();
    }

    private static GCZConfigData GCConfig(CombinedConfigData data)
    {
        // Combined data hands out the GC part only as XML, so it is loaded into a fresh
        // GCZConfigData whose modules can then be inspected.
        var gc = new GCZConfigData();
        gc.UpdateByXML(data.GetGCConfigXML());
        return gc;
    }

    private static IEnumerable<Control> All(Control root)
    {
        // Pre-order, depth-first recursion over every descendant, reaching controls nested inside
        // hosted user controls. The root itself is not yielded.
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (var d in All(c)) yield return d;
        }
    }

    private static IEnumerable<Infragistics.Win.UltraWinTree.UltraTreeNode> Nodes(Infragistics.Win.UltraWinTree.UltraTree tree)
    {
        // Iterative walk with an explicit stack: children are pushed after their parent is
        // yielded, so the order is not display order. Callers only use Single, so order does not
        // matter.
        var stack = new Stack<Infragistics.Win.UltraWinTree.UltraTreeNode>(tree.Nodes.Cast<Infragistics.Win.UltraWinTree.UltraTreeNode>());
        while (stack.Count > 0)
        {
            var n = stack.Pop();
            yield return n;
            foreach (Infragistics.Win.UltraWinTree.UltraTreeNode c in n.Nodes) stack.Push(c);
        }
    }

    // ---- jobs ----

    [Fact]
    public void ConfigurationJoinsTheGCAndTheSampler()
    {
        var hs20 = new HS20ConfigData(true);
        // The trailing true marks the sampler as in use. No HS-10 is given, yet the checks below
        // show an HS10 element is still written, with Using false and empty XML.
        var data = new CombinedConfigData(EDllID.GCZ, new GCZConfigData(), hs20, true);

        var root = XElement.Parse(data.GetXml());
        Assert.Equal(IDDefinitions.COMBINED_XML_ID, root.Name.LocalName);
        Assert.Equal("true", root.Element("GC").Element("Using").Value);
        Assert.Equal("true", root.Element("HS20").Element("Using").Value);
        Assert.Equal("false", root.Element("HS10").Element("Using").Value);
        Assert.Equal(string.Empty, root.Element("HS10").Element("XML").Value);

        // read back through the same class as the configuration plug-in does
        var back = (CombinedConfigData)data.CreateChanged(data.GetXml());
        Assert.True(back.IsUsingUSS());
        Assert.Equal(hs20.GetXmlValue(), back.GetHSSConfigXML());
        Assert.Equal(data.GetGCConfigXML(), back.GetGCConfigXML());
    }

    [Fact]
    public void ReadingAnEditedConfigurationLeavesTheCurrentSamplerAsItWas()
    {
        var gc = new GCZConfigData();
        // Points the GC's external headspace extension at HS20, so the combined data treats an
        // HS-20 as the attached sampler.
        gc.Modules.GCAutoSamplers.ExtHSS.ExtensionID.UpdateByEnum(EDllID.HS20);
        var hs20 = new HS20ConfigData(true);
        hs20.UnitID.UpdateByStringValue("HS20-A");
        var data = new CombinedConfigData(EDllID.GCZ, gc, hs20, true);
        string before = data.GetHSSConfigXML();

        var edited = new HS20ConfigData(true);
        edited.UnitID.UpdateByStringValue("HS20-B");
        // The edited document comes from a second CombinedConfigData that shares the same gc but
        // carries the HS20-B sampler.
        var back = (CombinedConfigData)data.CreateChanged(new CombinedConfigData(EDllID.GCZ, gc, edited, true).GetXml());

        Assert.Equal(edited.GetXmlValue(), back.GetHSSConfigXML());
        // CreateChanged leaves its receiver untouched: data still yields the HS20-A XML captured
        // before the call.
        Assert.Equal(before, data.GetHSSConfigXML());
    }

    [Fact]
    public void PostAutoConfigurationFindsTheSamplerAndPutsItOnLine1()
    {
        var detected = new HS20ConfigData(true);
        // The GC entry has no IsUsing element while the HS20 entry is marked in use. The starting
        // data has no sampler at all.
        var xml = AutoConfig(Device("GC", null, new GCZConfigData().GetXmlValue()),
                             Device("HS20", true, detected.GetXmlValue()));
        var before = new CombinedConfigData(EDllID.GCZ, new GCZConfigData());

        var after = (CombinedConfigData)before.CreateChangedByAutoConfigXML(xml);

        Assert.True(after.IsUsingUSS());
        // Auto-configuration itself places the sampler on Line1 of the GC's ExtHSS and turns on
        // the sampler's own UsingHS flag.
        Assert.Equal(ELineNo.Line1, GCConfig(after).Modules.GCAutoSamplers.ExtHSS.LineNo.GetEnumValue());
        var hss = new HS20ConfigData(true);
        hss.UpdateByXML(after.GetHSSConfigXML());
        Assert.True(hss.UsingHS.GetBoolValue());
        Assert.Equal(HS20ConfigData.CONFIG_DATA_ID, XElement.Parse(after.GetHSSConfigXML()).Name.LocalName);
    }

    [Fact]
    public void UnifiedStatusUIOpensWithTheGCAndRoutesCommandsToTheSampler()
    {
        var gc = new GCZConfigData();
        gc.Modules.GCAutoSamplers.ExtHSS.ExtensionID.UpdateByEnum(EDllID.HS20);
        gc.Modules.GCAutoSamplers.ExtHSS.LineNo.UpdateByEnum(ELineNo.Line1);
        // The control goes into a shown Form so its handles exist and Visible can become true.
        // DoEvents then lets queued layout and messages run.
        using (var form = new Form())
        {
            var ui = new GC2030UnifiedStatusUI();
            var sent = new List<KeyValuePair<int, string>>();
            // Records each direct-control request as a (device number, command) pair so the
            // routing can be checked afterwards.
            ui.UnifiedDirectControl += (no, x) => sent.Add(new KeyValuePair<int, string>(no, x));
            form.Controls.Add(ui);
            form.Show();
            // Device number 0 carries the GC configuration and 1 the sampler's. The expected
            // routing below shows that an HS20 command goes to number 1.
            ui.SetConfigSettings(0, gc.GetXmlValue());
            ui.SetConfigSettings(1, new HS20ConfigData(true).GetXmlValue());
            Application.DoEvents();

            Assert.True(ui.Visible);
            Assert.Contains(All(ui), c => c is Calvetix.GCDriver.GC2030.GC2030StatusUI);
            Assert.Contains(All(ui), c => c is Calvetix.GCDriver.HS20.HS20StatusUI && c.Visible);

            // a run on the sampler line: the sampler's command goes to the sampler's device number
            ui.SendAsDirectControl(EDllID.HS20, "<Start/>");
            Assert.Equal(new[] { new KeyValuePair<int, string>(1, "<Start/>") }, sent);
        }
    }

    [Fact]
    public void PostAutoConfigScreenWritesTheChosenDemoGCBesideTheDetectedSampler()
    {
        var gc = new GCZConfigData();
        // The GC is marked as demo, which makes this screen write a demo model; with nothing
        // chosen, the first model, AF, is written.
        gc.CommunicationSettings.Demo.UpdateByBoolValue(true);
        var hs20 = new HS20ConfigData(true).GetXmlValue();
        var found = AutoConfig(Device("GC", true, gc.GetXmlValue()), Device("HS20", true, hs20));
        using (var form = new Form())
        {
            var ui = new GC2030CombinedPostAutoConfigUI();
            form.Controls.Add(ui);
            form.Show();
            // The screen takes parallel arrays of ids and XML documents; here there is one
            // combined document under the combined auto-config id.
            ui.SetDeviceInformation(new[] { IDDefinitions.COMBINED_AUTOCONFIG_ID }, new[] { found });
            Application.DoEvents();

            string[] ids, xmls;
            ui.GetDeviceInformation(out ids, out xmls);

            Assert.Equal(new[] { IDDefinitions.COMBINED_AUTOCONFIG_ID }, ids);
            var root = XElement.Parse(xmls.Single());
            // The detected sampler's XML is passed through verbatim.
            Assert.Equal(hs20, root.Element("HS20").Element("AutoConfigXML").Value);
            var written = new GCZConfigData();
            written.UpdateByXML(root.Element("GC").Element("AutoConfigXML").Value);
            // the first model (AF): an AOC-20i on line 1, and with a sampler three auxiliary APCs on slot 3
            Assert.Equal(ELineNo.Line1, written.Modules.GCAutoSamplers.AOC20is.LineNo.GetEnumValue());
            Assert.Equal(Calvetix.TalleDex.GC2Def.FlowUnitType.AUX_APC3, written.GCConfig.FlowControllers.FlowController3.UnitType.GetEnumValue());
        }
    }

    // The ATF demo GC's TCD on DET5 has its pre-heater on AUX3 and its heater on AUX4: both belong
    // to the detector, as the GC itself reports detector heaters.
    [Fact]
    public void TheATFDemoGCsTCDHeatersAreWrittenAsDetectorHeaters()
    {
        var gc = new GCZConfigData();
        gc.CommunicationSettings.Demo.UpdateByBoolValue(true);
        var found = AutoConfig(Device("GC", true, gc.GetXmlValue()));
        using (var form = new Form())
        {
            var ui = new GC2030CombinedPostAutoConfigUI();
            form.Controls.Add(ui);
            form.Show();
            ui.SetDeviceInformation(new[] { IDDefinitions.COMBINED_AUTOCONFIG_ID }, new[] { found });
            // Controls are located by their designer names, so renaming _cmbModel or the other
            // looked-up controls breaks these lookups.
            var model = All(ui).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single(c => c.Name == "_cmbModel");
            // Selecting the item whose DataValue is ATF switches the demo GC that
            // GetDeviceInformation writes to the ATF model.
            model.SelectedItem = model.Items.Cast<Infragistics.Win.ValueListItem>().Single(i => i.DataValue.ToString() == "ATF");

            string[] ids, xmls;
            ui.GetDeviceInformation(out ids, out xmls);
            var written = new GCZConfigData();
            written.UpdateByXML(XElement.Parse(xmls.Single()).Element("GC").Element("AutoConfigXML").Value);
            var heaters = written.Modules.GCHeaters.GetHeaters();
            var tcdHeater = heaters.Single(h => h.Port.GetEnumValue() == Calvetix.TalleDex.GC2Def.HeaterPort.AUX4);
            Assert.Equal(Calvetix.TalleDex.GC2Def.HeaterType.TCD, tcdHeater.UnitType.GetEnumValue());
            Assert.Equal(Calvetix.TalleDex.GC2Def.HeaterUseType.Det, tcdHeater.Purpose.GetEnumValue());
            var preHeater = heaters.Single(h => h.Port.GetEnumValue() == Calvetix.TalleDex.GC2Def.HeaterPort.AUX3);
            Assert.Equal(Calvetix.TalleDex.GC2Def.HeaterType.PRE_TCD, preHeater.UnitType.GetEnumValue());
            Assert.Equal(Calvetix.TalleDex.GC2Def.HeaterUseType.Det, preHeater.Purpose.GetEnumValue());
        }
    }

    // Choosing the custom model opens its settings for editing; a relay chosen on the edit form
    // reaches the demo GC the screen writes.
    [Fact]
    public void TheRelayChosenOnTheCustomDemoGCsEditFormIsWrittenIntoItsConfiguration()
    {
        var gc = new GCZConfigData();
        gc.CommunicationSettings.Demo.UpdateByBoolValue(true);
        var found = AutoConfig(Device("GC", true, gc.GetXmlValue()));
        using (var form = new Form())
        {
            var ui = new GC2030CombinedPostAutoConfigUI();
            form.Controls.Add(ui);
            form.Show();
            ui.SetDeviceInformation(new[] { IDDefinitions.COMBINED_AUTOCONFIG_ID }, new[] { found });
            var model = All(ui).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single(c => c.Name == "_cmbModel");
            model.SelectedIndex = model.Items.Count - 1; // Custom, the last model
            var edit = All(ui).OfType<Infragistics.Win.Misc.UltraButton>().Single(c => c.Name == "_btEdit");
            Assert.True(edit.Visible, "edit.Visible");

            // An exception raised inside the tick is kept here and asserted once the modal call
            // has returned.
            System.Exception error = null;
            // edit.PerformClick opens the edit form modally and blocks. This WinForms timer keeps
            // ticking inside the dialog's message loop, polling every 50 ms until a visible
            // CustomDemoForm appears, then stops itself and operates the form.
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                var dialog = Application.OpenForms.OfType<CustomDemoForm>().FirstOrDefault(f => f.Visible);
                if (dialog == null) return;
                timer.Stop();
                try
                {
                    // the relays in their enum order: None, AB, AC
                    All(dialog).OfType<Infragistics.Win.UltraWinEditors.UltraComboEditor>().Single(c => c.Name == "_cmbRelays").SelectedIndex = 1;
                    All(dialog).OfType<Infragistics.Win.Misc.UltraButton>().Single(c => c.Name == "_btOK").PerformClick();
                }
                catch (System.Exception ex) { error = ex; }
                // If OK did not close the dialog, for instance because a lookup threw, Abort
                // closes it so PerformClick returns instead of waiting forever.
                if (dialog.Visible) dialog.DialogResult = DialogResult.Abort;
            };
            timer.Start();
            edit.PerformClick();
            // Disposed only after the modal call returns; by then the tick has already stopped the
            // timer.
            timer.Dispose();
            Assert.Null(error);

            string[] ids, xmls;
            ui.GetDeviceInformation(out ids, out xmls);
            var written = new GCZConfigData();
            written.UpdateByXML(XElement.Parse(xmls.Single()).Element("GC").Element("AutoConfigXML").Value);
            // Index 1 on _cmbRelays is AB, which appears in the written configuration as
            // EnablePRGAB.
            Assert.True(written.GCConfig.Relays.EnablePRGAB.GetBoolValue(), "EnablePRGAB");
        }
    }

    [Fact]
    public void AutoConfigScreenLetsOneSamplerBeChosenAtATime()
    {
        // Both samplers start with the last argument false, so neither is in use. The HS-10 entry
        // gets no configuration interface.
        var hs20 = new GCAutoConfigDeviceData(IDDefinitions.HS20_XML_ID, new Calvetix.GCDriver.HS20.HS20AutoConfigUI(), new Calvetix.GCDriver.HS20.HS20ConfigIF(true), false);
        var hs10 = new GCAutoConfigDeviceData(IDDefinitions.HS10_XML_ID, new Calvetix.GCDriver.HS10.HS10AutoConfigUI(), null, false);
        hs10.DisplayName = "HS-10";
        using (var form = new Form())
        {
            var ui = new GCCombinedAutoConfigUI(null, new List<GCAutoConfigDeviceData> { hs20, hs10 }, IDDefinitions.HS20_XML_ID);
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();
            var panels = All(ui).OfType<OtherDeviceAutoConfigUIControl>().ToList();
            // One panel per sampler in list order: panels[0] is the HS-20 and panels[1] the HS-10,
            // as the checks on hs10 below confirm.
            Assert.Equal(2, panels.Count);

            // Checking the HS-10 panel's box sets hs10.Using and disables the HS-20 panel, so only
            // one sampler can be chosen at a time.
            All(panels[1]).OfType<CheckBox>().Single().Checked = true;

            Assert.True(hs10.Using);
            Assert.True(panels[1].Enabled);
            Assert.False(panels[0].Enabled);
        }
    }

    [Fact]
    public void CombinedConfigAndAutoConfigScreensOpenWithTheGCAndAnHS10AndTakeTheSamplersValues()
    {
        var gc = new GCZConfigData();
        gc.Modules.GCAutoSamplers.ExtHSS.ExtensionID.UpdateByEnum(EDllID.HS10);
        gc.Modules.GCAutoSamplers.ExtHSS.LineNo.UpdateByEnum(ELineNo.Line1);
        var data = new CombinedConfigData(EDllID.GCZ, gc, new HS10ConfigData(), true);
        using (var form = new Form())
        {
            var ui = new GC2030CombinedConfigUI();
            form.Controls.Add(ui);
            form.Show();
            ui.SetConfigSettings(data.GetXml());
            Application.DoEvents();

            // the sampler's node on the GC's line opens the HS-10 page in its dialog; edit there, OK
            var used = All(ui).OfType<Infragistics.Win.UltraWinTree.UltraTree>().Single(t => t.Name == "_ultraTreeUseModules");
            // The node whose Tag is RCExtensionNodeData stands for the sampler on the GC's line;
            // its ShowProperty opens the sampler's page in a modal dialog.
            var node = Nodes(used).Single(n => n.Tag is Calvetix.GCDriver.GC2030UI.Config.MainTree.RCExtensionNodeData);
            var timer = new Timer { Interval = 50 };
            timer.Tick += delegate
            {
                var frame = Application.OpenForms.OfType<Calvetix.GCDriver.GC2030UI.Config.RCExtensionConfigUIFrame>().FirstOrDefault();
                if (frame == null) return;
                timer.Stop();
                // The unit id editor is a StringUI found by its ID; its inner TextBox receives the
                // new text.
                var unitID = All(frame).OfType<Calvetix.GCDriver.GCUIControl.StringUI>().Single(c => c.ID == "UnitID");
                All(unitID).OfType<TextBox>().Single().Text = "HS10-A";
                // The OK button is found only as a Control, which has no public click method, so
                // reflection invokes the protected OnClick as a real click would.
                typeof(Control).GetMethod("OnClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(All(frame).Single(c => c.Name == "_ultraButtonOK"), new object[] { System.EventArgs.Empty });
            };
            timer.Start();
            // ShowProperty blocks until the tick has pressed OK, and the fact expects it to return
            // true.
            Assert.True(((Calvetix.GCDriver.GC2030UI.Config.MainTree.RCExtensionNodeData)node.Tag).ShowProperty(false));

            // Validation is required before GetConfigSettings. The XML it writes is then read back
            // through CreateChanged, as the configuration plug-in does.
            Assert.True(ui.ValidateConfigSettings());
            string xml;
            ui.GetConfigSettings(out xml);
            var back = (CombinedConfigData)data.CreateChanged(xml);
            var hs10 = new HS10ConfigData();
            hs10.UpdateByXML(back.GetHSSConfigXML());
            Assert.Equal("HS10-A", hs10.UnitID.GetStringValue());
            Assert.Equal(EDllID.HS10, GCConfig(back).Modules.GCAutoSamplers.ExtHSS.ExtensionID.GetEnumValue());
        }
        using (var form = new Form())
        {
            var ui = new GC2030CombinedAutoConfigUI();
            form.Controls.Add(ui);
            form.Show();
            Application.DoEvents();
            // Finds the panel that hosts an HS10AutoConfigUI instead of relying on panel order.
            var hs10Panel = All(ui).OfType<OtherDeviceAutoConfigUIControl>().Single(p => All(p).OfType<Calvetix.GCDriver.HS10.HS10AutoConfigUI>().Any());
            All(hs10Panel).OfType<CheckBox>().Single().Checked = true;
            // The panel's first ComboBox takes the serial number, which then appears as SerialNo
            // in the HS-10 entry's InfoXML.
            All(hs10Panel).OfType<ComboBox>().First().Text = "S100";

            string xml;
            ui.GetAutoConfigInfo(out xml);
            var root = XElement.Parse(xml);
            Assert.Equal("true", root.Element(IDDefinitions.HS10_XML_ID).Element("Using").Value);
            Assert.Equal("S100", XElement.Parse(root.Element(IDDefinitions.HS10_XML_ID).Element("InfoXML").Value).Element("SerialNo").Value);
            // The GC entry is written even though nothing was set on it, with GC2030AutoConfigInfo
            // as the root of its InfoXML.
            Assert.Equal("GC2030AutoConfigInfo", XElement.Parse(root.Element(IDDefinitions.GC_XML_ID).Element("InfoXML").Value).Name.LocalName);
        }
    }

    // ---- rules the jobs rest on ----

    [Fact]
    public void AnAutosamplerOnLine1KeepsTheSamplerOffTheLine()
    {
        var gc = new GCZConfigData();
        // The GC's AOC-20i autosampler already occupies Line1.
        gc.Modules.GCAutoSamplers.AOC20is.LineNo.UpdateByEnum(ELineNo.Line1);
        var xml = AutoConfig(Device("GC", null, gc.GetXmlValue()),
                             Device("HS10", true, new HS10ConfigData().GetXmlValue()));

        var after = (CombinedConfigData)new CombinedConfigData(EDllID.GCZ, new GCZConfigData()).CreateChangedByAutoConfigXML(xml);

        // With Line1 taken, the sampler is left NotInLine and its UsingHS flag is turned off.
        Assert.Equal(ELineNo.NotInLine, GCConfig(after).Modules.GCAutoSamplers.ExtHSS.LineNo.GetEnumValue());
        var hs10 = new HS10ConfigData();
        hs10.UpdateByXML(after.GetHSSConfigXML());
        Assert.False(hs10.UsingHS.GetBoolValue());
        // the combined flag follows detection only
        Assert.True(after.IsUsingUSS());
    }

    [Fact]
    public void AutoConfigurationWithoutAGCOrWithAnUnknownSamplerKeepsTheSamplerOff()
    {
        var old = new CombinedConfigData(EDllID.GCZ, new GCZConfigData(), new HS20ConfigData(true), true);

        // With no GC entry the sampler is not used, even though the HS-20 is detected and marked
        // in use.
        var noGC = (CombinedConfigData)old.CreateChangedByAutoConfigXML(AutoConfig(Device("HS20", true, new HS20ConfigData(true).GetXmlValue())));
        Assert.False(noGC.IsUsingUSS());

        var unknown = (CombinedConfigData)old.CreateChangedByAutoConfigXML(
            AutoConfig(Device("GC", null, new GCZConfigData().GetXmlValue()), Device("HS20", true, "<Other/>")));
        Assert.False(unknown.IsUsingUSS());
        Assert.Equal(old.GetHSSConfigXML(), unknown.GetHSSConfigXML());
    }

    [Fact]
    public void DetectedSamplersChooseHS20FirstAndOnlyThoseMarkedInUse()
    {
        // Both samplers are in use and the HS-20's XML is chosen, while the GC entry, which has no
        // IsUsing, still supplies the GC XML.
        var both = new GCHSCombinedAutoConfigData(AutoConfig(Device("GC", null, "<G/>"), Device("HS20", true, "<A/>"), Device("HS10", true, "<B/>")));
        Assert.True(both.UseHSS());
        Assert.Equal("<A/>", both.GetHSSAutoConfigXML());
        Assert.Equal("<G/>", both.GetGCAutoConfigXML());

        // The HS-20 is marked not in use, so the HS-10 is chosen.
        var hs10 = new GCHSCombinedAutoConfigData(AutoConfig(Device("HS20", false, "<A/>"), Device("HS10", true, "<B/>")));
        Assert.Equal("<B/>", hs10.GetHSSAutoConfigXML());

        // An IsUsing that is not a boolean counts as not in use, giving no sampler and an empty
        // sampler XML.
        var unreadable = new GCHSCombinedAutoConfigData(AutoConfig(Device("HS20", null, "<A/>").AddAndReturn(new XElement("IsUsing", "yes"))));
        Assert.False(unreadable.UseHSS());
        Assert.Equal(string.Empty, unreadable.GetHSSAutoConfigXML());

        // An HS-10 entry with no IsUsing element makes the constructor throw
        // NullReferenceException, and this fact pins that behaviour down.
        Assert.Throws<System.NullReferenceException>(() => new GCHSCombinedAutoConfigData(AutoConfig(Device("HS10", null, "<B/>"))));
    }

    [Fact]
    public void ConfigurationWithoutASamplerWritesOnlyTheGCAndKeepsTheOldOneOnAnEmptyDocument()
    {
        var data = new CombinedConfigData(EDllID.GCZ, new GCZConfigData());
        var root = XElement.Parse(data.GetXml());
        // Without a sampler only the GC element is written; no HS10 or HS20 element appears.
        Assert.Equal(new[] { "GC" }, root.Elements().Select(e => e.Name.LocalName));

        // An empty combined document keeps the GC configuration as it was and leaves no sampler in
        // use.
        var kept = (CombinedConfigData)data.CreateChanged("<CombinedConfig/>");
        Assert.False(kept.IsUsingUSS());
        Assert.Equal(data.GetGCConfigXML(), kept.GetGCConfigXML());
    }

    [Fact]
    public void PostAutoConfigAsksForResolutionOnlyForADemoGC()
    {
        var postIF = new GC2030CombinedPostAutoConfigIF();
        var gc = new GCZConfigData();
        gc.CommunicationSettings.Demo.UpdateByBoolValue(false);
        var real = AutoConfig(Device("GC", true, gc.GetXmlValue()));
        gc.CommunicationSettings.Demo.UpdateByBoolValue(true);
        var demo = AutoConfig(Device("GC", true, gc.GetXmlValue()));

        // Only a demo GC asks for resolution; a real GC's detected configuration does not need it.
        Assert.False(postIF.IsAutoConfigResolutionNeeded(new[] { IDDefinitions.COMBINED_AUTOCONFIG_ID }, new[] { real }));
        Assert.True(postIF.IsAutoConfigResolutionNeeded(new[] { IDDefinitions.COMBINED_AUTOCONFIG_ID }, new[] { demo }));
    }
}

/// <summary>
/// Holds the extension used to put a child at the front of an element inside an expression.
/// </summary>
static class GC2030HSSTestXml
{
    /// <summary>
    /// AddFirst places the child before AutoConfigXML, matching where Device puts IsUsing;
    /// returning e lets the call chain inside AutoConfig's arguments.
    /// </summary>
    public static XElement AddAndReturn(this XElement e, XElement child) { e.AddFirst(child); return e; }
}
