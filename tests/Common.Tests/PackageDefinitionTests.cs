/*
 * Round-trips a PackageDefinition through SaveFile and LoadFile on a temporary file and checks its
 * lookups by ID and by AutoConfigID. A file whose root is not a package definition loads as null
 * instead of throwing.
 */
using System.IO;
using Calvetix.CBMNetHelper.PackageDefinitions;
using Xunit;

public class PackageDefinitionTests
{
    [Fact]
    public void ASavedDefinitionLoadsBackWithItsModules()
    {
        PackageDefinition package = new PackageDefinition();
        package.Name = "PDA";
        ModuleInfo module = new ModuleInfo();
        module.ID = "SPD-M20A";
        module.AutoConfigID = "PDA01";
        module.ConfigIF.AssemblyName = "Calvetix.BELRARO.CBM20A.PDA.dll";
        module.ConfigIF.ClassName = "Calvetix.BELRARO.CBM20A.PDA.ConfigIF";
        package.ModuleList.Add(module);
        string path = Path.GetTempFileName();
        PackageDefinition.SaveFile(package, path);

        PackageDefinition loaded = PackageDefinition.LoadFile(path);

        Assert.Equal("PDA", loaded.Name);
        ModuleInfo found = loaded.GetModuleInfoFromAutoConfigID("PDA01");
        Assert.Equal("Calvetix.BELRARO.CBM20A.PDA.ConfigIF", found.ConfigIF.ClassName);
        // After the module found by AutoConfigID is renamed, the loaded definition must still
        // answer to the old ID.
        found.ID = "changed";
        Assert.Equal("SPD-M20A", loaded.GetModuleInfoFromID("SPD-M20A").ID);
        Assert.Null(loaded.GetModuleInfoFromID("unknown"));
    }

    [Fact]
    public void AnUnreadableFileGivesNoDefinition()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "<NotAPackage/>");
        Assert.Null(PackageDefinition.LoadFile(path));
    }
}
