/*
 * Checks the driver's shared infrastructure: logging through NLog, the package definition lookups,
 * component creation, assembly resolving, XML storage and customization settings. Each case starts
 * by replacing NLog's global configuration with one memory target, so every logged line can be
 * read back as "level|logger|message|exception type". Package() deploys a package where the code
 * under check looks for it, beside its own assembly. Dispose clears the NLog configuration and
 * deletes every file and folder the case created. The xUnit collection keeps these cases from
 * running in parallel with others that share the NLog configuration.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;
using NLog;
using NLog.Config;
using NLog.Targets;
using Xunit;

// DriverLogger writes through NLog's process-wide configuration.
[Collection("GC NLog configuration")]
public class ChromeleonGCDriverAssemblyInfrastructureTests : IDisposable
{
    /// <summary>
    /// Components name their assembly as "../" plus this file name, which climbs from the package
    /// folder back to the driver folder.
    /// </summary>
    private const string Dll = "Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.dll";
    /// <summary>
    /// Prefixed to every ClassName, so a short name such as "XMLStore" becomes the full type name.
    /// </summary>
    private const string Ns = "Calvetix.ChromeleonGCDriver.AssemblyInfrastructure.";

    // The part finds its files beside its own assembly (the runner may shadow-copy it).
    private static readonly string DriverFolder = Path.GetDirectoryName(typeof(UCCreator).Assembly.Location);

    /// <summary>
    /// Paths collected for Dispose: files are deleted one by one, and folders are removed with
    /// their contents.
    /// </summary>
    private readonly List<string> _files = new List<string>();
    private readonly List<string> _folders = new List<string>();
    private MemoryTarget _memory;

    public ChromeleonGCDriverAssemblyInfrastructureTests()
    {
        LoggingConfiguration config = new LoggingConfiguration();
        // The exception renderer with format=Type writes the full type name, and nothing when no
        // exception is logged, so the exception checks use EndsWith.
        _memory = new MemoryTarget("mem") { Layout = "${level}|${logger}|${message}|${exception:format=Type}" };
        config.AddTarget(_memory);
        // Trace is the lowest level, so every message reaches the target, including UCCreator's
        // Trace line.
        config.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, _memory));
        LogManager.Configuration = config;
    }

    public void Dispose()
    {
        // Clearing the configuration stops the memory target from collecting once the case ends.
        LogManager.Configuration = null;
        foreach (string file in _files)
            File.Delete(file);
        foreach (string folder in _folders)
            Directory.Delete(folder, true);
    }

    private IList<string> Logged
    {
        get { return _memory.Logs; }
    }

    /// <summary>
    /// Records the path for deletion and returns it, so the call can be used inside another
    /// expression.
    /// </summary>
    private string Write(string path, string text)
    {
        File.WriteAllText(path, text);
        _files.Add(path);
        return path;
    }

    private static string Component(string element, string assembly, string className)
    {
        return "<" + element + "><RelativeAssemblyPath>" + assembly + "</RelativeAssemblyPath><ClassName>" + Ns + className +
               "</ClassName></" + element + ">";
    }

    // A package as the driver deploys it: KEY_PackageInfo.xml beside the assembly names the module
    // folder and the definition file in it; components name their assembly relative to that folder.
    private string Package()
    {
        // A fresh key for each call gives each case its own package folder and info file.
        string key = "T" + Guid.NewGuid().ToString("N");
        string folder = Path.Combine(DriverFolder, key);
        Directory.CreateDirectory(folder);
        _folders.Add(folder);
        string own = "../" + Dll;
        // Path holds only the key, a folder name relative to the driver folder.
        Write(Path.Combine(DriverFolder, key + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>Def.xml</PackageDefinition><Path>" + key + "</Path></PackageInfo>");
        // Written without Write because the whole package folder is deleted later. The definition
        // has the plain modules GC2030 (with ConfigIF, plus a ControlIF naming Missing.dll, which
        // does not exist) and Plain. It also has the combined HS with sub module HS20, and an
        // AutoConfig entry. Plain and HS share AutoConfigID "AC_HS", which the lookup cases rely
        // on.
        File.WriteAllText(Path.Combine(folder, "Def.xml"),
            "<PackageDefinition><NameResource>GC</NameResource><Order>1</Order>" +
            "<ModuleCategory><ID>GC2030</ID><AutoConfigID>AC_GC</AutoConfigID><RoleID>GCRole</RoleID>" +
            Component("ConfigIF", own, "XMLStore") + Component("ControlIF", "Missing.dll", "Nothing") + "</ModuleCategory>" +
            "<ModuleCategory><ID>Plain</ID><AutoConfigID>AC_HS</AutoConfigID>" + Component("ConfigIF", own, "XMLStore") + "</ModuleCategory>" +
            "<CombinedModuleCategory><ID>HS</ID><AutoConfigID>AC_HS</AutoConfigID>" + Component("CombinedConfigIF", own, "PathCreator") +
            "<SubModuleCategory><ID>HS20</ID><AutoConfigID>AC_HS20</AutoConfigID><RoleID>HSRole</RoleID>" +
            Component("ConfigIF", own, "PackageDefinisionHelper") + "</SubModuleCategory></CombinedModuleCategory>" +
            "<AutoConfig><ID>Auto</ID>" + Component("AutoConfigIF", own, "XMLStore") + "</AutoConfig>" +
            "</PackageDefinition>");
        return key;
    }

    // ---- jobs ----

    [Fact]
    public void DriverLogger_WritesInstrumentIdMessageAndCaller()
    {
        new DriverLogger("Calvetix.CMGC2030.Test", "GC-1").LogFunctionState("Connecting");

        string line = Assert.Single(Logged);
        // The instrument ID appears in brackets before the message, logged at Info under the given
        // logger name.
        Assert.StartsWith("Info|Calvetix.CMGC2030.Test|[GC-1]Connecting", line);
        // The name of the calling method is written too.
        Assert.Contains("DriverLogger_WritesInstrumentIdMessageAndCaller", line);
    }

    [Fact]
    public void FirstDriverLogger_LoadsNlogFileBesideTheDriver()
    {
        // With no configuration set, creating the config logger loads the file written below.
        LogManager.Configuration = null;
        Write(PathCreator.GetUnderDriverFolder("Nlog.dll.nlog"),
            "<nlog xmlns=\"http://www.nlog-project.org/schemas/NLog.xsd\" xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\">" +
            "<targets><target xsi:type=\"Memory\" name=\"fromFile\" layout=\"${logger}|${message}\" /></targets>" +
            "<rules><logger name=\"*\" minlevel=\"Trace\" writeTo=\"fromFile\" /></rules></nlog>");

        DriverLogger logger = DriverLogger.CreateConfigLogger();
        logger.LogMessage(EAuditLevel.Warning, "checked");

        MemoryTarget fromFile = (MemoryTarget)LogManager.Configuration.FindTargetByName("fromFile");
        // Two lines: first the logger's own notice that it loaded the file, then the message.
        Assert.Equal(2, fromFile.Logs.Count);
        Assert.Equal("Calvetix.CMGC2030.Config|Nlog.dll.nlog was loaded.", fromFile.Logs[0]);
        // CreateConfigLogger has no instrument ID, so the brackets are empty.
        Assert.StartsWith("Calvetix.CMGC2030.Config|[]checked", fromFile.Logs[1]);
    }

    [Fact]
    public void UCCreator_CreatesTheModuleClassesThePackageDefinitionNames()
    {
        UCCreator creator = new UCCreator(Package());

        // Plain and sub modules use their ConfigIF entry, the combined module uses its
        // CombinedConfigIF, and CreateAutoConfigIF uses the AutoConfig entry.
        Assert.IsType<XMLStore>(creator.CreateConfigIF("GC2030"));
        Assert.IsType<PackageDefinisionHelper>(creator.CreateConfigIF("HS20"));
        Assert.IsType<PathCreator>(creator.CreateConfigIForCombinedConfigIF("HS"));
        Assert.IsType<XMLStore>(creator.CreateAutoConfigIF());
    }

    [Fact]
    public void ResolveEventHandler_FindsAnAssemblyInASubfolderOfTheDriver()
    {
        string folder = Path.Combine(DriverFolder, "r" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(folder);
        _folders.Add(folder);
        string nlog = typeof(LogManager).Assembly.Location;
        // Puts a copy of the NLog assembly in a new subfolder of the driver folder for the
        // resolver to find.
        File.Copy(nlog, Path.Combine(folder, "NLog.dll"));

        // Null is passed as the sender, and the request carries the full assembly name.
        Assembly found = DefaultAssemblyResolver.ResolveEventHandler(null, new ResolveEventArgs(typeof(LogManager).Assembly.FullName));

        Assert.NotNull(found);
        Assert.Equal("NLog", found.GetName().Name);
        // An assembly that cannot be found yields null rather than an exception.
        Assert.Null(DefaultAssemblyResolver.ResolveEventHandler(null, new ResolveEventArgs("NoSuchAssembly, Version=1.0.0.0")));
    }

    [Fact]
    public void XMLStore_SavesAndLoadsSettings()
    {
        XMLStore store = new XMLStore();
        string path = Path.Combine(Path.GetTempPath(), "xs" + Guid.NewGuid().ToString("N"), "Settings.xml");
        // The folder is never created here, so Save must create it before writing.
        _folders.Add(Path.GetDirectoryName(path));

        store.Save(new ComponentInfo { ClassName = "A.B", RelativeAssemblyPath = "A.dll" }, path);
        ComponentInfo loaded = store.Load<ComponentInfo>(path);
        ComponentInfo parsed = store.ToObject<ComponentInfo>(store.ToXML(loaded));

        Assert.Equal("A.B", parsed.ClassName);
        Assert.Equal("A.dll", parsed.RelativeAssemblyPath);
        // The saved file has no xsi namespace declaration, and a successful round trip logs
        // nothing.
        Assert.DoesNotContain("xmlns:xsi", File.ReadAllText(path));
        Assert.Empty(Logged);
    }

    [Fact]
    public void DriverCustomization_ReadsSettingsFileBesideTheDriver()
    {
        // The file is read once, when the class is first used: nothing else in this process uses it.
        Write(Path.Combine(DriverFolder, "DriverCustomization.xml"),
            "<Customization><SystemCheck>Off</SystemCheck><Ports><Port>COM1</Port></Ports></Customization>");

        Assert.True(DriverCustomization.HasCustomized);
        Assert.Equal("Off", DriverCustomization.GetValue("SystemCheck"));
        Assert.Equal("COM1", DriverCustomization.GetElement("Ports").Element("Port").Value);
        // A missing element gives an empty string from GetValue but null from GetElement.
        Assert.Equal("", DriverCustomization.GetValue("Missing"));
        Assert.Null(DriverCustomization.GetElement("Missing"));
    }

    // ---- rules: audit levels ----

    [Fact]
    public void AuditLevels_MapToLogLevels_WithAndWithoutException()
    {
        DriverLogger logger = new DriverLogger("L", "i");
        // Each level is logged twice, without and with an exception, so level i fills Logged[2i]
        // and Logged[2i+1].
        EAuditLevel[] levels = { EAuditLevel.Abort, EAuditLevel.Error, EAuditLevel.Warning, EAuditLevel.Message, EAuditLevel.Debug, EAuditLevel.Expert };
        foreach (EAuditLevel level in levels)
        {
            logger.LogMessage(level, "m");
            logger.LogMessage(level, "x", new InvalidOperationException());
        }

        // In order: Abort maps to Fatal, Error to Error, Warning to Warn, Message to Info, Debug
        // to Debug, and Expert also to Info.
        string[] expected = { "Fatal", "Error", "Warn", "Info", "Debug", "Info" };
        for (int i = 0; i < levels.Length; i++)
        {
            Assert.StartsWith(expected[i] + "|L|[i]m", Logged[2 * i]);
            Assert.StartsWith(expected[i] + "|L|[i]x", Logged[2 * i + 1]);
            Assert.EndsWith("|System.InvalidOperationException", Logged[2 * i + 1]);
        }
    }

    [Fact]
    public void FunctionNoExec_WritesReasonBetweenEnterAndExit()
    {
        new DriverLogger("L", "i").LogFunctionNoExec("not connected");

        // Three Info lines: an enter marker, the reason, and an exit marker.
        Assert.Equal(3, Logged.Count);
        Assert.StartsWith("Info|L|[i]===>", Logged[0]);
        Assert.StartsWith("Info|L|[i]not connected", Logged[1]);
        Assert.StartsWith("Info|L|[i]<===", Logged[2]);
    }

    // ---- rules: package definition lookups ----

    [Fact]
    public void AutoConfigLookups_PlainModulesWinInHelper_CombinedWinsInCreator()
    {
        // Trace: AC_HS belongs to both the plain module Plain and the combined HS. The helper
        // answers "Plain", so it checks plain modules first. The creator returns PathCreator, HS's
        // CombinedConfigIF, so it checks combined modules first. AC_HS20 is found on the sub
        // module, and an unknown ID gives null from both.
        string key = Package();
        UCCreator creator = new UCCreator(key);
        PackageDefinition package = PackageDefinitionFactory.GetPackage(key);

        Assert.Equal("Plain", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_HS"));
        Assert.Equal("HS20", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_HS20"));
        Assert.Null(PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_None"));
        Assert.IsType<PathCreator>(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_HS"));
        Assert.IsType<XMLStore>(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_GC"));
        Assert.Null(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_None"));
        // The reverse lookup works for combined and sub modules alike.
        Assert.Equal("AC_HS", PackageDefinisionHelper.AutoConfigIDFromModuleID(package, "HS"));
        Assert.Equal("AC_HS20", PackageDefinisionHelper.AutoConfigIDFromModuleID(package, "HS20"));
    }

    [Fact]
    public void RoleAndAutoConfigIDs_ComeFromModules_UnknownIDsGiveNullOrEmpty()
    {
        string key = Package();
        UCCreator creator = new UCCreator(key);

        // Role IDs come from plain and sub modules; an unknown module gives null.
        Assert.Equal("GCRole", PackageDefinisionHelper.ConvertToRoleID(key, "GC2030"));
        Assert.Equal("HSRole", PackageDefinisionHelper.ConvertToRoleID(key, "HS20"));
        Assert.Null(PackageDefinisionHelper.ConvertToRoleID(key, "None"));
        // The creator's lookup finds the combined HS, but returns empty for the plain GC2030 and
        // logs an error.
        Assert.Equal("AC_HS", creator.GetAutoConfigID("HS"));
        Assert.Equal(string.Empty, creator.GetAutoConfigID("GC2030"));
        // Without a logger of its own, the creator logs through the shared error logger with an
        // empty instrument ID, and this is the only line logged.
        Assert.StartsWith("Error|Calvetix.CMGC2030.Error|[][UCCreator - GetAutoConfigID] Failed to Find Module. ModuleID:GC2030", Assert.Single(Logged));
    }

    [Fact]
    public void UCCreator_UnknownModuleOrMissingAssembly_GivesNullAndLogs()
    {
        // With its own logger, the creator writes under that logger's name and instrument ID.
        UCCreator creator = new UCCreator(Package(), new DriverLogger("Own", "GC-1"));

        Assert.Null(creator.CreateMethodUI("None"));
        Assert.Null(creator.CreateStatusUI("GC2030"));
        Assert.Null(creator.CreateControlIF("GC2030"));

        // Only two lines: an unknown module logs at Trace, and the ControlIF assembly that does
        // not exist logs an Error carrying FileNotFoundException. A known module with no StatusUI
        // entry gives null without logging.
        Assert.Equal(2, Logged.Count);
        Assert.StartsWith("Trace|Own|[GC-1][UCCreator - CreateMethodUI] Failed to Find Module. ModuleID:None", Logged[0]);
        Assert.StartsWith("Error|Own|[GC-1]Failed to create UC object.", Logged[1]);
        Assert.EndsWith("|System.IO.FileNotFoundException", Logged[1]);
    }

    [Fact]
    public void MissingOrForeignPackage_GivesNoDefinitionAndStaysCached()
    {
        string missing = "M" + Guid.NewGuid().ToString("N");
        // A package without an info file gives no definition and an empty UC path.
        Assert.Null(PackageDefinitionFactory.GetPackage(missing));
        Assert.Equal(string.Empty, PackageDefinitionFactory.GetUCPath(missing));

        // A file that appears later is not read: the failed load stays cached.
        Write(Path.Combine(DriverFolder, missing + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>" + Path.Combine(DriverFolder, "Other.xml") + "</PackageDefinition></PackageInfo>");
        // Still null although the info file now exists.
        Assert.Null(PackageDefinitionFactory.GetPackage(missing));

        string foreign = "F" + Guid.NewGuid().ToString("N");
        // A definition whose root is not PackageDefinition is refused, so the package reads as
        // null.
        string definition = Write(Path.Combine(DriverFolder, foreign + ".xml"), "<Other><Order>1</Order></Other>");
        Write(Path.Combine(DriverFolder, foreign + "_PackageInfo.xml"),
            "<PackageInfo><PackageDefinition>" + definition + "</PackageDefinition></PackageInfo>");
        Assert.Null(PackageDefinitionFactory.GetPackage(foreign));
    }

    // ---- rules: XML store error paths ----

    [Fact]
    public void XMLStore_BadInput_GivesDefaultAndLogsBySeverity()
    {
        XMLStore store = new XMLStore();

        // Each bad input gives null or an empty string instead of an exception.
        Assert.Null(store.Load<ComponentInfo>(""));
        Assert.Null(store.Load<ComponentInfo>(Path.Combine(DriverFolder, "none.xml")));
        Assert.Null(store.ToObject<ComponentInfo>("<!DOCTYPE ComponentInfo [<!ENTITY e \"x\">]><ComponentInfo><ClassName>&e;</ClassName></ComponentInfo>"));
        Assert.Equal(string.Empty, store.ToXML<ComponentInfo>(null));

        // The order of the calls fixes the order of the levels: an empty path logs Error, a
        // missing file logs Warn, the document with an inline DTD entity logs Error with
        // InvalidOperationException, and a null object logs Warn.
        Assert.Equal(new[] { "Error", "Warn", "Error", "Warn" }, Logged.Select(l => l.Split('|')[0]));
        Assert.Contains("[]Empty path", Logged[0]);
        Assert.Contains("File not found:", Logged[1]);
        Assert.EndsWith("|System.InvalidOperationException", Logged[2]);
    }
}
