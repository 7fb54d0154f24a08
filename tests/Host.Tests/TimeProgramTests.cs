using System.Text.RegularExpressions;
using Xunit;

// The example host's timed program values (runsample path=value@minutes) and its report request.
public class TimeProgramTests
{
    private const string Pump = "LCi.Quaternary gradient pump";

    [Fact]
    public void LCiSeries_AGradientPassesThePreflightAndRuns_ATimedValueOutOfRangeOrOverTheSumIsRefused()
    {
        // %B from 10 to 60 at 0.05 min: the kit hands the pump driver ramp steps, which its preflight takes as its
        // flow program (a row whose %B and %C exceed 100 % is refused there), and the sample ends with the pump's stop.
        // The demo pump plays the flow program: its %B status reads 60 after the run.
        string output = RunSampleTests.Run("Calvetix.LCiSeries",
            "runsample 6 UV_VIS_1, " + Pump + ".FlowProgram_Stop " + Pump + ".%B.Value=150@0.05\n"
            + "runsample 6 UV_VIS_1, " + Pump + ".FlowProgram_Stop " + Pump + ".%B.Value=60@0.05 " + Pump + ".%C.Value=50@0.05\n"
            + "runsample 6 UV_VIS_1, " + Pump + ".FlowProgram_Stop " + Pump + ".Flow.Nominal=1 " + Pump + ".%B.Value=10 "
            + Pump + ".Flow.Nominal=1@0.05 " + Pump + ".%B.Value=60@0.05\nget " + Pump + ".%B.Value");

        Assert.Contains("Allowed: 0 to 100.", output);
        Assert.Contains("cannot exceed 100.0 %", output);
        Assert.Contains("0.000 " + Pump + ".%B.Value = 10 (ramp)", output);
        Assert.Contains("0.050 " + Pump + ".%B.Value = 60 (ramp)", output);
        Assert.Contains("0.100 " + Pump + ".FlowProgram_Stop", output);
        Assert.Contains("Sample done.", output);
        Assert.DoesNotContain("The termination timeout", output);
        Assert.DoesNotContain("Broadcast Abort.", output);
        Assert.Matches("(?m)^" + Regex.Escape(Pump + ".%B.Value = 60") + "$", output);
    }

    [Fact]
    public void LCiSeries_Report_PrintsTheConfigurationPlugInsReportOfTheStoredConfiguration()
    {
        string output = RunSampleTests.Run("Calvetix.LCiSeries", "report");

        Assert.Contains("Device Name: LCi", output);
        Assert.Contains("System Controller: LC-2030C", output);
        Assert.Contains("Connect info: ", output);
        Assert.DoesNotContain("Error:", output);
    }
}
