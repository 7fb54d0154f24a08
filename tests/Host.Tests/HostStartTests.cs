using System;
using System.Diagnostics;
using System.IO;
using System.Threading;
using Xunit;

// README's start: the example host (out/Host.exe) started under Mono for one DriverID with the
// stored instrument configuration of host/config, listing the driver's devices and then carrying
// out the requests read from standard input.
public class HostStartTests
{
    private static readonly string Output = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(HostStartTests).Assembly.CodeBase).LocalPath), ".."));

    // Starts the host, waits for its request prompt and the given time, sends the requests and
    // returns everything it wrote and its exit code (GC2030HeadspaceTests starts it too).
    internal static Tuple<int, string> Start(string arguments, int settleMilliseconds, params string[] requests)
    {
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Output, "Host.exe") + "\" " + arguments)
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process host = Process.Start(info))
        {
            var text = new System.Text.StringBuilder();
            var prompted = new ManualResetEvent(false);
            DataReceivedEventHandler collect = (s, e) =>
            {
                if (e.Data == null) return;
                lock (text) text.AppendLine(e.Data);
                if (e.Data.StartsWith("Requests:", StringComparison.Ordinal)) prompted.Set();
            };
            host.OutputDataReceived += collect;
            host.ErrorDataReceived += collect;
            host.BeginOutputReadLine();
            host.BeginErrorReadLine();
            // A host that stops before its prompt reads nothing.
            DateTime until = DateTime.Now.AddMinutes(2);
            while (!prompted.WaitOne(200) && !host.HasExited && DateTime.Now < until) { }
            if (prompted.WaitOne(0))
            {
                Thread.Sleep(settleMilliseconds);
                foreach (string request in requests) host.StandardInput.WriteLine(request);
                host.StandardInput.WriteLine("quit");
                host.StandardInput.Close();
            }
            Assert.True(host.WaitForExit(120000), "The host did not end.");
            host.WaitForExit();
            lock (text) return Tuple.Create(host.ExitCode, text.ToString());
        }
    }

    internal static string Config(string driverID)
    {
        return "--config \"" + Path.Combine(Output, "..", "host", "config", driverID + ".xml") + "\"";
    }

    [Fact]
    public void Nexis_ListsTheGCsDevicesAndChannel_FollowsTheDemoGCsStatus_AndRunsACommand()
    {
        // The status thread reads the demo GC each second after Connect: the status request waits for it.
        Tuple<int, string> run = Start("Calvetix.Nexis " + Config("Calvetix.Nexis"), 0, "get GC.Detector_1.Temperature.Nominal", "run GC.Reset",
            "wait 3", "get GC.SystemStatus");

        Assert.Equal(0, run.Item1);
        Assert.Contains("Connected.", run.Item2);
        Assert.Contains("GC (Device)", run.Item2);
        Assert.Contains("  Inlet_1 (Device)", run.Item2);
        Assert.Contains("  Detector_1_ch (Channel)", run.Item2);
        Assert.Contains("GC.Detector_1.Temperature.Nominal = 25", run.Item2);
        Assert.Contains("GC.Reset done.", run.Item2);
        Assert.Contains("<COMMAND>Reset was executed", run.Item2);
        Assert.Contains("GC.SystemStatus = ", run.Item2);
        Assert.DoesNotContain("GC.SystemStatus = Not Connected", run.Item2);
    }

    [Fact]
    public void HS20_ListsTheSampler_ConnectsToTheDemoHS20_SetsAPropertyAndRunsACommand()
    {
        // The demo HS-20's status reaches the driver by its polling: the requests wait for it.
        Tuple<int, string> run = Start("Calvetix.HS20 " + Config("Calvetix.HS20"), 12000,
            "get HS20.StatusMessage", "set HS20.OvenTempCtrl On", "run HS20.ResetSwitchingValve");

        Assert.Equal(0, run.Item1);
        Assert.Contains("HS20 (Device)", run.Item2);
        Assert.Contains("HS20.StatusMessage = Heater Off", run.Item2);
        Assert.Contains("HS20.OvenTempCtrl = On", run.Item2);
        Assert.Contains("HS20.ResetSwitchingValve done.", run.Item2);
    }

    [Fact]
    public void CBM20A_ListsTheModules_SetsTheOvenTemperatureAndRunsACommand()
    {
        Tuple<int, string> run = Start("Calvetix.CBM20A " + Config("Calvetix.CBM20A"), 0,
            "set CBM20A.ColumnOven.Temperature.Nominal 45", "run CBM20A.ClearError");

        Assert.Equal(0, run.Item1);
        Assert.Contains("CBM20A (Device)", run.Item2);
        Assert.Contains("  Pump (Device)", run.Item2);
        Assert.Contains("  ColumnOven (Device)", run.Item2);
        Assert.Contains("  UV (Device)", run.Item2);
        Assert.Contains("CBM20A.ColumnOven.Temperature.Nominal = 45", run.Item2);
        Assert.Contains("Executed ClearError command.", run.Item2);
    }

    // The editor request on the stored configurations: no page misses a property its validators read (the LCi pump's
    // Autopurge struct members, the CBM20A UV detector's Data_Collection_Rate); the GC2030 host ends after its editor;
    // the HS20 wizard page stores its Wait Ready step with the method's Wait command.
    [Theory]
    [InlineData("Calvetix.CBM20A")]
    [InlineData("Calvetix.LCiSeries")]
    [InlineData("Calvetix.Nexis")]
    [InlineData("Calvetix.HS20")]
    public void TheEditorsPagesFindEveryPropertyTheyRead(string driverID)
    {
        string text = Start(driverID + " " + Config(driverID), 0, "editor").Item2;

        Assert.Contains(" pages.", text);
        Assert.DoesNotMatch("page .*(is missing|does not exist)", text);
    }

    [Fact]
    public void AnUnknownDriverID_NamesTheDriverIDsThatAreThere()
    {
        Tuple<int, string> run = Start("Calvetix.None", 0);

        Assert.Equal(1, run.Item1);
        Assert.Contains("No configuration plug-in with DriverID 'Calvetix.None'", run.Item2);
        Assert.Contains("Calvetix.Nexis", run.Item2);
        Assert.Contains("Calvetix.HS20", run.Item2);
        Assert.Contains("Calvetix.CBM20A", run.Item2);
    }
}
