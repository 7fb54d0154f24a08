/*
 * Builds the UV detector's status tile through DeviceCreator and feeds it a status produced by a
 * real control interface running on the demo engine. One configuration is shared by the tile, the
 * control and the process: the serialized ConfigData defaults with HasDeviceConfig and DemoMode
 * set. The control is linked and connected, a method with wavelength 300 is downloaded, and a
 * signal is written into the engine's monitor buffer before a monitor event is raised. The status
 * the control then reports carries both values into the tile's labels.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.UnifiedStatus;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.UI.StatusInterfaces;
using Xunit;
using UVD = Calvetix.BELRARO.CBM20A.UVD;

/// <summary>The BELRARO CBM20A UV detector's status tile (part 206) as the unified status (003) creates it.</summary>
public class BELRAROUVDStatusTests
{
    /// <summary>
    /// Stub panel: every member does nothing and GetAction always returns null, so the tile can be
    /// created with no host around it.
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
    /// Passed with default values: DownloadOnly false and InjectionLocation null.
    /// </summary>
    class Download : IUCDownloadInfo
    {
        public bool DownloadOnly { get; set; }
        public string InjectionLocation { get; set; }
    }

    [Fact]
    public void UnifiedStatusCreatesTheUvTileAndItShowsTheModulesStatus()
    {
        // The module's configuration document (ConfigData defaults, demo mode, port A).
        var configData = new UVD.ConfigData { HasDeviceConfig = true, DemoMode = true };
        // Serializer is a non-public static property, read by reflection so the document matches
        // what the module itself serializes.
        var serializer = (System.Xml.Serialization.XmlSerializer)typeof(UVD.ConfigData).GetProperty("Serializer", BindingFlags.NonPublic | BindingFlags.Static).GetValue(null, null);
        var sw = new StringWriter();
        serializer.Serialize(sw, configData);
        string config = sw.ToString();

        // EnumComponentID.UV selects the UV status class, which is checked by its full type name
        // below.
        var view = DeviceCreator.CreateStatusUI(EnumComponentID.UV, config, new TilePanel());
        Assert.Equal("Calvetix.BELRARO.CBM20A.UVD.StatusUI", view.GetType().FullName);
        // With the default configuration, the tab label is DetectorA.
        Assert.Equal("DetectorA", ((ITilePanelTile)view).GetTabLabel(true));

        // The module's status from the demo controller: channel 1 set to 300 nm by the method, reading 12.5.
        var demo = new DemoEngine();
        var control = new UVD.ControlIF();
        control.SetConfigSettings(config);
        control.SetCbm(demo);
        control.InitializeDevice();
        // The engine is connected only after SetCbm and InitializeDevice.
        demo.ConnectInstrument();
        var process = new UVD.ProcessIF();
        ((IUCProcessIFBase)process).SetConfigSettings(config);
        string method;
        ((IUCProcessIFMethod)process).GetDefaultMethodSettings(out method);
        XElement m = XElement.Parse(method);
        m.Element("Wavelength1").Value = "300";
        control.DownloadSettings(m.ToString(), new Download());
        // Writes 12.5 as a 4-byte float, in the machine's byte order, at a fixed offset of the
        // monitor buffer. The tile later shows 12.5000 V, so this position carries channel 1's
        // signal.
        Array.Copy(BitConverter.GetBytes(12.5f), 0, demo.Mon.Buffer, 1399, 4);
        // FireMonitorDataReceived is non-public; invoking it delivers the changed buffer to the
        // linked control.
        typeof(DemoEngine).GetMethod("FireMonitorDataReceived", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(demo, null);
        string status;
        ((IUCControlDeviceStatus)control).GetDeviceStatus(out status);
        Assert.Equal("UvdStatus", XElement.Parse(status).Name.LocalName);

        view.SetDeviceStatus(status);
        // Find searches children recursively; Wavelength1's label is expected first and Signal1's
        // second.
        Control[] labels = ((Control)view).Controls.Find("Wavelength1", true).Concat(((Control)view).Controls.Find("Signal1", true)).ToArray();
        Assert.Equal("300", labels[0].Text);
        // The signal is shown with four decimals and a V unit.
        Assert.Equal("12.5000 V", labels[1].Text);

        // An unreadable status leaves the last values on screen.
        view.SetDeviceStatus("<UvdStatus>");
        // The truncated document is ill-formed XML; SetDeviceStatus neither throws nor clears the
        // label.
        Assert.Equal("300", labels[0].Text);
    }
}
