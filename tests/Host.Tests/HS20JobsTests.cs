using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// README's HS20 jobs: the example host (out/Host.exe) under Mono for DriverID Calvetix.HS20 with the stored
// configuration of host/config (the demo HS-20 of the HS-20 control link): a sample that the sampler injects,
// and the system check with its result and report.
public class HS20JobsTests
{
    private static readonly string Output = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(HS20JobsTests).Assembly.CodeBase).LocalPath), ".."));

    // Starts the host, sends the requests (read once it has listed the devices) and returns all it wrote.
    private static string Run(params string[] requests)
    {
        string config = Path.Combine(Output, "..", "host", "config", "Calvetix.HS20.xml");
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Output, "Host.exe") + "\" Calvetix.HS20 --config \"" + config + "\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        using (Process host = Process.Start(info))
        {
            foreach (string request in requests) host.StandardInput.WriteLine(request);
            host.StandardInput.WriteLine("quit");
            host.StandardInput.Close();
            var error = host.StandardError.ReadToEndAsync();
            string output = host.StandardOutput.ReadToEnd() + error.Result;
            Assert.True(host.WaitForExit(120000), "The host did not end.");
            return output;
        }
    }

    [Fact]
    public void HS20_RunsASample_TheDemoHS20Injects_AndTheSampleEnds()
    {
        // The demo starts a batch with its heaters on; the Inject broadcast starts the driver's injection.
        string output = Run("set HS20.OvenTempCtrl On", "wait 2", "runsample 3", "wait 2");

        Assert.Contains("HS20: inject response", output);
        Assert.Contains("Broadcast SampleEnd.", output);
        Assert.Contains("Sample done.", output);
        Assert.DoesNotContain("Broadcast Abort.", output);
        Assert.DoesNotContain("Please retry.", output);
    }

    [Fact]
    public void HS20_SystemCheck_EndsWithTheDemosResult_AndWritesItsReport()
    {
        // The demo's check runs for 5 s; the driver reads the end from the status polled once a second.
        string report = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "Calvetix", "GCDriver", "SystemCheck", "DemoMode", "SystemCheck.gscx");
        DateTime start = DateTime.Now.AddSeconds(-1);
        string output = Run("set HS20.SystemCheckOption.Operator Lab1", "run HS20.SystemCheck_Run", "wait 12",
            "get HS20.SystemCheckStatus.Progress", "get HS20.SystemCheckResult.Operator",
            "get HS20.SystemCheckResult.OverallResult", "get HS20.SystemCheckResult.Model");

        Assert.Contains("HS20.SystemCheckStatus.Progress = 100", output);
        Assert.Contains("HS20.SystemCheckResult.Operator = Lab1", output);
        Assert.Contains("HS20.SystemCheckResult.OverallResult = Pass", output);
        Assert.Contains("HS20.SystemCheckResult.Model = HS-20", output);
        Assert.True(File.Exists(report) && start <= File.GetLastWriteTime(report), "No report " + report + "\n" + output);
        Assert.Contains("<Value>Lab1</Value>", File.ReadAllText(report));
    }
}
