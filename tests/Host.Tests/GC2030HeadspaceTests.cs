using System;
using Xunit;

// README's GC2030 starts with a headspace sampler beside the GC (host/config/Calvetix.Nexis.HS20.xml and
// Calvetix.Nexis.HS10.xml): the driver builds the sampler's HSS device from the module the configuration names,
// reads its status from the demo sampler of its control link and runs its commands; a sample injects through the
// sampler.
public class GC2030HeadspaceTests
{
    // Starts the host for the GC2030 with the stored configuration, sends the requests after its
    // prompt and returns its exit code and everything it wrote.
    private static Tuple<int, string> Start(string config, params string[] requests)
    {
        return HostStartTests.Start("Calvetix.Nexis " + HostStartTests.Config(config), 0, requests);
    }

    [Fact]
    public void HS20_ListsTheHSSDevice_ReadsItsStatusFromTheDemoHS20_RunsItsCommands_AndInjectsASampleThroughIt()
    {
        // The demo HS-20 starts with its heater off (not ready); OvenTempCtrl switches it with the module's HeaterOn.
        // OvenTempCtrl follows the polled heater state (051's status map): a poll under way as the set is sent can
        // still bring the old state, so the value is read after the wait.
        // The sample's injection runs the demo's batch line, whose vial then shows injecting for the injection time.
        Tuple<int, string> run = Start("Calvetix.Nexis.HS20", "set GC.HSS.OvenTempCtrl On", "wait 3",
            "get GC.HSS.OvenTempCtrl", "get GC.HSS.StatusType", "get GC.HSS.Vial1_Status", "run GC.HSS.ResetSwitchingValve",
            "runsample 6 GC.Detector_1.StopTime=0.1", "get GC.HSS.Vial1_No", "get GC.HSS.Vial1_Status");

        Assert.Equal(0, run.Item1);
        Assert.Contains("  HSS (Device)\n    _ModuleID (StringProperty) = HS20", run.Item2.Replace("\r", ""));
        Assert.Contains("    SerialNo (StringProperty) = DemoMode", run.Item2);
        Assert.Contains("  Line1_HSS (Device)", run.Item2);
        Assert.Contains("GC.HSS.OvenTempCtrl = On", run.Item2);
        Assert.Contains("GC.HSS.StatusType = Standby", run.Item2);
        Assert.Contains("GC.HSS.Vial1_Status = NotInjecting", run.Item2);
        Assert.Contains("GC.HSS.ResetSwitchingValve done.", run.Item2);
        Assert.Contains("Reset valves performed.", run.Item2);
        Assert.Contains("Line1_HSS: inject response", run.Item2);
        Assert.Contains("Broadcast SampleEnd.", run.Item2);
        Assert.DoesNotContain("Broadcast Abort.", run.Item2);
        Assert.Contains("GC.HSS.Vial1_No = 1", run.Item2);
        Assert.Contains("GC.HSS.Vial1_Status = Injecting", run.Item2);
    }

    [Fact]
    public void HS10_ListsTheHSSDevice_ReadsItsStatusFromTheDemoHS10_RunsACommand_AndInjectsASampleThroughIt()
    {
        // The demo HS-10 answers its system status (heater off: the driver shows Preparing, not NotConnected);
        // OvenTempCtrl switches its heater with the module's HeaterOn. The sample's HS-10 method values (short times
        // before the injection; the default injection time of 5 min outlasts the sample) reach the demo's batch line:
        // its oven goes to the method's 80 degrees and its vial shows injecting once the GC is triggered.
        Tuple<int, string> run = Start("Calvetix.Nexis.HS10", "wait 3", "get GC.HSS.StatusType", "run GC.HSS.ResetNeedleUsed",
            "set GC.HSS.OvenTempCtrl On", "wait 3", "get GC.HSS.StatusType",
            "runsample 6 GC.Detector_1.StopTime=0.1 GC.HSS.OvenTemperature.Nominal=80 GC.HSS.EquilibratingTime=0.01"
            + " GC.HSS.PressurizingTime=0.01 GC.HSS.PressureEquilibTime=0.01 GC.HSS.LoadTime=0.01 GC.HSS.LoadEquilibTime=0.01",
            "get GC.HSS.Vial1_No", "get GC.HSS.Vial1_Status", "get GC.HSS.OvenTemperature.Value");

        Assert.Equal(0, run.Item1);
        Assert.Contains("  HSS (Device)\n    _ModuleID (StringProperty) = HS10", run.Item2.Replace("\r", ""));
        Assert.Contains("    SerialNo (StringProperty) = DemoMode", run.Item2);
        Assert.Contains("GC.HSS.StatusType = Preparing", run.Item2);
        Assert.Contains("GC.HSS.ResetNeedleUsed done.", run.Item2);
        Assert.Contains("Reset needle counter performed.", run.Item2);
        Assert.Contains("GC.HSS.StatusType = Standby", run.Item2);
        Assert.Contains("Line1_HSS: inject response", run.Item2);
        Assert.Contains("Broadcast SampleEnd.", run.Item2);
        Assert.DoesNotContain("Broadcast Abort.", run.Item2);
        Assert.Contains("GC.HSS.Vial1_No = 1", run.Item2);
        Assert.Contains("GC.HSS.Vial1_Status = Injecting", run.Item2);
        Assert.Contains("GC.HSS.OvenTemperature.Value = 80", run.Item2);
    }
}
