/*
 * Tests exercise the LC2030 combined configuration through its ConfigIF and its UI control. Each
 * test builds a model-specific ConfigIF by reflection and starts from that model's default XML,
 * sometimes with serial number and ROM version replaced. The tests check that settings spread to
 * every module's part and read back, that the model fixes the module list and the PDA option, and
 * that invalid input leaves the configuration unchanged. The UI test needs a display, since it
 * shows a real form.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Linq;
using Calvetix.LCDriver.CommonData;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Xunit;
using Combined = Calvetix.LCDriver.LC2030.CombinedConfiguration;

/// <summary>The LC2030 combined configuration (part 170): one configuration joining the modules' ConfigIFs.</summary>
public class LCDriverLC2030CombinedConfigurationTests
{
    /// <summary>The combined ConfigIF of one model, created by the class name the package definition gives it.</summary>
    static Combined.CombinedConfigIF Model(EnumIntegratedLCModel model)
    {
        // The enum name is appended to the base type's full name, so LC2030C resolves a type named
        // CombinedConfigIFLC2030C in the same assembly; if no such type exists, GetType returns
        // null and CreateInstance throws ArgumentNullException.
        return (Combined.CombinedConfigIF)Activator.CreateInstance(typeof(Combined.CombinedConfigIF).Assembly.GetType(typeof(Combined.CombinedConfigIF).FullName + model));
    }

    static string Default(IUCConfigIFBase configIF)
    {
        string xml;
        // The default XML comes back only through the out parameter.
        configIF.GetDefaultConfigSettings(out xml);
        return xml;
    }

    /// <summary>
    /// The root must have SerialNumber and ROMVersion children, otherwise Element returns null and
    /// the assignment throws NullReferenceException; all other content is kept unchanged.
    /// </summary>
    static string WithValues(string xml, string serial, string rom)
    {
        XElement root = XElement.Parse(xml);
        root.Element("SerialNumber").Value = serial;
        root.Element("ROMVersion").Value = rom;
        return root.ToString();
    }

    static IUCCombinedConfigModuleInfo[] Modules(Combined.CombinedConfigIF configIF)
    {
        // Starts as null and goes by ref, so the array the ConfigIF fills in is what gets
        // returned.
        IUCCombinedConfigModuleInfo[] infos = null;
        configIF.GetModuleConfigurations(ref infos);
        return infos;
    }

    [Fact]
    public void SetConfigSettings_HandsEachModuleItsPart_AndReadsBack()
    {
        Combined.CombinedConfigIF configIF = Model(EnumIntegratedLCModel.LC2030C);
        configIF.SetConfigSettings(WithValues(Default(configIF), "L21234500001", "1.20"));

        IUCCombinedConfigModuleInfo[] infos = Modules(configIF);
        // Assert.Equal compares the arrays element by element, so this also pins the order of the
        // modules, not just which ones are present.
        Assert.Equal(new[] { "813", "890", "8B0", "820", "870" }, infos.Select(i => i.ModuleDeviceID).ToArray());
        // every module's own ConfigIF stamped the combined serial number and ROM version into its part
        foreach (IUCCombinedConfigModuleInfo info in infos)
        {
            XElement module = XElement.Parse(info.ModuleConfiguration);
            Assert.Equal("L21234500001", module.Element("SerialNumber").Value);
            Assert.Equal("1.20", module.Element("ROMVersion").Value);
        }
        string xml;
        configIF.GetConfigSettings(out xml);
        Assert.Equal("L21234500001", XElement.Parse(xml).Element("SerialNumber").Value);
        Assert.Equal("L21234500001", configIF.ModuleDescription.SerialNumber);
        Assert.Equal("LC-2030C", configIF.ModuleDescription.ModuleID);
    }

    [Fact]
    public void ConfigUI_OpensUnderXvfb_AndReturnsTheConfiguration()
    {
        Combined.CombinedConfigIF configIF = Model(EnumIntegratedLCModel.LC2030C);
        configIF.SetConfigSettings(WithValues(Default(configIF), "L21234500002", "1.30"));
        string xml;
        configIF.GetConfigSettings(out xml);

        using (Form form = new Form())
        {
            Combined.CombinedConfigUI ui = new Combined.CombinedConfigUI();
            ui.Dock = DockStyle.Fill;
            form.Controls.Add(ui);
            form.Show();
            ui.SetConfigSettings(xml);
            // Lets queued window messages run after loading the settings, so that validation sees
            // a control that has processed them.
            Application.DoEvents();
            Assert.True(ui.ValidateConfigSettings());
            string back;
            ui.GetConfigSettings(out back);
            XElement root = XElement.Parse(back);
            Assert.Equal("L21234500002", root.Element("SerialNumber").Value);
            // One ModuleConfig element per module: the five listed for LC2030C.
            Assert.Equal(5, root.Elements("ModuleConfig").Count());
            form.Close();
        }
    }

    [Theory]
    [InlineData(EnumIntegratedLCModel.LC2030C, "820", false)]
    [InlineData(EnumIntegratedLCModel.LC2030C3D, "823", true)]
    [InlineData(EnumIntegratedLCModel.LC2030, null, false)]
    public void ModelChoosesTheDetectorModule(EnumIntegratedLCModel model, string detectorID, bool enablePDA)
    {
        Combined.CombinedConfigIF configIF = Model(model);
        string[] ids = Modules(configIF).Select(i => i.ModuleDeviceID).ToArray();
        // A null detector ID stands for a model with only four modules, without a detector between
        // 8B0 and 870.
        string[] expected = detectorID == null
            ? new[] { "813", "890", "8B0", "870" }
            : new[] { "813", "890", "8B0", detectorID, "870" };
        Assert.Equal(expected, ids);
        IUCConfigOptions options;
        configIF.GetConfigOptions(out options);
        Assert.Equal(enablePDA, options.EnablePDA);
    }

    [Fact]
    public void SetConfigSettings_RejectsBrokenXmlAndOtherModel_KeepingTheConfiguration()
    {
        Combined.CombinedConfigIF configIF = Model(EnumIntegratedLCModel.LC2030C);
        configIF.SetConfigSettings(WithValues(Default(configIF), "KEEP", "1.00"));

        // Unterminated XML must be refused with ArgumentException, not passed on to the modules.
        Assert.Throws<ArgumentException>(() => configIF.SetConfigSettings("<CombinedConfigData"));
        // A well-formed configuration that belongs to a different model must also be refused.
        string otherModel = WithValues(Default(Model(EnumIntegratedLCModel.LC2040C)), "OTHER", "2.00");
        Assert.Throws<ArgumentException>(() => configIF.SetConfigSettings(otherModel));

        // After both rejections the serial number is still the one set first, so a failed set
        // leaves the previous state untouched.
        Assert.Equal("KEEP", configIF.ModuleDescription.SerialNumber);
    }

    [Theory]
    [InlineData(new ushort[] { 245, 95, 143, 190 })]          // one module short
    [InlineData(new ushort[] { 246, 92, 140, 187, 59 })]     // an LC-2040C reporting to an LC-2030C configuration
    public void SetAutoConfigSettings_RejectsAnotherSystem(ushort[] ids)
    {
        Combined.CombinedConfigIF configIF = Model(EnumIntegratedLCModel.LC2030C);
        // One CbmConfigData per reported ID, all with the same dummy name, serial and ROM,
        // serialized into the XML that auto-configuration reads.
        AutoConfigData data = new AutoConfigData()
        {
            Configurations = ids.Select(id => new CbmConfigData() { ID = id, Name = "LC", SerialNo = "S", RomVersion = "R" }).ToArray()
        };
        string xml = Calvetix.LCDriver.DataHelper.XmlUtil.GetSerializedString(AutoConfigData.Serializer, data);

        Assert.Throws<ArgumentException>(() => configIF.SetAutoConfigSettings(xml));
        // The rejected data's serial number "S" must not have been adopted.
        Assert.NotEqual("S", configIF.ModuleDescription.SerialNumber);
    }
}
