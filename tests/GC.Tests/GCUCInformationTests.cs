/*
 * Checks the information objects the host reads: the default injector factory's single location,
 * the trace pieces that each copy one group of settings into a trace or run info through OutTo,
 * the module description's keyed additional descriptions, and the sequence error list. Each test
 * builds the target object, applies the pieces or calls in a fixed order, and then reads the
 * properties back to see what each step wrote. The nested KeyValueString double and the Entry
 * helper supply the key/value entries that the module description stores.
 */
using System.Linq;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Xunit;

public class GCUCInformationTests
{
    /// <summary>
    /// Minimal settable implementation of IUCKeyValueString, so the tests can hand the module
    /// description entries with any ID and value.
    /// </summary>
    private class KeyValueString : IUCKeyValueString
    {
        public string ID { get; set; }
        public string Value { get; set; }
    }

    /// <summary>
    /// Builds one entry in a single expression, which keeps the add sequences in the description
    /// tests readable.
    /// </summary>
    private static KeyValueString Entry(string id, string value)
    {
        return new KeyValueString { ID = id, Value = value };
    }

    // Job: the injector information the host gets from the default factory.
    [Fact]
    public void DefaultFactory_GivesOneCompleteLocationWithOneInjector()
    {
        IInjectorInfoFactory factory = new DefaultInjectorInfoFactory();

        IUCInjectorInfo info = factory.Create();

        // Assert.Single fails unless the collection holds exactly one element and returns that
        // element, so this line checks the count and yields the location in one step.
        IUCInjectLocationType location = Assert.Single(info.InjectLocation);
        Assert.Equal("Test_Inj", location.LocationID);
        Assert.Equal("Test injector", location.Name);
        Assert.Equal("Injector example", location.AllInjectorsName);
        Assert.True(location.MultiInjectSupport);
        IUCInjectorDescription injector = Assert.Single(location.InjectorDescriptions);
        Assert.Equal("Test_Line1", injector.ID);
        Assert.Equal("Injector (Line1)", injector.Name);
        Assert.Null(injector.Icon);
    }

    // The three trace pieces each fill their own group of one chromatographic trace.
    [Fact]
    public void TracePieces_FillChromTraceInfo()
    {
        // One trace object receives all three pieces; the asserts below check every group
        // together, so a piece that overwrote another group's properties would show up.
        var trace = new UCChromTraceInfo();

        new TraceChromInfo(true, false, true).OutTo(trace);
        new TracePlotInfo("GC", "FID1", 2.5, "uV").OutTo(trace);
        new TraceIdInfo("Pos1", "Dev", "FID1_Signal", 3).OutTo(trace);

        // Packing each group into an object array lets one Equal compare the whole group element
        // by element, with boxed values compared through Equals.
        Assert.Equal(new object[] { true, false, true }, new object[] { trace.IsEquidistant, trace.IsIntegrable, trace.WantMultiChannnel });
        Assert.Equal(new object[] { "GC", "FID1", 2.5, "uV" }, new object[] { trace.DetectorName, trace.TraceName, trace.YAxisMult, trace.YAxisTitle });
        Assert.Equal(new object[] { "Pos1", "Dev", "FID1_Signal", 3 }, new object[] { trace.DetectorPositionID, trace.DeviceShortName, trace.SignalID, trace.SignalIndex });
    }

    // The host finds a trace's signal ID only through IUCTraceInfoEx ("as IUCTraceInfoEx"), so every
    // trace kind with identity values must offer it.
    [Fact]
    public void TraceKinds_OfferIdentityAsTraceInfoEx()
    {
        // The array is typed as object so that the cast below tests what each instance implements
        // at run time, not what the compiler knows.
        object[] traces = { new UCAuxTraceInfo(), new UCMonitorTraceInfo(), new UCExpectedTraceInfo(), new UCAuxTraceRunInfo() };

        foreach (object trace in traces)
        {
            // The as operator yields null when the interface is missing, which makes the NotNull
            // check the real test for each kind.
            IUCTraceInfoEx traceEx = trace as IUCTraceInfoEx;
            Assert.NotNull(traceEx);
            new TraceIdInfo("Pos1", "Dev", "FID1_Signal", 3).OutTo(traceEx);
            Assert.Equal("FID1_Signal", traceEx.SignalID);
        }
    }

    // Run side: the plot, run plot, chrom and run chrom pieces fill one run info; the chrom piece
    // leaves out the multi-channel flag, which the run info does not have.
    [Fact]
    public void TracePieces_FillChromTraceRunInfo()
    {
        var run = new UCChromTraceRunInfo();
        // The Same assert at the end proves the run info holds this very instance.
        var postRun = new UCTraceRunInfoPostRunACQ { EnablePostRunACQ = true };
        // The 4 given here is read back through SignalAssociation.SignalAssociation at the end.
        var association = new UCSignalAssociation(4);

        new TracePlotInfo("GC", "TCD1", 0.5, "mV").OutTo(run);
        new TraceRunPlotInfo(12.0, 40.0).OutTo(run);
        new TraceChromInfo(false, true, true).OutTo(run);
        // The leading true lands in Acquire and the 0.2 in RunDelayTime; postRun and association
        // are passed through as objects.
        new TraceRunChromInfo(true, postRun, 0.2, association).OutTo(run);

        // The detector name given to the plot piece is not checked on the run side; only trace
        // name, axis settings and the run piece's run time and sample frequency are.
        Assert.Equal(new object[] { "TCD1", 0.5, "mV", 12.0, 40.0 }, new object[] { run.TraceName, run.YAxisMult, run.YAxisTitle, run.RunTime, run.SampleFreq });
        Assert.False(run.IsEquidistant);
        Assert.True(run.IsIntegrable);
        Assert.True(run.Acquire);
        Assert.Equal(0.2, run.RunDelayTime);
        Assert.Same(postRun, run.PostRunACQ);
        Assert.Equal(4, run.SignalAssociation.SignalAssociation);
    }

    [Fact]
    public void TraceRunAuxInfo_FillsAuxRunSettingsAndKeepsTiming()
    {
        // The constructor takes run time 30, sample frequency 5, trace name and axis title; the
        // final assert also shows it sets the Y-axis multiplier to 1.0.
        var run = new UCAuxTraceRunInfo(30.0, 5.0, "Oven", "degC");
        var postRun = new UCTraceRunInfoPostRunACQ { ClearData = true };
        var scaling = new UCTraceRunInfoScaling { TraceMinScaleRange = 0.0, TraceMaxScaleRange = 450.0 };

        // The aux piece writes only AdjustRunTime, PostRunACQ and Scaling; the values set by the
        // constructor must still be there afterwards.
        new TraceRunAuxInfo(true, postRun, scaling).OutTo(run);

        Assert.True(run.AdjustRunTime);
        Assert.Same(postRun, run.PostRunACQ);
        Assert.Same(scaling, run.Scaling);
        Assert.Equal(new object[] { 30.0, 5.0, "Oven", "degC", 1.0 }, new object[] { run.RunTime, run.SampleFreq, run.TraceName, run.YAxisTitle, run.YAxisMult });
    }

    // Additional descriptions: one entry per ID, a repeated ID replaces the old one and moves to the end.
    [Fact]
    public void ModuleDescription_RepeatedIdReplacesAndMovesToEnd()
    {
        // Constructor arguments are connection info, then five strings; none of them touch the
        // additional descriptions.
        var description = new UCConfigModuleDescription(new UCConnectionInfo(), "1.00", "GC", "GC2030", "S123", "Vendor");

        description.AddDiscription(Entry("A", "1"));
        description.AddDiscription(Entry("B", "2"));
        // Trace: after A:1 and B:2 the list is [A:1, B:2]; adding A:3 removes A:1 and appends,
        // giving [B:2, A:3].
        description.AddDiscription(Entry("A", "3"));

        Assert.Equal(new[] { "B:2", "A:3" }, description.AdditionalDescriptions.Select(e => e.ID + ":" + ((IUCKeyValueString)e).Value));
    }

    [Fact]
    public void ModuleDescription_ReturnedArrayDoesNotChangeTheList()
    {
        var description = new UCConfigModuleDescription();
        description.AddDiscription(Entry("A", "1"));

        // The property returns a new array on each read, so writing into it must not reach the
        // stored list.
        IUCKeyValueString[] first = description.AdditionalDescriptions;
        first[0] = Entry("X", "9");
        description.AddDiscription(Entry("B", "2"));

        // The earlier array still has its single overwritten slot and did not grow when B was
        // added.
        Assert.Equal("X", Assert.Single(first).ID);
        // The stored list still starts with the original A, which shows the write into the array
        // never reached it.
        Assert.Equal(new[] { "A", "B" }, description.AdditionalDescriptions.Select(e => e.ID));
    }

    // Sequence errors keep order and duplicates; a read is a snapshot that later Add/Clear leave alone.
    [Fact]
    public void SequenceErrors_KeepOrderAndDuplicates_ReadsAreSnapshots()
    {
        var errors = new UCSequenceErrors();
        var volumeZero = new UCSequenceError("Volume is zero");

        // The same instance is added twice and both copies are kept; equal entries are not merged.
        errors.Add(volumeZero);
        errors.Add(new UCSequenceError("Not found"));
        errors.Add(volumeZero);
        // Taken before Clear, so it must still hold all three entries afterwards.
        var snapshot = errors.Errors;
        errors.Clear();

        Assert.Equal(new[] { "Volume is zero", "Not found", "Volume is zero" }, snapshot.Select(e => e.Reason));
        Assert.Empty(errors.Errors);
    }
}
