/*
 * Checks that a package key leads, through a "<key>_PackageInfo.xml" file, to this test assembly's
 * IPackage class and to the definition XML it returns, and that UCCreator and
 * PackageDefinisionHelper build objects and answer lookups from that definition. Each test writes
 * an info file beside the infrastructure assembly that points back at this assembly. The factory
 * then reads LCInfrastructureTestPackage.Xml when a key is first asked for and caches the result
 * per key. Because of that cache, every test installs under a fresh key. Dispose resets the shared
 * Xml field and deletes the info files.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Resources;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Xunit;

// The package this test assembly offers: the factory loads the assembly an info file names and
// takes its IPackage class, as it does with the LC package assemblies.
public class LCInfrastructureTestPackage : IPackage
{
    // Names resolve to "name:" + resource name.
    private class Names : ResourceManager
    {
        /// <summary>
        /// Any resource name comes back with the prefix, so an asserted name such as "name:Oven"
        /// shows which NameResource the factory passed through this manager.
        /// </summary>
        public override string GetString(string name)
        {
            return "name:" + name;
        }
    }

    /// <summary>
    /// The field is static and writable so that a test can swap the definition before the factory
    /// first reads a key. The field is shared across test classes, so whoever changes it must
    /// restore it.
    /// </summary>
    public static string Xml = ChromeleonLCDriverInfrastructureTests.Definition;

    public string GetPackageDefinitionXML()
    {
        return Xml;
    }

    public ResourceManager GetResourceManager()
    {
        return new Names();
    }
}

public class ChromeleonLCDriverInfrastructureTests : IDisposable
{
    /// <summary>
    /// The helper assembly supplies the classes named in the definition; ModuleInfo is the class
    /// for most components, so creation tests check for IUCCombinedConfigModuleInfo.
    /// </summary>
    private const string Helper = "Calvetix.LCDriver.DataHelper.dll";
    private const string Description = "Calvetix.LCDriver.DataHelper.UCConfigModuleDescription";
    private const string ModuleInfo = "Calvetix.LCDriver.DataHelper.UCCombinedConfigModuleInfo";

    /// <summary>
    /// Holds the info files this test instance wrote; Dispose deletes each one.
    /// </summary>
    private readonly List<string> _written = new List<string>();

    // The factory reads "<key>_PackageInfo.xml" beside the infrastructure assembly (wherever the
    // runner loaded it from); its Path names the folder of the package and module assemblies.
    private static string DriverFolder
    {
        // Info files must sit where the factory looks, which is the directory of the
        // infrastructure assembly as actually loaded.
        get { return Path.GetDirectoryName(typeof(UCCreator).Assembly.Location); }
    }

    private static string BuildFolder
    {
        // CodeBase gives the assembly's original location rather than any copy the runner loaded,
        // so relative assembly paths in the definition resolve against the build output.
        get { return Path.GetDirectoryName(new Uri(typeof(UCConfigModuleDescription).Assembly.CodeBase).LocalPath); }
    }

    /// <summary>
    /// For example, Component("ConfigIF", Helper, Description) yields a ConfigIF element whose
    /// RelativeAssemblyPath is the helper DLL and whose ClassName is the description class.
    /// </summary>
    private static string Component(string tag, string assembly, string className)
    {
        return "<" + tag + "><RelativeAssemblyPath>" + assembly + "</RelativeAssemblyPath><ClassName>" + className +
               "</ClassName></" + tag + ">";
    }

    // Plain modules PUMP and SYS, combined module LC with sub module OVEN, one auto config.
    public static readonly string Definition =
        "<PackageDefinition><NameResource>Package</NameResource><Order>3</Order>" +
        "<ModuleCategory><ID>PUMP</ID><AutoConfigID>AC_PUMP</AutoConfigID><NameResource>Pump</NameResource>" +
        "<RoleID>PUMP_ROLE</RoleID>" + Component("ConfigIF", Helper, Description) +
        Component("ControlIF", Helper, ModuleInfo) + Component("ProcessIF", "Missing.Module.dll", ModuleInfo) +
        Component("MethodUI", Helper, "Calvetix.LCDriver.DataHelper.NoSuchClass") +
        "<Injector><HasPretreatment>true</HasPretreatment></Injector><AvailableType>1</AvailableType></ModuleCategory>" +
        "<ModuleCategory><ID>SYS</ID><NameResource>Sys</NameResource><RoleID>SYSCON</RoleID>" +
        Component("UnifiedControlIF", Helper, ModuleInfo) + "</ModuleCategory>" +
        "<CombinedModuleCategory><ID>LC</ID><AutoConfigID>AC_LC</AutoConfigID><NameResource>LC</NameResource>" +
        Component("CombinedConfigUI", Helper, ModuleInfo) + Component("CombinedConfigIF", Helper, ModuleInfo) +
        "<SubModuleCategory><ID>OVEN</ID><AutoConfigID>AC_OVEN</AutoConfigID><NameResource>Oven</NameResource>" +
        "<RoleID>OVEN_ROLE</RoleID>" + Component("ConfigIF", Helper, Description) + "</SubModuleCategory>" +
        "</CombinedModuleCategory>" +
        "<AutoConfig><ID>Auto</ID><NameResource>Auto</NameResource><AutoConfigUI/>" +
        Component("AutoConfigIF", Helper, ModuleInfo) + "<PostAutoConfigUI/><PostAutoConfigIF/>" +
        "<Connection><ID>TCP</ID><NameResource>Tcp</NameResource><Parameter><ID>IP</ID><NameResource>Ip</NameResource>" +
        "<DefaultValue>127.0.0.1</DefaultValue></Parameter></Connection></AutoConfig>" +
        "<Role><ID>SYSCON</ID><NameResource>Syscon</NameResource></Role>" +
        "</PackageDefinition>";

    /// <summary>
    /// The root element and the package file are parameters so that tests can also write malformed
    /// info files; Path is always the build folder.
    /// </summary>
    private void WriteInfo(string key, string root, string packageFile)
    {
        string path = Path.Combine(DriverFolder, key + "_PackageInfo.xml");
        File.WriteAllText(path, "<" + root + "><PackageDefinition>" + packageFile + "</PackageDefinition><Path>" +
                                BuildFolder + "</Path></" + root + ">");
        _written.Add(path);
    }

    // Installs this test assembly as the package under a fresh key (the factory caches per key).
    private string Install()
    {
        // A GUID in "N" form gives a key no earlier test used, so the factory's per-key cache
        // cannot hand back an older result.
        string key = "T084_" + Guid.NewGuid().ToString("N");
        WriteInfo(key, "PackageInfo", "LC.Tests.dll");
        return key;
    }

    public void Dispose()
    {
        // Reset before the files go, so a replaced definition never carries over into the next
        // test.
        LCInfrastructureTestPackage.Xml = Definition;
        foreach (string path in _written)
        {
            File.Delete(path);
        }
    }

    // ---- Jobs ----

    [Fact]
    public void PackageKeyLeadsToTheDefinitionThePackageAssemblyHandsOut()
    {
        string key = Install();

        IPackageDefinition package = PackageDefinitionFactory.GetPackage(key);

        // The package ID is the lookup key itself, not a value from the XML.
        Assert.Equal(key, package.ID);
        Assert.Equal("name:Package", package.Name);
        // Only plain modules are listed here; LC and its OVEN sub module come through
        // CombinedModuleCategory.
        Assert.Equal(new[] { "PUMP", "SYS" }, package.ModuleCategory.Select(m => m.ID));
        Assert.Equal(Description, package.ModuleCategory.First().ConfigIF.ClassName);
        Assert.Equal("name:Oven", Assert.Single(Assert.Single(package.CombinedModuleCategory).SubModuleCategory).Name);
        Assert.Equal("127.0.0.1", Assert.Single(Assert.Single(package.AutoConfig).Connection.Parameter).DefaultValue);
        // GetUCPath returns the Path element of the info file, which WriteInfo always sets to the
        // build folder.
        Assert.Equal(BuildFolder, PackageDefinitionFactory.GetUCPath(key));
    }

    [Fact]
    public void CreatorBuildsTheModuleObjectsTheDefinitionNames()
    {
        // Built from the key, the creator looks up the cached package itself.
        UCCreator creator = new UCCreator(Install());

        Assert.IsAssignableFrom<IUCConfigModuleDescription>(creator.CreateConfigIF("PUMP"));
        Assert.IsAssignableFrom<IUCCombinedConfigModuleInfo>(creator.CreateControlIF("PUMP"));
        Assert.IsAssignableFrom<IUCCombinedConfigModuleInfo>(creator.CreateUnifiedControlIF("SYS"));
    }

    [Fact]
    public void UnknownKeyGivesNoPackageAndNoPath()
    {
        string key = "T084_unknown_" + Guid.NewGuid().ToString("N");

        // An unknown key gives a null package and an empty path instead of an exception.
        Assert.Null(PackageDefinitionFactory.GetPackage(key));
        Assert.Equal(string.Empty, PackageDefinitionFactory.GetUCPath(key));
    }

    [Fact]
    public void MissingAssemblyClassOrComponentGivesNullWithoutThrowing()
    {
        UCCreator creator = new UCCreator(Install());

        // Each of these returns null for a different reason: the named assembly is missing, the
        // class is not in the helper assembly, PUMP has no UnifiedControlIF, the module does not
        // exist, and PUMP is not a combined module.
        Assert.Null(creator.CreateProcessIF("PUMP"));
        Assert.Null(creator.CreateMethodUI("PUMP"));
        Assert.Null(creator.CreateUnifiedControlIF("PUMP"));
        Assert.Null(creator.CreateControlIF("NoModule"));
        Assert.Null(creator.CreateCombinedConfigIF("PUMP"));
    }

    // ---- Rules the jobs rest on ----

    [Fact]
    public void WrongInfoRootAssemblyWithoutPackageOrDefinitionWithAnotherRootGivesNoPackage()
    {
        string wrongInfo = "T084_" + Guid.NewGuid().ToString("N");
        // The first info file uses the root "Package" instead of "PackageInfo". The second names
        // the helper assembly, which offers no IPackage class here. The third installs normally,
        // but its definition XML has another root.
        WriteInfo(wrongInfo, "Package", "LC.Tests.dll");
        string noPackageClass = "T084_" + Guid.NewGuid().ToString("N");
        WriteInfo(noPackageClass, "PackageInfo", Helper);
        string wrongRoot = Install();
        // This works after Install because the factory reads the definition only on the first
        // GetPackage call for a key.
        LCInfrastructureTestPackage.Xml = "<Package><NameResource>LC</NameResource></Package>";

        Assert.Null(PackageDefinitionFactory.GetPackage(wrongInfo));
        // A rejected info file also gives no path.
        Assert.Equal(string.Empty, PackageDefinitionFactory.GetUCPath(wrongInfo));
        Assert.Null(PackageDefinitionFactory.GetPackage(noPackageClass));
        Assert.Null(PackageDefinitionFactory.GetPackage(wrongRoot));
    }

    [Fact]
    public void DefinitionIsReadOnceAndAFailedReadStaysFailed()
    {
        string key = Install();
        IPackageDefinition first = PackageDefinitionFactory.GetPackage(key);
        string late = "T084_" + Guid.NewGuid().ToString("N");
        // This null result is cached as well, so writing the info file afterwards does not help.
        Assert.Null(PackageDefinitionFactory.GetPackage(late));
        WriteInfo(late, "PackageInfo", "LC.Tests.dll");
        LCInfrastructureTestPackage.Xml = "<PackageDefinition/>";

        // The cached definition is returned as the same instance even though Xml has changed
        // since.
        Assert.Same(first, PackageDefinitionFactory.GetPackage(key));
        Assert.Null(PackageDefinitionFactory.GetPackage(late));
    }

    [Fact]
    public void CombinedComponentWinsAndPlainOrSubModuleIsTheFallback()
    {
        // The creator also accepts an already loaded definition instead of a key.
        UCCreator creator = new UCCreator(PackageDefinitionFactory.GetPackage(Install()));

        // LC's combined component is built when one exists; OVEN has none, so its sub module
        // ConfigIF is built instead.
        Assert.IsAssignableFrom<IUCCombinedConfigModuleInfo>(creator.CreateConfigIForCombinedConfigIF("LC"));
        Assert.IsAssignableFrom<IUCConfigModuleDescription>(creator.CreateConfigIForCombinedConfigIF("OVEN"));
        Assert.IsAssignableFrom<IUCCombinedConfigModuleInfo>(creator.CreateConfigUIorCombinedConfigUI("LC"));

        // The same choice is made by auto configuration ID; an unknown ID gives null.
        Assert.IsAssignableFrom<IUCCombinedConfigModuleInfo>(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_LC"));
        Assert.IsAssignableFrom<IUCConfigModuleDescription>(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_OVEN"));
        Assert.Null(creator.CreateConfigIForCombinedConfigIFByAutoConfigID("AC_None"));
    }

    [Fact]
    public void RootedAssemblyPathIsUsedAsItIs()
    {
        string key = Install();
        // A rooted path is used without being combined with the info file's Path, so ProcessIF,
        // which pointed at a missing assembly, now resolves.
        LCInfrastructureTestPackage.Xml = Definition.Replace("Missing.Module.dll", Path.Combine(BuildFolder, Helper));

        Assert.IsAssignableFrom<IUCCombinedConfigModuleInfo>(new UCCreator(key).CreateProcessIF("PUMP"));
    }

    [Fact]
    public void AutoConfigComponentsComeFromTheFirstAutoConfig()
    {
        UCCreator creator = new UCCreator(Install());

        // The definition has one AutoConfig, whose AutoConfigIF names the ModuleInfo class.
        Assert.IsAssignableFrom<IUCCombinedConfigModuleInfo>(creator.CreateAutoConfigIF());
        // An empty AutoConfigUI names nothing to build; no OfflineAutoConfigUI at all.
        Assert.Null(creator.CreateAutoConfigUI());
        Assert.Null(creator.CreateOfflineAutoConfigUI());
    }

    [Fact]
    public void ModuleCategoryRulesFollowTheDefinitionData()
    {
        IPackageDefinition package = PackageDefinitionFactory.GetPackage(Install());
        IModuleCategory pump = PackageDefinisionHelper.FindModule(package, "PUMP");
        IModuleCategory sys = PackageDefinisionHelper.FindModule(package, "SYS");

        // The SYSCON role marks the master; any AvailableType other than Normal is scan-only.
        Assert.False(pump.IsMaster);
        Assert.True(sys.IsMaster);
        // PUMP's AvailableType of 1 makes it scan-only; SYS has no AvailableType and is not.
        Assert.True(pump.ScanOnly);
        Assert.False(sys.ScanOnly);
        Assert.True(pump.Injector.HasPretreatment);
        // An Injector element with only HasPretreatment leaves LCWellplates null; SYS has no
        // Injector element at all.
        Assert.Null(pump.Injector.LCWellplates);
        Assert.Null(sys.Injector);
        // A component the module does not list comes back as null.
        Assert.Null(pump.GenericIF);
    }

    [Fact]
    public void HelperMapsAutoConfigIDsModuleIDsRolesAndUnifiedControl()
    {
        string key = Install();
        IPackageDefinition package = PackageDefinitionFactory.GetPackage(key);

        // Auto configuration IDs map back from plain, sub and combined modules alike.
        Assert.Equal("PUMP", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_PUMP"));
        Assert.Equal("OVEN", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_OVEN"));
        Assert.Equal("LC", PackageDefinisionHelper.ToModuleIDFromAutoConfigID(key, "AC_LC"));

        Assert.Equal("AC_OVEN", PackageDefinisionHelper.AutoConfigIDFromModuleID(package, "OVEN"));
        Assert.Equal("AC_PUMP", PackageDefinisionHelper.AutoConfigIDFromModuleID(package, "PUMP"));

        // The role comes from the module's own RoleID; an unknown module gives null.
        Assert.Equal("OVEN_ROLE", PackageDefinisionHelper.ConvertToRoleID(key, "OVEN"));
        Assert.Null(PackageDefinisionHelper.ConvertToRoleID(key, "NoModule"));
        // SYS's RoleID "SYSCON" is resolved through the definition's Role list to its name.
        Assert.Equal("name:Syscon", PackageDefinisionHelper.FindRoleFromModuleID(package, "SYS").Name);

        // Only a module with a UnifiedControlIF component counts, and an unknown module gives
        // false.
        Assert.True(PackageDefinisionHelper.IsUnifiedControl(package, "SYS"));
        Assert.False(PackageDefinisionHelper.IsUnifiedControl(package, "PUMP"));
        Assert.False(PackageDefinisionHelper.IsUnifiedControl(package, "NoModule"));
    }
}
