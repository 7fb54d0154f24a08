/*
 * Runs the verify tool end to end against a throwaway installation: the constructor creates bin
 * and answer folders in a unique temp folder, stores that folder under a registry value, and
 * writes two files and two product-info files. The helpers encode answer tables as length-prefixed
 * entries (a header, one record per file, a signature) and write an answer list that reaches the
 * table through the registry value, then wire a VerifyApplication with that data. The tests
 * change, delete or corrupt files and tables and check the total result, the text report, the
 * exported files and the loader's refusals. Dispose removes the registry key and the folder again.
 */
using System;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;
using VerifyTool.ApplicationLayer;
using VerifyTool.DomainLayer;
using VerifyTool.InfrastructureLayer;
using Xunit;

// The installation lives in a temporary folder whose path the (file-backed) registry holds, as the
// answer data reads it; answer tables are written in the format ConvertByteToStringService reads.
public class VerifyToolTests : IDisposable
{
    /// <summary>
    /// The full path of the subkey created in the constructor; records and the answer list carry it
    /// as the base-path section.
    /// </summary>
    private const string KEY = @"HKEY_CURRENT_USER\Software\VerifyToolTests";
    /// <summary>
    /// xUnit creates a new instance for each test, so every test gets its own folder.
    /// </summary>
    private readonly string _dir = Path.Combine(Path.GetTempPath(), "VerifyToolTests_" + Guid.NewGuid().ToString("N"));

    public VerifyToolTests()
    {
        Directory.CreateDirectory(Path.Combine(_dir, "bin"));
        Directory.CreateDirectory(Path.Combine(_dir, "answer"));
        Registry.CurrentUser.CreateSubKey(@"Software\VerifyToolTests").SetValue("InstallDir", _dir);
        // a.dll holds the 100 bytes 0 to 99, so its recorded size is "100".
        File.WriteAllBytes(Bin("a.dll"), Enumerable.Range(0, 100).Select(i => (byte)i).ToArray());
        File.WriteAllText(Bin("b.txt"), "hello");
        WriteProductInfo("P.xml", "Test Product");
        WriteProductInfo("Tool.xml", "VerifyTool");
    }

    public void Dispose()
    {
        // The false argument avoids an exception if the key is already gone.
        Registry.CurrentUser.DeleteSubKeyTree(@"Software\VerifyToolTests", false);
        // The recursive delete also removes reports exported into the folder.
        Directory.Delete(_dir, true);
    }

    private string Bin(string name)
    {
        return Path.Combine(_dir, "bin", name);
    }

    private void WriteProductInfo(string name, string productName)
    {
        File.WriteAllText(Path.Combine(_dir, "answer", name),
            "<ProductInfo><ProductName>" + productName + "</ProductName><ProductVersion>2.0</ProductVersion></ProductInfo>");
    }

    private static byte[] Text(string text)
    {
        return Encoding.UTF8.GetBytes(text);
    }

    // Entries, each a 4-byte length and its bytes.
    private static byte[] Run(params byte[][] entries)
    {
        // Each entry is prefixed with its length from BitConverter (4 bytes in machine byte
        // order), e.g. Text("P.xml") becomes the length 5 followed by the 5 name bytes, 9 bytes in
        // all.
        return entries.SelectMany(e => BitConverter.GetBytes(e.Length).Concat(e)).ToArray();
    }

    // A record of the file as it is now: name, base path from the registry, folder, size, SHA-256, warn-only flag.
    private byte[] Record(string name, string warnOnly)
    {
        // The record reads the file's current bytes, so tests build it before changing a file, and
        // verification later sees the difference.
        byte[] content = File.ReadAllBytes(Bin(name));
        // The size is decimal text ("5" for b.txt) and the hash is the raw 32 bytes, not text.
        return Run(Text(name), Text("Reg"), Text(KEY), Text("InstallDir"), Text("bin"),
            Text(content.Length.ToString()), new SHA256Managed().ComputeHash(content), Text(warnOnly));
    }

    // Writes the table (header naming P.xml, the records, an empty signature) and the answer list.
    private string WriteAnswerData(string tableFileName, params byte[][] records)
    {
        // Header and records are themselves runs, so each becomes one nested entry of the outer
        // run; the empty array gives a zero-length signature, and no records gives a table with
        // only header and signature.
        byte[][] entries = new[] { Run(Text("P.xml")) }.Concat(records).Concat(new[] { new byte[0] }).ToArray();
        // The table is always written as T.tbl, whatever name or names the list is given.
        File.WriteAllBytes(Path.Combine(_dir, "answer", "T.tbl"), Run(entries));
        return WriteAnswerList(tableFileName);
    }

    // The answer list: one table each, found in the answer folder through the registry.
    private string WriteAnswerList(params string[] tableFileNames)
    {
        // The list sits in the installation root and is overwritten on each call.
        string list = Path.Combine(_dir, "list.xml");
        File.WriteAllText(list, "<ArrayOfAnswerFileInfo>" + string.Concat(tableFileNames.Select(name =>
            "<AnswerFileInfo><ProductName>Test Product</ProductName><TableFileName>"
            + name + "</TableFileName><BasePathInfoLocation>Reg</BasePathInfoLocation><BasePathInfoSection>"
            + KEY + "</BasePathInfoSection><BasePathInfoEntry>InstallDir</BasePathInfoEntry><RelativePath>answer</RelativePath>"
            + "</AnswerFileInfo>")) + "</ArrayOfAnswerFileInfo>");
        return list;
    }

    // Joined as Program joins it; the tool's own result (a product without files here) closes the report.
    private VerifyApplication CreateApplication(string list)
    {
        // Load reads and checks the answer data and throws ErrorException on unreadable data, so
        // it has to run before the repository is handed over.
        AnswerDataRepository repository = new AnswerDataRepository(list);
        repository.Load();
        FileResults toolResults = new FileResults(Path.Combine(_dir, "answer", "Tool.xml"));
        toolResults.SetFinished();
        VerifyApplication application = new VerifyApplication();
        application.SetAnswerDataRepository(repository);
        application.SetResultReportFactory(new ResultReportFactory());
        application.SetResultsVerifyTool(toolResults);
        // Exports are written into the installation folder, where the export test looks for R*.txt
        // and LatestResult.txt.
        application.SetExportFolder(_dir);
        application.SetExportFileBaseName("R");
        return application;
    }

    private static string Report(VerifyApplication application)
    {
        // Verifies first, then renders the current result as text without writing a file.
        application.Verify();
        return new TextExport().GetStringReport(application.GetCurrentResult().GetReportEntries());
    }

    // The shipped tables, checked against the key in the program's own VerifyTool.exe.config (read
    // in a domain that uses that file); a table with one changed byte fails the signature check.
    [Fact]
    public void ShippedAnswerDataIsSigned_AChangedByteFailsTheCheck()
    {
        string bin = AppDomain.CurrentDomain.BaseDirectory;
        foreach (string name in new[] { "SampleProduct.tbl", "SampleProductInfo.xml", "VerifyTool.tbl", "VerifyToolInfo.xml" })
        {
            File.Copy(Path.Combine(bin, "VerifyToolData", name), Path.Combine(_dir, "answer", name));
        }
        // The other domain reads the (file-backed) registry from disk.
        Registry.CurrentUser.OpenSubKey(@"Software\VerifyToolTests").Flush();
        AppDomain domain = AppDomain.CreateDomain("VerifyTool", null,
            new AppDomainSetup { ApplicationBase = bin, ConfigurationFile = Path.Combine(bin, "VerifyTool.exe.config") });
        try
        {
            // The list and the result pass between domains through SetData and GetData, because
            // the callback is a static method with no arguments.
            domain.SetData("list", WriteAnswerList("SampleProduct.tbl", "VerifyTool.tbl"));
            domain.DoCallBack(VerifyAnswerData);
            Assert.True((bool)domain.GetData("result"));

            string table = Path.Combine(_dir, "answer", "SampleProduct.tbl");
            byte[] binary = File.ReadAllBytes(table);
            // ASCII decoding gives one character per byte, so the index found is also the byte
            // offset; the byte five places after the start of the match is set to '1'.
            binary[Encoding.ASCII.GetString(binary).IndexOf("880640") + 5] = (byte)'1';
            File.WriteAllBytes(table, binary);
            domain.DoCallBack(VerifyAnswerData);
            Assert.False((bool)domain.GetData("result"));
        }
        finally
        {
            // Unloading in finally releases the domain even when an assertion fails.
            AppDomain.Unload(domain);
        }
    }

    private static void VerifyAnswerData()
    {
        AppDomain domain = AppDomain.CurrentDomain;
        // Runs inside the created domain and stores only the bool, which crosses domains by value.
        domain.SetData("result", new InitialVerification().VerifyAnswerData((string)domain.GetData("list")).GetResult());
    }

    [Fact]
    public void GoodInstallationPasses_AChangedFileFailsAndTheReportNamesIt()
    {
        VerifyApplication application = CreateApplication(WriteAnswerData("T.tbl", Record("a.dll", "False"), Record("b.txt", "False")));
        application.Verify();
        Assert.True(application.GetCurrentResult().GetTotalResult());

        // "jello" has the same length as "hello", so the size still matches and only the hash
        // differs.
        File.WriteAllText(Bin("b.txt"), "jello");
        application.Verify();
        Assert.False(application.GetCurrentResult().GetTotalResult());
        string report = File.ReadAllText(application.Export());
        // Lines starting with "---" name failing files; the unchanged a.dll is not among them.
        Assert.Contains("---b.txt", report);
        Assert.DoesNotContain("---a.dll", report);
    }

    [Fact]
    public void MissingFileFails_AWarnOnlyFileIsFlaggedButDoesNotFail()
    {
        // b.txt is warn-only, so a change to it is reported but does not decide the total result.
        VerifyApplication application = CreateApplication(WriteAnswerData("T.tbl", Record("a.dll", "False"), Record("b.txt", "True")));
        File.WriteAllText(Bin("b.txt"), "jello");
        Assert.Contains("[WARNING]", Report(application));
        Assert.True(application.GetCurrentResult().GetTotalResult());

        // a.dll is not warn-only, so its absence fails the run and is shown with "  (missing)".
        File.Delete(Bin("a.dll"));
        string report = Report(application);
        Assert.False(application.GetCurrentResult().GetTotalResult());
        Assert.Contains("---a.dll  (missing)", report);
        // The changed warn-only b.txt is still not listed as failing.
        Assert.DoesNotContain("---b.txt", report);
    }

    [Fact]
    public void TableNameAlternatives_TheFirstExistingOneIsUsed()
    {
        // Alternatives are separated by '|': Old.tbl does not exist, so T.tbl is read, shown by
        // the report naming the deleted a.dll.
        VerifyApplication application = CreateApplication(WriteAnswerData("Old.tbl|T.tbl", Record("a.dll", "False")));
        File.Delete(Bin("a.dll"));
        Assert.Contains("---a.dll", Report(application));
    }

    [Theory]
    [InlineData("no list")]
    [InlineData("list not XML")]
    [InlineData("no file record")]
    [InlineData("record of 7 fields")]
    [InlineData("record of size 0")]
    public void UnreadableAnswerDataIsRefused(string fault)
    {
        // The list starts out valid; each case then breaks one part of the data.
        string list = WriteAnswerData("T.tbl", Record("a.dll", "False"));
        switch (fault)
        {
            case "no list": list = Path.Combine(_dir, "none.xml"); break;
            case "list not XML": File.WriteAllText(list, "not xml"); break;
            // A table with only header and signature.
            case "no file record": WriteAnswerData("T.tbl"); break;
            // A record whose warn-only field is left out.
            case "record of 7 fields": WriteAnswerData("T.tbl", Run(Text("a.dll"), Text("Reg"), Text(KEY), Text("InstallDir"), Text("bin"), Text("100"), new byte[32])); break;
            // A full record whose size is "0".
            case "record of size 0": WriteAnswerData("T.tbl", Run(Text("a.dll"), Text("Reg"), Text(KEY), Text("InstallDir"), Text("bin"), Text("0"), new byte[32], Text("False"))); break;
        }
        Assert.Throws<ErrorException>(() => new AnswerDataRepository(list).Load());
    }

    [Fact]
    public void AMissingAnswerTableIsReportedAsFailedNotThrown()
    {
        string list = WriteAnswerData("T.tbl", Record("a.dll", "False"));
        // A missing table gives a failed result carrying the name with "  (missing)" instead of an
        // exception.
        File.Delete(Path.Combine(_dir, "answer", "T.tbl"));
        InitialVerificationResult result = new InitialVerification().VerifyAnswerData(list);
        Assert.False(result.GetResult());
        Assert.Equal("T.tbl  (missing)", result.GetFileResults().Single().GetFileName());
    }

    [Fact]
    public void ExportKeepsEachReport_ARepeatedNameIsNumbered()
    {
        VerifyApplication application = CreateApplication(WriteAnswerData("T.tbl", Record("a.dll", "False")));
        application.Verify();
        application.Export();
        application.Export();
        // Sorting by length puts the first, unnumbered name before the numbered one.
        string[] reports = Directory.GetFiles(_dir, "R*.txt").Select(Path.GetFileName).OrderBy(n => n.Length).ToArray();
        Assert.Equal(2, reports.Length);
        // A second export under the same base name gets "_[1]" before the extension rather than
        // overwriting the first.
        Assert.Equal(Path.GetFileNameWithoutExtension(reports[0]) + "_[1].txt", reports[1]);
        Assert.True(File.Exists(Path.Combine(_dir, "LatestResult.txt")));
    }

    [Fact]
    public void SerialNumber_EditableOnlyWithItsFile_AndCheckedAgainstTheRule()
    {
        ProductInfoApplication application = new ProductInfoApplication();
        application.SetProductinformationRepository(new ProductInfoRepository(Path.Combine(_dir, "answer", "P.xml")));
        // Without PSN.xml beside P.xml the serial number cannot be edited and reads "N/A".
        Assert.False(application.IsEditable());
        Assert.Equal("N/A", application.GetProductInfo().ProductNumber);

        // Writing PSN.xml later is enough to make the number editable, since the repository is not
        // recreated.
        File.WriteAllText(Path.Combine(_dir, "answer", "PSN.xml"), "<AppendInfo><SerialNumber>SP-1</SerialNumber></AppendInfo>");
        Assert.True(application.IsEditable());
        Assert.Equal("SP-1", application.GetProductInfo().ProductNumber);

        // The rule lists forbidden characters: "SP 1" fails on its space, and an empty number is
        // refused as well.
        application.SetSNRule("[^0-9A-Za-z-]");
        Assert.True(application.ValidateSerialNo("SP-1"));
        Assert.False(application.ValidateSerialNo("SP 1"));
        Assert.False(application.ValidateSerialNo(""));
    }
}
