/*
 * SerialNoReader takes the SerialNumber element of an AppendInfo XML file. On success the result
 * gives that text; on failure it gives an empty number and a message that names the file.
 */
using System.IO;
using SerialNo;
using Xunit;

public class SerialNoTests
{
    [Fact]
    public void ReadsTheSerialNumberOfAnAppendInfoFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "<?xml version=\"1.0\"?><AppendInfo><SerialNumber>C12345678</SerialNumber></AppendInfo>");
        SerialNoReadResult result = new SerialNoReader(path).GetSerialNo();
        Assert.True(result.IsSuccessed());
        Assert.Equal("C12345678", result.GetSerialNo());
    }

    [Fact]
    public void ABrokenFileGivesAFailureNamingTheFile()
    {
        string path = Path.GetTempFileName();
        File.WriteAllText(path, "not xml");
        SerialNoReadResult result = new SerialNoReader(path).GetSerialNo();
        Assert.False(result.IsSuccessed());
        Assert.Equal(string.Empty, result.GetSerialNo());
        Assert.Contains(Path.GetFileName(path), result.GetMessage());
    }
}
