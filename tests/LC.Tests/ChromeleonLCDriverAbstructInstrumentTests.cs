/*
 * Checks two small parts of the abstract instrument layer. The first is a module's unique ID,
 * built from its unit and order. The second is SequenceProcessInfo, which carries the overlap and
 * full-download flags and maps each module's settings to its sequence mode. The local Device class
 * supplies the modules and keeps default reference equality, so a map lookup finds only the exact
 * instance used as the key.
 */
using System.Collections.Generic;
using System.Xml.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Xunit;

public class ChromeleonLCDriverAbstructInstrumentTests
{
    // ---- jobs ----

    [Fact]
    public void AModulesDdkIdIsItsUnitFollowedByItsOrder()
    {
        IDeviceSettings sampler = new Device("LC8040A", 2);

        var uid = new ModuleUniqueID(sampler.UnitID, sampler.DeviceOrder);

        Assert.Equal("LC8040A2.@Time.Inject", uid.GetUniqueIDString() + ".@Time.Inject");
    }

    [Fact]
    public void TheSequenceInfoGivesEachModuleItsModeAndNoneToAModuleItDoesNotList()
    {
        IDeviceSettings pump = new Device("LC8020A", 1), sampler = new Device("LC8040A", 2);
        var modes = new Dictionary<IDeviceSettings, SequenceProcessModes>
        {
            { pump, SequenceProcessModes.NormalSequence },
            { sampler, SequenceProcessModes.NextSampleOverlap },
        };

        var info = new SequenceProcessInfo(true, false, modes);

        Assert.True(info.OverlapEnabled);
        Assert.False(info.FullSequenceDownloadEnabled);
        Assert.Equal(SequenceProcessModes.NextSampleOverlap, info.SequenceProcessTypeMap[sampler]);
        SequenceProcessModes mode;
        // A new Device with the same unit and order is a different key, because Device does not
        // override equality, so the lookup fails.
        Assert.False(info.SequenceProcessTypeMap.TryGetValue(new Device("LC8040A", 2), out mode));
        // A failed TryGetValue leaves the out value at the enum's default, and the test expects
        // that default to be None.
        Assert.Equal(SequenceProcessModes.None, mode);
    }

    // ---- rules ----

    [Fact]
    public void ANullUnitLeavesOnlyTheOrderInTheId()
    {
        Assert.Equal("2", new ModuleUniqueID(null, 2).GetUniqueIDString());
    }

    [Fact]
    public void ModesAddedToTheMapLaterShowThroughTheInfo()
    {
        var modes = new Dictionary<IDeviceSettings, SequenceProcessModes>();
        // The info is expected to read through to the dictionary it was given, so a mode added
        // after construction must still be visible.
        var info = new SequenceProcessInfo(false, true, modes);
        IDeviceSettings oven = new Device("LC8030A", 3);

        modes.Add(oven, SequenceProcessModes.FullSequenceDownload);

        Assert.Equal(SequenceProcessModes.FullSequenceDownload, info.SequenceProcessTypeMap[oven]);
    }

    // A module's settings as the configuration hands them over (stand-in for the drivers' own settings classes).
    class Device : IDeviceSettings
    {
        /// <summary>
        /// Only unit and order are set here: ModuleID mirrors UnitID, Enabled is fixed at true, and
        /// the other properties stay null unless assigned.
        /// </summary>
        public Device(string unitID, int deviceOrder) { UnitID = unitID; DeviceOrder = deviceOrder; }
        public bool Enabled { get { return true; } }
        public string DeviceName { get; set; }
        public string ModuleID { get { return UnitID; } }
        public string UnitID { get; private set; }
        public int DeviceOrder { get; private set; }
        public string ModelName { get; set; }
        public string CBMConfiguration { get; set; }
        public List<ISignalSettings> SignalSettingsList { get; set; }
        public XElement ToXElement() { return new XElement("Device", new XAttribute("Unit", UnitID)); }
        public bool TryCreateChanged(XElement device, out IDeviceSettings created, Dictionary<string, string> compatibleModuleID)
        {
            // Rebuilds a Device from the Unit attribute that ToXElement writes, keeps this
            // instance's order and always reports success.
            created = new Device((string)device.Attribute("Unit"), DeviceOrder);
            return true;
        }
    }
}
