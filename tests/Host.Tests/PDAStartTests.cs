using System;
using System.Diagnostics;
using System.IO;
using System.Text;
using System.Threading;
using Xunit;

// README's start for the PDA family (DriverID Calvetix.PDA): the example host (out/Host.exe) with the
// stored configuration host/config/Calvetix.PDA.xml, a stand-alone PDA detector in simulation mode.
// The driver finds the PDA module (197) through the package definition PDA_PackageDefinition.xml and
// its mapped properties through the PDA rows of the shared *PropertyMap.xml files in out/.
public class PDAStartTests
{
    private static readonly string Output = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(PDAStartTests).Assembly.CodeBase).LocalPath), ".."));

    [Fact]
    public void PDA_ListsTheDetectorAndItsChannels_SetsAPropertyAndRunsACommand()
    {
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Output, "Host.exe") + "\" Calvetix.PDA --config \"" + Path.Combine(Output, "..", "host", "config", "Calvetix.PDA.xml") + "\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        var text = new StringBuilder();
        int exitCode;
        using (Process host = Process.Start(info))
        {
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
            DateTime until = DateTime.Now.AddMinutes(2);
            while (!prompted.WaitOne(200) && !host.HasExited && DateTime.Now < until) { }
            if (prompted.WaitOne(0))
            {
                // The simulated detector's status reaches the driver by its polling (once a second).
                Thread.Sleep(5000);
                host.StandardInput.WriteLine("get PDA.Status");
                host.StandardInput.WriteLine("set PDA.SystemCheck_Option.Operator Lab1");
                host.StandardInput.WriteLine("run PDA.ClearError");
                host.StandardInput.WriteLine("quit");
                host.StandardInput.Close();
            }
            Assert.True(host.WaitForExit(120000), "The host did not end.");
            host.WaitForExit();
            exitCode = host.ExitCode;
        }
        string output;
        lock (text) output = text.ToString();

        Assert.Equal(0, exitCode);
        Assert.Contains("Connected.", output);
        Assert.Contains("PDA (Device)", output);
        Assert.Contains("  PDA_1 (Channel)", output);
        Assert.Contains("  PDA_Spectrum (PdaChannel)", output);
        Assert.Contains("  ModelVariant (StringProperty) = Simulation", output);
        Assert.Contains("  SlitWidth (IntProperty) = 8nm", output);
        Assert.Contains("PDA.Status = Ready", output);
        Assert.Contains("PDA.SystemCheck_Option.Operator = Lab1", output);
        Assert.Contains("PDA.ClearError done.", output);
    }
}
