using System;
using System.Collections.Generic;
using System.IO;
using Calvetix.CBMNetHelper.PackageDefinitions;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.ControlInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Microsoft.Win32;
using Xunit;
using UVD = Calvetix.LCDriver.CBM20A.UVD;

/// <summary>
/// The PDA family's infrastructure (part 022): a package key leads through the machine's package
/// registry entry to a package definition file, and RCCreator creates the module objects it names.
/// </summary>
public class ChromeleonDriverInfrastructureTests : IDisposable
{
    // Where the installer registers each package: values Path (folder) and PackageDefinition (file).
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\";
    private const string UvdAssembly = "Calvetix.LCDriver.CBM20A.UVD.dll";
    private const string UvdNs = "Calvetix.LCDriver.CBM20A.UVD.";

    private readonly List<string> _keys = new List<string>();
    private readonly List<string> _files = new List<string>();

    // The folder the runner loaded the 162 module assembly from: the package folder of these tests.
    private static string ModuleFolder
    {
        get { return Path.GetDirectoryName(typeof(UVD.ConfigIF).Assembly.Location); }
    }

    private static string Assembly(string tag, string assembly, string className)
    {
        return "<" + tag + "><AssemblyName>" + assembly + "</AssemblyName><ClassName>" + className +
               "</ClassName></" + tag + ">";
    }

    // Module UV of 162 by relative assembly name; module BAD names a missing assembly and a missing class.
    private static readonly string Definition =
        "<PackageDefinition><Name>PDA test package</Name>" +
        "<AutoConfig>" + Assembly("AutoConfigIF", UvdAssembly, UvdNs + "ConfigIF") + "</AutoConfig>" +
        "<Component><ID>UV</ID><AutoConfigID>AC_UV</AutoConfigID>" +
        Assembly("ConfigIF", UvdAssembly, UvdNs + "ConfigIF") + Assembly("ControlIF", UvdAssembly, UvdNs + "ControlIF") +
        Assembly("ProcessIF", UvdAssembly, UvdNs + "ProcessIF") + "</Component>" +
        "<Component><ID>BAD</ID>" + Assembly("ConfigIF", "Missing.Module.dll", UvdNs + "ConfigIF") +
        Assembly("ControlIF", UvdAssembly, UvdNs + "NoSuchClass") + "</Component>" +
        "</PackageDefinition>";

    // Writes the definition file into the module folder and registers it under a fresh key.
    private string Install(string content, bool withDefinitionValue = true)
    {
        string key = "T022_" + Guid.NewGuid().ToString("N");
        string file = key + "_PackageDefinition.xml";
        string path = Path.Combine(ModuleFolder, file);
        File.WriteAllText(path, content);
        _files.Add(path);
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages + key))
        {
            reg.SetValue("Path", ModuleFolder);
            if (withDefinitionValue)
                reg.SetValue("PackageDefinition", file);
        }
        _keys.Add(key);
        return key;
    }

    public void Dispose()
    {
        foreach (string key in _keys)
            Registry.LocalMachine.DeleteSubKeyTree(Packages + key, false);
        foreach (string path in _files)
            File.Delete(path);
    }

    // ---- Jobs ----

    [Fact]
    public void PackageKeyLeadsThroughTheRegistryToTheDefinitionFile()
    {
        string key = Install(Definition);

        PackageDefinition package = PackageDefinitionFactory.Create(key);

        Assert.Equal("PDA test package", package.Name);
        Assert.Equal(ModuleFolder, package.Directory);
        Assert.Equal(UvdNs + "ControlIF", package.GetModuleInfoFromID("UV").ControlIF.ClassName);
    }

    [Fact]
    public void CreatorMakesTheModuleObjectsTheDefinitionNames()
    {
        var creator = new RCCreator(Install(Definition));

        Assert.IsType<UVD.ConfigIF>(creator.CreateConfigIF("UV") as IUCConfigIFBase);
        Assert.IsType<UVD.ControlIF>(creator.CreateControlIF("UV") as IUCControlIFBase);
        Assert.IsType<UVD.ProcessIF>(creator.CreateProcessIF("UV") as IUCProcessIFMethod);
        Assert.IsType<UVD.ConfigIF>(creator.CreateAutoConfigIF());
    }

    // ---- Rules and error paths ----

    [Fact]
    public void PackageThatCannotBeReadGivesNoDefinition()
    {
        // Unknown key, an entry without its definition file name, a file that is no package definition.
        Assert.Null(PackageDefinitionFactory.Create("T022_unknown_" + Guid.NewGuid().ToString("N")));
        Assert.Null(PackageDefinitionFactory.Create(Install(Definition, withDefinitionValue: false)));
        Assert.Null(PackageDefinitionFactory.Create(Install("<Other><Name>x</Name></Other>")));
        Assert.Null(PackageDefinitionFactory.Create(Install("not xml")));
    }

    [Fact]
    public void ComponentsThatCannotBeCreatedComeBackNull()
    {
        var creator = new RCCreator(Install(Definition));

        Assert.Null(creator.CreateConfigIF("BAD"));
        Assert.Null(creator.CreateControlIF("BAD"));
        // Entries the definition leaves empty.
        Assert.Null(creator.CreateMethodUI("UV"));
        Assert.Null(creator.CreateUnifiedControlIF());
    }

    [Fact]
    public void StaticCreationResolvesRelativeNamesAgainstTheGivenFolderOnly()
    {
        var relative = new RCAssemblyInfo { AssemblyName = UvdAssembly, ClassName = UvdNs + "ConfigIF" };
        var rooted = new RCAssemblyInfo { AssemblyName = Path.Combine(ModuleFolder, UvdAssembly), ClassName = UvdNs + "ConfigIF" };
        string elsewhere = Path.GetTempPath();

#pragma warning disable 612
        Assert.IsType<UVD.ConfigIF>(RCCreator.CreateObject(relative, ModuleFolder));
        Assert.Null(RCCreator.CreateObject(relative, elsewhere));
        Assert.IsType<UVD.ConfigIF>(RCCreator.CreateObject(rooted, elsewhere));
#pragma warning restore 612
    }
}
