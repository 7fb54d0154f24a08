using System;
using System.Diagnostics;
using System.IO;
using System.Text.RegularExpressions;
using System.Threading;
using Xunit;

// The example host's runsample: one sample runs through the driver kit stand-in (preflight,
// transfer to run, SampleStart, Inject, the program's AcqOn/AcqOff, SampleEnd) and the driver's
// channels take the data of its own demo instrument.
public class RunSampleTests
{
    private static readonly string Output = Path.GetFullPath(Path.Combine(Path.GetDirectoryName(new Uri(typeof(RunSampleTests).Assembly.CodeBase).LocalPath), ".."));

    // Starts the host for a DriverID with its stored configuration, sends one request after the
    // prompt and returns everything the host wrote (a sample may last until the driver's
    // termination timeout).
    internal static string Run(string driverID, string request)
    {
        string config = Path.Combine(Output, "..", "host", "config", driverID + ".xml");
        var info = new ProcessStartInfo("mono", "\"" + Path.Combine(Output, "Host.exe") + "\" " + driverID + " --config \"" + config + "\"")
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
            DateTime until = DateTime.Now.AddMinutes(3);
            while (!prompted.WaitOne(200) && !host.HasExited && DateTime.Now < until) { }
            if (prompted.WaitOne(0))
            {
                host.StandardInput.WriteLine(request);
                host.StandardInput.WriteLine("quit");
                host.StandardInput.Close();
            }
            if (!host.WaitForExit(480000)) { host.Kill(); }
            host.WaitForExit();
            lock (text) return text.ToString();
        }
    }

    private static int Points(string output, string channel)
    {
        Match match = Regex.Match(output, "Channel " + Regex.Escape(channel) + ": (\\d+) data points");
        Assert.True(match.Success, output);
        return int.Parse(match.Groups[1].Value);
    }

    [Fact]
    public void Nexis_RunsASample_TheDetectorChannelTakesTheDemoGCsData()
    {
        // The method download reaches the demo GC (its command table holds every program-row command), so the
        // GC takes the detector's acquisition end time and ends its run: no termination abort.
        string output = Run("Calvetix.Nexis", "runsample 6 GC.Detector_1.StopTime=0.1");

        Assert.Contains("Broadcast SampleStart.", output);
        Assert.Contains("Broadcast Inject.", output);
        Assert.Contains("0.000 GC.Detector_1_ch.AcqOn", output);
        Assert.Contains("0.100 GC.Detector_1_ch.AcqOff", output);
        Assert.Contains("Broadcast SampleEnd.", output);
        Assert.DoesNotContain("termination timeout", output);
        Assert.DoesNotContain("Broadcast Abort.", output);
        Assert.True(Points(output, "Detector_1_ch") > 0, output);
        Assert.Contains("Sample done.", output);
    }

    [Fact]
    public void PDA_RunsASample_TheFirstChannelTakesTheDemoDetectorsData()
    {
        // The program's AcqOn/AcqOff reach the detector's method only when the driver's process knows the channel commands.
        // The detector acquires up to the AcqOff time rounded up to 0.01 min (026), so its data reach an AcqOff between its points (0.083 min);
        // the 3D channel's spectra count time steps (10 ms × TimeStepFactor / TimeStepDivisor) and reach it as well.
        // The program's method values (set handlers, no Writeable mark) reach the method the driver downloads: the
        // detector's lamp follows the program's lamp mode, not the default method's UV.
        string output = Run("Calvetix.PDA", "runsample 5 PDA_1, PDA_Spectrum PDA.SlitWidth=1nm PDA.LampMode=Off\nget PDA.Lamp");

        Assert.Contains("0.000 PDA.PDA_1.AcqOn", output);
        Assert.Contains("0.083 PDA.PDA_1.AcqOff", output);
        Assert.Contains("Broadcast SampleEnd.", output);
        Assert.DoesNotContain("termination timeout", output);
        Assert.DoesNotContain("Broadcast Abort.", output);
        Assert.True(Points(output, "PDA_1") > 0, output);
        Assert.True(Points(output, "PDA_Spectrum") > 0, output);
        Assert.Contains("Sample done.", output);
        Assert.DoesNotContain("PDA.SlitWidth is missing", output);
        Assert.DoesNotContain("PDA.LampMode is missing", output);
        Assert.Contains("PDA.Lamp = Off", output);
    }

    [Fact]
    public void CBM20A_RunsASample_TheUVChannelTakesTheDemoDetectorsData()
    {
        // The instrument runs for the longest stop time of its method (system controller StopTime, the pump's
        // FlowProgram_Stop step): the program ends both with the sample, so the run is complete without the termination abort.
        // The demo UV detector plays its method's time program: its wavelength status reads 280 from 0.05 min on.
        string output = Run("Calvetix.CBM20A", "runsample 6 UV_VIS_1, CBM20A.Pump.FlowProgram_Stop CBM20A.StopTime=0.1"
            + " CBM20A.UV_VIS_1.Wavelength=280@0.05\nget CBM20A.UV_VIS_1.Wavelength");

        Assert.Contains("0.100 CBM20A.UV_VIS_1.AcqOff", output);
        Assert.Contains("0.100 CBM20A.Pump.FlowProgram_Stop", output);
        Assert.Contains("Broadcast SampleEnd.", output);
        Assert.DoesNotContain("The termination timeout", output);
        Assert.DoesNotContain("Broadcast Abort.", output);
        Assert.True(Points(output, "UV_VIS_1") > 0, output);
        Assert.Contains("Sample done.", output);
        Assert.Matches("(?m)^CBM20A\\.UV_VIS_1\\.Wavelength = 280$", output);
    }

    [Fact]
    public void LCiSeries_RunsASample_TheAutosamplerInjectsAndTheUVChannelTakesTheDemoDetectorsData()
    {
        // The pump's autopurge lines pass the preflight; the pump's FlowProgram_Stop step ends the instrument's run with the program.
        string output = Run("Calvetix.LCiSeries", "runsample 6 UV_VIS_1, LCi.Quaternary gradient pump.FlowProgram_Stop");

        Assert.Contains("Autosampler: inject response", output);
        Assert.Contains("0.100 LCi.UV_VIS_1.AcqOff", output);
        Assert.DoesNotContain("The termination timeout", output);
        Assert.DoesNotContain("Broadcast Abort.", output);
        Assert.True(Points(output, "UV_VIS_1") > 0, output);
        Assert.Contains("Sample done.", output);
    }

    [Fact]
    public void CBM20A_AProgramTheDriverRefusesInPreflight_RunsNoSample()
    {
        // The UV detector in single mode refuses AcqOn of its second channel.
        string output = Run("Calvetix.CBM20A", "runsample 6 UV_VIS_1, UV_VIS_2");

        Assert.Contains("[Error] UV: ", output);
        Assert.Contains("The sample refused", output);
        Assert.DoesNotContain("Broadcast SampleStart.", output);
    }
}
