/*
 * Checks how RunInstInfo writes its modules into TextRunInstInfoOutputDest. ToStringOutput lists
 * every field per module, while ToDisplayOutPut leaves out the device and names each module
 * through display providers. Write wraps the elements in a RunInstInfo and outputs it into a fresh
 * destination, which the tests then read as text.
 */
using System;
using System.Collections.Generic;
using Calvetix.GCDriver.ApplicationIF;
using Xunit;

public class GCDriverApplicationIFTests
{
    // A display provider that claims one device and names modules from a table (null where the table lacks one).
    private class TableProvider : IRunInstInfoDisplayProvider
    {
        private readonly string _device;
        private readonly Dictionary<string, string> _names;

        public TableProvider(string device, Dictionary<string, string> names)
        {
            _device = device;
            _names = names;
        }

        public bool IsThis(string device)
        {
            // Claims a device only on an exact, case-sensitive match.
            return device == _device;
        }

        public string GetDisplayResource(string resourcceID)
        {
            string name;
            // Returns null for a module missing from the table, so the tests can reach the
            // fallback to the module id.
            return _names.TryGetValue(resourcceID, out name) ? name : null;
        }
    }

    private static string Lines(params string[] lines)
    {
        // Every line, the last one included, ends with Environment.NewLine.
        return string.Concat(Array.ConvertAll(lines, line => line + Environment.NewLine));
    }

    private static TextRunInstInfoOutputDest Write(params RunInstInfoElement[] elements)
    {
        TextRunInstInfoOutputDest dest = new TextRunInstInfoOutputDest();
        new RunInstInfo(new List<RunInstInfoElement>(elements)).Output(dest);
        return dest;
    }

    [Fact]
    public void RunInstInfoWrittenAsTextListsEachModuleInOrderWithTheSerialNumberOnlyWhereOneWasGiven()
    {
        // The AOC element has no serial number, so its line ends after the ROM version.
        TextRunInstInfoOutputDest dest = Write(
            new RunInstInfoElement("GC", "GCZ", "1.20", "C1234"),
            new RunInstInfoElement("AOC", "GCZ", "2.05"));

        Assert.Equal(Lines(
            "Module: GC\tDevice: GCZ\tROM Version: 1.20\tSerial number: C1234",
            "Module: AOC\tDevice: GCZ\tROM Version: 2.05"), dest.ToStringOutput());
    }

    [Fact]
    public void DisplayTextNamesModulesByTheFirstProviderClaimingTheDeviceFallsBackToTheModuleIdAndLeavesOutTheDevice()
    {
        TextRunInstInfoOutputDest dest = Write(
            new RunInstInfoElement("GC", "GCZ", "1.20", "C1234"),
            new RunInstInfoElement("AOC", "GCZ", "2.05"),
            new RunInstInfoElement("HS20", "HS20", "3.00", "H77"));
        // GCZ's GC takes the name from the second provider, the first one to claim GCZ. AOC stays
        // AOC because that provider has no name for it, and the third provider is never asked. No
        // provider claims HS20.
        List<IRunInstInfoDisplayProvider> providers = new List<IRunInstInfoDisplayProvider>
        {
            new TableProvider("OTHER", new Dictionary<string, string> { { "GC", "Other GC" } }),
            new TableProvider("GCZ", new Dictionary<string, string> { { "GC", "Gas chromatograph" } }),
            new TableProvider("GCZ", new Dictionary<string, string> { { "GC", "Second" }, { "AOC", "Second" } }),
        };

        Assert.Equal(Lines(
            "Module: Gas chromatograph\tROM Version: 1.20\tSerial number: C1234",
            "Module: AOC\tROM Version: 2.05",
            "Module: HS20\tROM Version: 3.00\tSerial number: H77"), dest.ToDisplayOutPut(providers));
    }

    [Fact]
    public void RunInstInfoKeepsItsOwnCopyOfTheListAndRejectsNone()
    {
        List<RunInstInfoElement> elements = new List<RunInstInfoElement> { new RunInstInfoElement("GC", "GCZ", "1.20") };
        RunInstInfo info = new RunInstInfo(elements);
        // Added after construction, so it must not appear in the output.
        elements.Add(new RunInstInfoElement("AOC", "GCZ", "2.05"));
        TextRunInstInfoOutputDest dest = new TextRunInstInfoOutputDest();
        info.Output(dest);

        Assert.Equal(Lines("Module: GC\tDevice: GCZ\tROM Version: 1.20"), dest.ToStringOutput());
        Assert.Throws<ArgumentNullException>(() => new RunInstInfo(null));
    }

    [Fact]
    public void DisplayTextWithoutAProviderListThrows()
    {
        TextRunInstInfoOutputDest dest = Write(new RunInstInfoElement("GC", "GCZ", "1.20"));

        Assert.Throws<ArgumentNullException>(() => dest.ToDisplayOutPut(null));
    }
}
