using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// README's HS20 jobs: the example host (out/Host.exe) under Mono for DriverID Calvetix.HS20 with the stored
// configuration of host/config (the demo HS-20 of the HS-20 control link): a sample that the sampler injects.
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
}
