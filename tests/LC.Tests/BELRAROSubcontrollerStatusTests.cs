/*
 * Tests the subcontroller status view as the unified status builds it: DeviceCreator creates it
 * from a component ID and configuration text, with a tile panel host that does nothing. The view
 * is placed on a shown form, given status XML and switched to its detail tile. Its labels and
 * valve icons are then found by control name anywhere in the tile's control tree.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.Subcontroller;
using Calvetix.BELRARO.CBM20A.UnifiedStatus;
using Calvetix.UniversalControl.GenericInterfaces;
using Xunit;

/// <summary>
/// The BELRARO subcontroller's status tile (200) as the unified status (003) creates it by name.
/// </summary>
public class BELRAROSubcontrollerStatusTests
{
    /// <summary>
    /// Every member does nothing and GetAction always yields null, so the view runs without any
    /// reaction from a host.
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
    /// Walks the tree depth first, yielding each control before its children, so every nested
    /// control is found whatever its depth.
    /// </summary>
    static IEnumerable<Control> All(Control root)
    {
        foreach (Control c in root.Controls)
        {
            yield return c;
            foreach (Control d in All(c)) yield return d;
        }
    }

    /// <summary>A type A subcontroller with valves A and C and an FCV-11AL solenoid valve.</summary>
    static readonly string Config = new XElement("SubconConfig", new XAttribute("Version", 1),
        new XElement("Model", "OptionBoxVp"), new XElement("ModelName", "SUB-20A"),
        new XElement("SolenoidValve_Installed", "true"), new XElement("SolenoidValve_Model", "FCV11AL"),
        new XElement("ValveA_Installed", "true"), new XElement("ValveB_Installed", "false"),
        new XElement("ValveC_Installed", "true"), new XElement("ValveD_Installed", "false"),
        new XElement("Type", "SUBCON")).ToString();

    /// <summary>
    /// Valve B reports a position although the config marks it not installed. This lets the test
    /// see that such a valve is hidden anyway.
    /// </summary>
    const string Status = "<SubconStatus><ConnectionState>eOnline</ConnectionState><SV_Position>23</SV_Position>"
        + "<ValveA_Position>1</ValveA_Position><ValveB_Position>1</ValveB_Position><ValveC_Position>4</ValveC_Position></SubconStatus>";

    [Fact]
    public void StatusViewCreatedByTheUnifiedStatusShowsTheValvePositions()
    {
        var view = DeviceCreator.CreateStatusUI(EnumComponentID.SUBCON, Config, new TilePanel());
        Assert.Equal("Calvetix.BELRARO.CBM20A.Subcontroller.StatusUI", view.GetType().FullName);
        using (var form = new Form { Width = 600, Height = 300 })
        {
            form.Controls.Add((Control)view);
            form.Show();
            view.SetDeviceStatus(Status);
            ((ITilePanelTile)view).TileState = EnumTileState.Detail;
            Application.DoEvents();
            Control tile = ((Control)view).Controls[0];
            // First throws if no control has that name, so a renamed control fails the test here.
            Control shown(string name) => All(tile).First(c => c.Name == name);
            Assert.Equal("SUB-20A", shown("ultraLabelModelName").Text);
            Assert.Equal(new[] { 1, 4 }, new[] { ((RVIconControl)shown("rvIconA")).ValvePosition, ((RVIconControl)shown("rvIconC")).ValvePosition });
            // A valve that is not fitted keeps no position and is hidden; the solenoid valve shows its position by name.
            Assert.False(shown("rvIconB").Visible);
            Assert.Equal("A-B-B", shown("labelSolenoidValve").Text);
            // Offline: the positions are dropped.
            view.SetDeviceStatus(Status.Replace("eOnline", "eOffline"));
            Application.DoEvents();
            // Offline status clears the solenoid valve label to an empty string instead of keeping
            // the last position.
            Assert.Equal("", shown("labelSolenoidValve").Text);
        }
    }
}
