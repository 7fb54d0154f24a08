using System;
using System.Diagnostics;
using System.IO;
using Xunit;

// README's start for the LCi series: the example host (out/Host.exe) under Mono for DriverID Calvetix.LCiSeries with
// the stored configuration of host/config (an LC-2030C in demo mode, made by the family's configuration plug-in).
public class LCiStartTests
{
    private static readonly string Output = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(LCiStartTests).Assembly.CodeBase).LocalPath), ".."));

    [Fact]
    public void LCiSeries_ListsTheModules_SetsAPropertyAndRunsCommands()
    {
        string config = Path.Combine(Output, "..", "host", "config", "Calvetix.LCiSeries.xml");
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Output, "Host.exe") + "\" Calvetix.LCiSeries --config \"" + config + "\"")
        {
            UseShellExecute = false,
            RedirectStandardInput = true,
            RedirectStandardOutput = true,
            RedirectStandardError = true,
        };
        info.EnvironmentVariables["MONO_IOMAP"] = "all";
        string output;
        using (Process host = Process.Start(info))
        {
            // The host reads its requests after it has listed the devices.
            host.StandardInput.WriteLine("set LCi.Power Off");
            host.StandardInput.WriteLine("run LCi.Autosampler.Purge");
            host.StandardInput.WriteLine("run LCi.ClearError");
            host.StandardInput.WriteLine("get LCi.UV_VIS_1.Wavelength");
            host.StandardInput.WriteLine("set LCi.UV_VIS_1.Wavelength 220");
            host.StandardInput.WriteLine("set LCi.Quaternary gradient pump.Flow.Nominal 1.5");
            host.StandardInput.WriteLine("set LCi.Quaternary gradient pump.Motor False");
            host.StandardInput.WriteLine("wait 3");
            host.StandardInput.WriteLine("get LCi.UV_VIS_1.Wavelength");
            host.StandardInput.WriteLine("get LCi.Quaternary gradient pump.Flow.Nominal");
            host.StandardInput.WriteLine("quit");
            host.StandardInput.Close();
            var error = host.StandardError.ReadToEndAsync();
            output = host.StandardOutput.ReadToEnd() + error.Result;
            Assert.True(host.WaitForExit(120000), "The host did not end.");
            Assert.Equal(0, host.ExitCode);
        }

        Assert.Contains("Connected.", output);
        Assert.Contains("LCi (Device)", output);
        Assert.Contains("  Quaternary gradient pump (Device)", output);
        Assert.Contains("  Autosampler (Device)", output);
        Assert.Contains("  Column oven (Device)", output);
        Assert.Contains("  UV-VIS detector (Device)", output);
        Assert.Contains("LCi.Power = Off", output);
        Assert.Contains("[Information] LCi: Executed InstrumentOff command.", output);
        Assert.Contains("[Information] Autosampler: Executed Purge command.", output);
        Assert.Contains("[Information] LCi: Executed ClearError command.", output);
        // 090's device settings name the LC2030's UV detector (package role DET) by its type UVD, so 091 gives
        // it the UV detector's properties and the method map's UVD rows apply (the channel wavelength).
        Assert.Contains("_UnitID (StringProperty) = UVD", output);
        Assert.Contains("    Response (IntProperty) = ", output);
        Assert.Contains("LCi.UV_VIS_1.Wavelength = 254", output);
        // The set goes to the module as a direct-control request (the LC2030 refuses edits of its method
        // resource) and the demo keeps it: the set and the read-back after status polls both give 220.
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "LCi.UV_VIS_1.Wavelength = 220").Count);
        // A path holds the spaces of the pump's device name.
        Assert.Equal(2, System.Text.RegularExpressions.Regex.Matches(output, "LCi.Quaternary gradient pump.Flow.Nominal = 1.5").Count);
        Assert.Contains("[Information] Quaternary gradient pump: Executed PumpOff command.", output);
        // The method map's lamp row: the status polls read the module's lamp number and go on.
        Assert.Contains("    Lamp (IntProperty) = ", output);
        Assert.DoesNotContain("Exception occurred in instrument status monitoring", output);
    }
}
