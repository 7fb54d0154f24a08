/*
 * Checks package lookup and component creation. Each test writes a package info file beside the
 * infrastructure assembly and a definition XML into the build folder, then reads them through
 * PackageDefinitionFactory, UCCreator and PackageDefinisionHelper. Keys are fresh for every
 * install because the factory keeps each key's result, success or failure, for the whole process.
 * UCCreator's swallowed failures show up through the logger hook, and Dispose removes every file
 * written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.ChromeleonGCDriver.Infrastructure;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.SequenceInterfaces;
using Xunit;

public class ChromeleonGCDriverInfrastructureTests : IDisposable
{
    // Records what the driver logger hands to its hook before writing.
    private class Hook : IActionBeforeLogging
    {
        /// <summary>
        /// Filled in call order; tests compare the whole list, so one extra logged line fails them.
        /// </summary>
        public readonly List<string> Lines = new List<string>();

        public void Execute(EAuditLevel auditlevel, string message)
        {
            // Joining level and message lets a single string comparison check both, e.g.
            // "Error|Failed to Find Module. ModuleID is not correct.".
            Lines.Add(auditlevel + "|" + message);
        }
    }

    /// <summary>
    /// A relative assembly path, resolved against the Path given in the info file.
    /// </summary>
    private const string Info = "Calvetix.GCUCInformation.dll";
    /// <summary>
    /// Two different interface classes, so a test can tell from the built type which component
    /// entry was used.
    /// </summary>
    private const string ConnectionClass = "Calvetix.GCUCInformation.UCConnectionInfo";
    private const string ErrorsClass = "Calvetix.GCUCInformation.UCSequenceErrors";

    /// <summary>
    /// Only paths written through Write are listed; a definition the factory has already read stays
    /// cached after its file is deleted.
    /// </summary>
    private readonly List<string> _written = new List<string>();
    private readonly Hook _hook = new Hook();

    // PackageInfo reads "<key>_PackageInfo.xml" beside the infrastructure assembly (wherever the
    // runner loaded it from); its Path names the folder of the definition and of the module DLLs.
    private static string DriverFolder
    {
        get { return Path.GetDirectoryName(typeof(PackageInfo).Assembly.Location); }
    }

    private static string BuildFolder
    {
        // CodeBase is the URI where the assembly was found, not a copy the runner may have loaded.
        // LocalPath turns it into the folder that really holds the module DLL, and the info file's
        // Path points there.
        get { return Path.GetDirectoryName(new Uri(typeof(UCConnectionInfo).Assembly.CodeBase).LocalPath); }
    }

    private static string Component(string tag, string assembly, string className)
    {
        // One component entry: an assembly path, relative to the package Path unless rooted, and
        // the class to create from it.
        return "<" + tag + "><RelativeAssemblyPath>" + assembly + "</RelativeAssemblyPath><ClassName>" + className +
               "</ClassName></" + tag + ">";
    }

    // One plain module "GC", one combined module "Combined" with its sub module "Sub", one auto config.
    private static readonly string Definition =
        "<PackageDefinition><NameResource>GCPackage</NameResource><Order>2</Order>" +
        "<ModuleCategory><ID>GC</ID><AutoConfigID>AC_GC</AutoConfigID><RoleID>Role_GC</RoleID>" +
        Component("ConfigIF", Info, ConnectionClass) + Component("ControlIF", Info, ErrorsClass) +
        Component("ProcessIF", "Missing.Module.dll", ConnectionClass) +
        Component("MethodUI", Info, "Calvetix.GCUCInformation.NoSuchClass") + "</ModuleCategory>" +
        "<CombinedModuleCategory><ID>Combined</ID><AutoConfigID>AC_Combined</AutoConfigID>" +
        Component("CombinedConfigIF", Info, ErrorsClass) +
        "<SubModuleCategory><ID>Sub</ID><AutoConfigID>AC_Sub</AutoConfigID><RoleID>Role_Sub</RoleID>" +
        Component("ConfigIF", Info, ConnectionClass) + "</SubModuleCategory></CombinedModuleCategory>" +
        "<AutoConfig><ID>Auto</ID>" + Component("AutoConfigIF", Info, ErrorsClass) + "</AutoConfig>" +
        "</PackageDefinition>";

    private string Write(string path, string text)
    {
        File.WriteAllText(path, text);
        _written.Add(path);
        return path;
    }

    private string WriteInfo(string key, string root, string definitionFile)
    {
        // root is a parameter so a test can write an info file with the wrong root element; the
        // definition file name is resolved against Path, the build folder.
        return Write(Path.Combine(DriverFolder, key + "_PackageInfo.xml"),
            "<" + root + "><PackageDefinition>" + definitionFile + "</PackageDefinition><Path>" + BuildFolder +
            "</Path></" + root + ">");
    }

    // Installs a package under a fresh key (the factory caches per key for the process).
    private string Install(string definition)
    {
        // A prefix plus a GUID without hyphens gives a key that no earlier read in the process has
        // seen.
        string key = "T061_" + Guid.NewGuid().ToString("N");
        Write(Path.Combine(BuildFolder, key + "_Definition.xml"), definition);
        WriteInfo(key, "PackageInfo", key + "_Definition.xml");
        return key;
    }

    private UCCreator Creator(string key)
    {
        // The hook sees each message before it is written, which is how tests observe the failures
        // UCCreator turns into null.
        return new UCCreator(key, new DriverLogger("Calvetix.Log", "T061", _hook));
    }

    public void Dispose()
    {
        foreach (string path in _written)
        {
            File.Delete(path);
        }
    }

    // ---- Jobs ----

    [Fact]
    public void PackageKeyLeadsToTheDefinitionNamedByTheInfoFileBesideTheDriver()
    {
        string key = Install(Definition);

        // The key leads to "<key>_PackageInfo.xml" beside the driver, then to the definition file
        // named inside it, read from the info file's Path.
        PackageDefinition package = PackageDefinitionFactory.GetPackage(key);

        Assert.Equal("GCPackage", package.NameResource);
        ModuleCategoryType module = Assert.Single(package.ModuleCategory);
        Assert.Equal(ConnectionClass, module.ConfigIF.ClassName);
        Assert.Equal("Sub", Assert.Single(Assert.Single(package.CombinedModuleCategory).SubModuleCategory).ID);
        // GetUCPath returns that Path exactly as written.
        Assert.Equal(BuildFolder, PackageDefinitionFactory.GetUCPath(key));
    }

    [Fact]
    public void CreatorBuildsTheModuleObjectsTheDefinitionNames()
    {
        UCCreator creator = Creator(Install(Definition));

        // ConfigIF names UCConnectionInfo and ControlIF names UCSequenceErrors, so each call was
        // built from its own entry.
        Assert.IsAssignableFrom<IUCConnectionInfo>(creator.CreateConfigIF("GC"));
        Assert.IsAssignableFrom<IUCSequenceErrors>(creator.CreateControlIF("GC"));
        Assert.Empty(_hook.Lines);
    }

    [Fact]
    public void UnknownKeyGivesNoPackageAndNoPath()
    {
        string key = "T061_unknown_" + Guid.NewGuid().ToString("N");

        Assert.Null(PackageDefinitionFactory.GetPackage(key));
        // The path for an unknown key is empty, not null.
        Assert.Equal(string.Empty, PackageDefinitionFactory.GetUCPath(key));
    }

    [Fact]
    public void MissingAssemblyOrClassGivesNullAndLogsTheFailure()
    {
        UCCreator creator = Creator(Install(Definition));

        // ProcessIF's assembly file does not exist and MethodUI's class is not in its assembly;
        // both give null instead of throwing.
        Assert.Null(creator.CreateProcessIF("GC"));
        Assert.Null(creator.CreateMethodUI("GC"));

        Assert.Equal(2, _hook.Lines.Count);
        // Both failures log the same generic line, so the log does not say which of the two went
        // wrong.
        Assert.All(_hook.Lines, line => Assert.Equal("Error|Failed to create UC object. An exception occured.", line));
    }

    // ---- Rules the jobs rest on ----

    [Fact]
    public void InfoFileWithAnotherRootOrDefinitionWithAnotherRootGivesNoPackage()
    {
        // Here the definition is good but the info file's root is "Package" instead of
        // "PackageInfo".
        string key = "T061_" + Guid.NewGuid().ToString("N");
        Write(Path.Combine(BuildFolder, key + "_Definition.xml"), Definition);
        WriteInfo(key, "Package", key + "_Definition.xml");

        // Here the info file is right but the definition's root is "Package".
        string wrongDefinition = Install("<Package><NameResource>GC</NameResource></Package>");

        Assert.Null(PackageDefinitionFactory.GetPackage(key));
        Assert.Null(PackageDefinitionFactory.GetPackage(wrongDefinition));
    }

    [Fact]
    public void DefinitionIsReadOnceAndAFailedReadStaysFailed()
    {
        string key = Install(Definition);
        PackageDefinition first = PackageDefinitionFactory.GetPackage(key);
        // The definition is rewritten after the first read; this must not change what the key
        // gives.
        File.WriteAllText(Path.Combine(BuildFolder, key + "_Definition.xml"), "<PackageDefinition/>");

        string late = "T061_" + Guid.NewGuid().ToString("N");
        // This first read fails because the files are written only after it.
        Assert.Null(PackageDefinitionFactory.GetPackage(late));
        Write(Path.Combine(BuildFolder, late + "_Definition.xml"), Definition);
        WriteInfo(late, "PackageInfo", late + "_Definition.xml");

        // The same instance comes back, so the rewritten file was never read again.
        Assert.Same(first, PackageDefinitionFactory.GetPackage(key));
        // The failed result was kept as well, even though the files now exist.
        Assert.Null(PackageDefinitionFactory.GetPackage(late));
    }

    [Fact]
    public void CombinedComponentWinsAndPlainOrSubModuleIsTheFallback()
    {
        UCCreator creator = Creator(Install(Definition));

        // For a combined module the CombinedConfigIF entry, UCSequenceErrors, is built.
        Assert.IsAssignableFrom<IUCSequenceErrors>(creator.CreateConfigIForCombinedConfigIF("Combined"));
        // No combined module "Sub": that miss is logged, then the sub module's own ConfigIF is built.
        Assert.IsAssignableFrom<IUCConnectionInfo>(creator.CreateConfigIForCombinedConfigIF("Sub"));
        // Only the Sub lookup logged; the Combined lookup found its module.
        Assert.Equal(new[] { "Error|Failed to Find Module. ModuleID is not correct." }, _hook.Lines);

        // Looking up by auto config ID gives the same choice: AC_Combined builds the combined
        // entry, AC_Sub the sub module's ConfigIF, and an unknown ID gives null.
        Assert.IsAssignableFrom<IUCSequenceErrors>(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_Combined"));
        Assert.IsAssignableFrom<IUCConnectionInfo>(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_Sub"));
        Assert.Null(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_None"));
    }

    [Fact]
    public void UnknownModuleGivesNullAndLogsTheWrongID()
    {
        UCCreator creator = Creator(Install(Definition));

        Assert.Null(creator.CreateControlIF("NoModule"));
        // The plain module GC has AC_GC in the definition, yet GetAutoConfigID gives an empty
        // string for it and logs the same miss as an unknown ID; the combined module gives its ID.
        Assert.Equal(string.Empty, creator.GetAutoConfigID("GC"));
        Assert.Equal("AC_Combined", creator.GetAutoConfigID("Combined"));

        Assert.Equal(2, _hook.Lines.Count);
        // Two lines: one for NoModule and one for GC.
        Assert.All(_hook.Lines, line => Assert.Equal("Error|Failed to Find Module. ModuleID is not correct.", line));
    }

    [Fact]
    public void RootedAssemblyPathIsUsedAsItIs()
    {
        string rooted = Path.Combine(BuildFolder, Info);
        UCCreator creator = Creator(Install(Definition.Replace("Missing.Module.dll", rooted)));

        // The ProcessIF entry now holds an absolute path to the real module DLL, which is taken as
        // it is, so the entry that failed before now builds.
        Assert.IsAssignableFrom<IUCConnectionInfo>(creator.CreateProcessIF("GC"));
    }

    [Fact]
    public void AutoConfigComponentsComeFromTheFirstAutoConfig()
    {
        UCCreator creator = Creator(Install(Definition));

        // AutoConfigIF comes from the only AutoConfig, Auto, and builds UCSequenceErrors.
        Assert.IsAssignableFrom<IUCSequenceErrors>(creator.CreateAutoConfigIF());
        // No AutoConfigUI given: nothing is built and nothing is logged.
        Assert.Null(creator.CreateAutoConfigUI());
        Assert.Empty(_hook.Lines);
    }

    [Fact]
    public void HelperMapsAutoConfigIDsModuleIDsAndRoles()
    {
        string key = Install(Definition);
        PackageDefinition package = PackageDefinitionFactory.GetPackage(key);

        // The search covers plain, sub and combined modules alike; an unknown ID gives null.
        Assert.Equal("GC", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_GC"));
        Assert.Equal("Sub", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_Sub"));
        Assert.Equal("Combined", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_Combined"));
        Assert.Null(PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_None"));

        // This reverse lookup takes the loaded package rather than the key.
        Assert.Equal("AC_Sub", PackageDefinisionHelper.AutoConfigIDFromModuleID(package, "Sub"));
        Assert.Equal("AC_GC", PackageDefinisionHelper.AutoConfigIDFromModuleID(package, "GC"));

        // Role IDs come from the module entry's RoleID; a module not in the definition gives null.
        Assert.Equal("Role_Sub", PackageDefinisionHelper.ConvertToRoleID(key, "Sub"));
        Assert.Null(PackageDefinisionHelper.ConvertToRoleID(key, "NoModule"));
    }
}
