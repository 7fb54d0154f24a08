/*
 * Checks that two LC packages, found by key, load their definitions and that every component class
 * a module names can be created, or at least resolved, from the built assemblies. Modules flattens
 * plain and combined sub-modules, Components lists the named parts of one module, and
 * AssertEveryModuleCreated builds each part through UCCreator or, for kinds the creator does not
 * cover, through Activator on the assembly file. Failures are collected into one list so a single
 * run reports every broken class. Further tests check how auto configuration IDs map to module and
 * role IDs and what unknown keys or IDs return.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Xunit;

/// <summary>
/// The package parts 011 (key CBM20A) and 012 (key iSeries): the LC infrastructure (084) finds each
/// package through its shipped &lt;key&gt;_PackageInfo.xml, reads the definition resource and creates
/// the modules it names from the built module assemblies.
/// </summary>
public class LCMimicPackageTests
{
    private static IEnumerable<IModuleCategory> Modules(IPackageDefinition package)
    {
        // Sub-modules of combined categories count like plain modules, so the expected module
        // counts include them.
        return package.ModuleCategory.Concat(package.CombinedModuleCategory.SelectMany(c => c.SubModuleCategory));
    }

    // Each named component of a module, by the definition element that names it.
    private static IEnumerable<Tuple<string, IComponentInfo>> Components(IModuleCategory m)
    {
        // The seven component kinds in a fixed order; the first item is the kind name that Create
        // and resolveOnly match on.
        var all = new[] { Tuple.Create("ConfigUI", m.ConfigUI), Tuple.Create("MethodUI", m.MethodUI), Tuple.Create("StatusUI", m.StatusUI),
            Tuple.Create("ConfigIF", m.ConfigIF), Tuple.Create("ControlIF", m.ControlIF), Tuple.Create("ProcessIF", m.ProcessIF), Tuple.Create("GenericIF", m.GenericIF) };
        // Kinds a module leaves unset are null and are skipped.
        return all.Where(c => c.Item2 != null);
    }

    private static Type Resolve(string key, IComponentInfo info)
    {
        // The assembly path is relative to the package directory for the key; GetType returns null
        // when the class is absent, which the caller counts as a failure.
        var assembly = Assembly.LoadFrom(Path.Combine(PackageDefinitionFactory.GetUCPath(key), info.RelativeAssemblyPath));
        return assembly.GetType(info.ClassName);
    }

    // What UCCreator would build for the component (the creator exposes only some kinds).
    private static object Create(UCCreator creator, string kind, string moduleID, string key, IComponentInfo info)
    {
        // Five kinds go through the matching creator method so that the package lookup is
        // exercised too; StatusUI and GenericIF are instantiated straight from the assembly file.
        switch (kind)
        {
            case "ConfigUI": return creator.CreateConfigUIorCombinedConfigUI(moduleID);
            case "MethodUI": return creator.CreateMethodUI(moduleID);
            case "ConfigIF": return creator.CreateConfigIF(moduleID);
            case "ControlIF": return creator.CreateControlIF(moduleID);
            case "ProcessIF": return creator.CreateProcessIF(moduleID);
            // CreateInstanceFrom returns a handle; Unwrap yields the object itself.
            default: return Activator.CreateInstanceFrom(Path.Combine(PackageDefinitionFactory.GetUCPath(key), info.RelativeAssemblyPath), info.ClassName).Unwrap();
        }
    }

    // Kinds in resolveOnly are checked to name a built public class with a public parameterless
    // constructor (what the creator needs) without being created.
    private static void AssertEveryModuleCreated(string key, int expectedModules, params string[] resolveOnly)
    {
        IPackageDefinition package = PackageDefinitionFactory.GetPackage(key);
        Assert.NotNull(package);
        var creator = new UCCreator(key);
        var modules = Modules(package).ToList();
        Assert.Equal(expectedModules, modules.Count);
        var failed = new List<string>();
        foreach (var module in modules)
        {
            // The module ID is the failure message, so an unnamed module can still be identified.
            Assert.False(string.IsNullOrEmpty(module.Name), module.ID);
            // Each module's role ID must be one of the package's roles.
            Assert.Contains(package.Role, r => r.ID == module.RoleID);
            foreach (var c in Components(module))
            {
                if (resolveOnly.Contains(c.Item1))
                {
                    Type type = Resolve(key, c.Item2);
                    // A non-abstract type with a parameterless constructor is what creation would
                    // need; the type is not instantiated.
                    if (type == null || type.IsAbstract || type.GetConstructor(Type.EmptyTypes) == null)
                        failed.Add(module.ID + "." + c.Item1 + " " + c.Item2.ClassName);
                    continue;
                }
                object created = null;
                // Any exception during creation is swallowed and counted as a failure below, so
                // one bad class does not hide the rest.
                try { created = Create(creator, c.Item1, module.ID, key, c.Item2); } catch (Exception) { }
                // The full name must match exactly, so a creator returning a different or base
                // type also fails.
                if (created == null || created.GetType().FullName != c.Item2.ClassName)
                    failed.Add(module.ID + "." + c.Item1 + " " + c.Item2.ClassName);
                (created as IDisposable)?.Dispose();
            }
        }
        // Asserting only at the end lists every failing module and kind at once.
        Assert.Empty(failed);
    }

    [Fact]
    public void Cbm20aPackage_FoundByKey_CreatesEveryNamedModuleClass()
    {
        IPackageDefinition package = PackageDefinitionFactory.GetPackage("CBM20A");

        Assert.Equal("Nexera/Prominence (CBM-20A)", package.Name);
        Assert.NotNull(package.Bitmap);
        AssertEveryModuleCreated("CBM20A", 15);
        // Exactly one module with the controller ID is expected, and it must be the master.
        Assert.True(Modules(package).Single(m => m.ID == "SYSCON").IsMaster);
    }

    [Fact]
    public void LC2030Package_FoundByKey_CreatesEveryNamedModuleClass()
    {
        IPackageDefinition package = PackageDefinitionFactory.GetPackage("iSeries");

        Assert.Equal("LC-2030/2040 integrated LC", package.Name);
        // Under Mono the LC2030 method and status forms stop in their own bindings (bool to
        // CheckState) and image lists: those are only resolved here.
        AssertEveryModuleCreated("iSeries", 8, "MethodUI", "StatusUI");
        var creator = new UCCreator("iSeries");
        // Combined model IDs go through the combined-aware creator methods, which are expected to
        // return the combined config types.
        Assert.IsType<Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigUI>(creator.CreateConfigUIorCombinedConfigUI("LC2030C"));
        Assert.IsType<Calvetix.LCDriver.LC2030.CombinedConfiguration.CombinedConfigIFLC2030C>(creator.CreateConfigIForCombinedConfigIF("LC2030C"));
    }

    [Theory]
    [InlineData("CBM20A", "Calvetix.LCDriver.CBM20A.AutoConfiguration.")]
    [InlineData("iSeries", "Calvetix.LCDriver.LC2030.AutoConfiguration.")]
    public void AutoConfiguration_CreatesTheNamedAutoConfigClasses(string key, string ns)
    {
        var creator = new UCCreator(key);
        var autoConfigIF = creator.CreateAutoConfigIF();

        // Each package names its three auto configuration classes in its own namespace.
        Assert.Equal(ns + "AutoConfigIF", autoConfigIF.GetType().FullName);
        Assert.Equal(ns + "AutoConfigUI", creator.CreateAutoConfigUI().GetType().FullName);
        Assert.Equal(ns + "PostAutoConfigUI", creator.CreatePostAutoConfigUI().GetType().FullName);
    }

    // Every module ID the CBM20A auto configuration (147) reports names a module of the package.
    [Theory]
    [InlineData("70", "SYSCON")]
    [InlineData("10", "ISO")]
    [InlineData("11", "BGE")]
    [InlineData("12", "TGE")]
    [InlineData("13", "LPGE")]
    [InlineData("14", "BINPUMP")]
    [InlineData("90", "SAMPLER")]
    [InlineData("B0", "OVEN")]
    [InlineData("20", "UVD")]
    [InlineData("21", "FLD")]
    [InlineData("22", "RID")]
    [InlineData("01", "AD")]
    [InlineData("C0", "SUBCON")]
    [InlineData("C1", "SUBCONB")]
    [InlineData("120", "PDA")]
    public void Cbm20aAutoConfigIDs_MapToModules(string autoConfigID, string moduleID)
    {
        // The reported ID is looked up as a string in the definition of the package for the key.
        Assert.Equal(moduleID, PackageDefinisionHelper.ToModuleIDFromAutoConfigID("CBM20A", autoConfigID));
    }

    // The LC2030 auto configuration (167) reports a model ID and DetB IDs; the combined
    // configuration (170) reports its sub-modules by device ID: all resolve in the package.
    [Fact]
    public void LC2030AutoConfigIDs_MapToCombinedAndSubModules()
    {
        // Reads every public static field of the ID class as a name-to-string map; a field that is
        // not a string would fail the cast here.
        var ids = typeof(Calvetix.LCDriver.LC2030.AutoConfiguration.AutoConfigID)
            .GetFields(BindingFlags.Public | BindingFlags.Static).ToDictionary(f => f.Name, f => (string)f.GetValue(null));
        IPackageDefinition package = PackageDefinitionFactory.GetPackage("iSeries");

        // The ISO entry is left out of the check that every ID resolves.
        foreach (var id in ids.Where(i => i.Key != "ISO"))
            Assert.NotNull(PackageDefinisionHelper.ToModuleIDFromAutoConfigID("iSeries", id.Value));
        Assert.Equal("LC2030C", PackageDefinisionHelper.ToModuleIDFromAutoConfigID("iSeries", ids["LC2030C"]));
        // A device ID reported by the combined configuration resolves to a sub-module, which in
        // turn maps to the PUMP role.
        Assert.Equal("LC2030_QGE", PackageDefinisionHelper.ToModuleIDFromAutoConfigID("iSeries", "813"));
        Assert.Equal("PUMP", PackageDefinisionHelper.ConvertToRoleID("iSeries", "LC2030_QGE"));
        Assert.Equal("F5", PackageDefinisionHelper.AutoConfigIDFromModuleID(package, "LC2030"));
        // Every combined category must be reachable from one of the reported IDs.
        Assert.All(package.CombinedModuleCategory, c => Assert.Contains(c.AutoConfigID, ids.Values));
    }

    // The model names the LC-i configuration (090) lists come from the package's resources.
    [Fact]
    public void LC2030CombinedModules_AreNamedFromResources()
    {
        IPackageDefinition package = PackageDefinitionFactory.GetPackage("iSeries");

        // 19 combined models, each named from resources with the same prefix.
        Assert.Equal(19, package.CombinedModuleCategory.Count());
        Assert.All(package.CombinedModuleCategory, c => Assert.StartsWith("LC-20", c.Name));
        Assert.Equal("LC-2030C 3D Plus", package.CombinedModuleCategory.Single(c => c.ID == "LC2030C3DPlus").Name);
    }

    [Fact]
    public void UnknownModuleOrKey_GivesNothing()
    {
        var creator = new UCCreator("CBM20A");

        // A module ID from the other package is unknown to this creator, which returns null
        // instead of throwing.
        Assert.Null(creator.CreateConfigIF("LC2030_QGE"));
        Assert.Null(PackageDefinisionHelper.ConvertToRoleID("CBM20A", "FRC"));
        Assert.Null(PackageDefinitionFactory.GetPackage("LCMimicNoSuchKey"));
        Assert.Equal(string.Empty, PackageDefinitionFactory.GetUCPath("LCMimicNoSuchKey"));
        // An ID the package does not map is expected to raise NullReferenceException rather than
        // return null.
        Assert.Throws<NullReferenceException>(() => PackageDefinisionHelper.ToModuleIDFromAutoConfigID("CBM20A", "A0"));
    }
}
