/*
 * Builds a detector configuration as XML and asks DeviceCreator for the RF status control, passing
 * a tile panel that does nothing. It then serializes a status snapshot and passes that text to the
 * control. The control is hosted in a shown form, and the test walks its child controls by name to
 * check the displayed text, including how the measured values are rounded.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.UnifiedStatus;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;

/// <summary>The BELRARO fluorescence detector's status tile (part 193) as the unified status (003) creates it.</summary>
public class BELRAROFLDStatusTests
{
    /// <summary>
    /// Empty ITilePanel so the status control can be created without a host: every member discards
    /// its input and GetAction always returns null, so nothing the control sends to its panel is
    /// observed.
    /// </summary>
    class TilePanel : ITilePanel
    {
        public void UpdateSystemStatus(UpdateSystemStatusData updateData) { }
        public int StatusSIL { set { } }
        public int StatusPDA { set { } }
        public void AddAction(EnumActionType actionType, IUCGenericItemBase action) { }
        public void GetAction(EnumActionType actionType, out IUCGenericItemBase action) { action = null; }
        public void UpdateErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode, byte errorModuleID) { }
        public void UpdatePdaErrorCode(ErrorDetailData.ErrorModuleType errorModule, int errorCode) { }
        public void ShowActionUI(ITilePanelActionBase actionUI, bool isModal) { }
    }

    /// <summary>
    /// Depth-first, pre-order walk that yields every descendant but not the parent itself, so named
    /// controls are found however deeply they are nested; Single then fails if a name is missing or
    /// appears twice.
    /// </summary>
    static IEnumerable<Control> All(Control parent)
    {
        foreach (Control c in parent.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    [Fact]
    public void UnifiedStatusCreatesTheDetectorsTileAndItShowsTheModulesStatus()
    {
        string config = new XElement("RFConfig", new XAttribute("Version", 1),
            new XElement("Type", "RF"), new XElement("HasDeviceConfig", "true"), new XElement("Model", "RF20AXS"),
            new XElement("ModelName", "RF-20AXS"), new XElement("ModulePort", "B"),
            new XElement("Attribute_CellTemperatureControlInstalled", "true")).ToString();
        // The component ID chooses which status control the factory builds, and the full type name
        // check pins that choice.
        IUCUIStatusControl ui = DeviceCreator.CreateStatusUI(EnumComponentID.RF, config, new TilePanel());
        Assert.Equal("Calvetix.BELRARO.CBM20A.FLD.StatusUI", ui.GetType().FullName);

        var status = new Calvetix.BELRARO.CBM20A.FLD.StatusData
        {
            ConnectionState = EDeviceConnectionStates.eOnline,
            Lamp = 1, WavelengthMode = 1, ExcitationWavelength1 = 350, EmissionWavelength1 = 450,
            Signal1 = 12.345, UseTemperatureControl = true, CellTemperature = 40, CellTemperature_Actual = 37.46,
        };
        var xml = new StringWriter();
        // Status goes in as the text that the type's own serializer produces, which is the form
        // SetDeviceStatus takes.
        Calvetix.BELRARO.CBM20A.FLD.StatusData.Serializer.Serialize(xml, status);
        ui.SetDeviceStatus(xml.ToString());

        // Showing the form and pumping pending messages with DoEvents lets the control build and
        // update its children before their text is read.
        using (var form = new Form { Width = 500, Height = 200 })
        {
            form.Controls.Add((Control)ui);
            form.Show();
            Application.DoEvents();
            Control tile = (Control)ui;
            Assert.Equal("RF-20AXS", All(tile).Single(c => c.Name == "ultraLabelModelName").Text);
            // The expected texts trace the rounding: 37.46 shows as 37.5, the setpoint 40 has no
            // decimals, and Signal1 12.345 reads 12.35.
            Assert.Equal("37.5", All(tile).Single(c => c.Name == "monitCellTemp").Text);
            Assert.Equal("40", All(tile).Single(c => c.Name == "paramCellTemp").Text);
            Control signal = All(tile).Single(c => c.Name == "signalControl");
            // Signal1 is read by reflection because the signal control's type is known only at
            // runtime; the expected value is a string, so the property holds formatted text.
            Assert.Equal("12.35", signal.GetType().GetProperty("Signal1").GetValue(signal, null));
        }
    }
}
