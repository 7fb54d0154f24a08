using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Calvetix.SystemCheck.SCRViewer;
using Xunit;

// The viewer (013) opens the result file it is started with (Program: SetInitPath, then the form's Load)
// and writes the HTML that 211 renders from it into its browser. Mono's WebBrowser has no browser engine
// and keeps no document, so what the form shows of that HTML is read from what it enables once the HTML
// is written (print, preview) and the cultures the file offers.
[Collection("System check HTML output folder")]
public class SCRViewerTests
{
    [Fact]
    public void OpeningResultFile_WritesItsHtmlAndOffersItsCultures()
    {
        // Puts the factories' settings file and stylesheets beside the shadow-copied assembly.
        new SystemCheckHtmlCreatorTests().Dispose();
        string path = Path.Combine(Path.GetTempPath(), "SCRViewerTests_" + Guid.NewGuid().ToString("N") + ".lscx");
        File.WriteAllText(path, "<ApplicationSystemCheckReport><SystemInfo><ComputerName>PC-1</ComputerName></SystemInfo></ApplicationSystemCheckReport>");
        try
        {
            using (SCRViewerForm form = new SCRViewerForm())
            {
                typeof(SCRViewerForm).GetMethod("SetInitPath", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { path, false });
                Assert.False(form.Controls["ButtonPrint"].Enabled);

                form.Show();

                Assert.True(form.Controls["ButtonPrint"].Enabled);
                Assert.True(form.Controls["ButtonPreview"].Enabled);
                Assert.Equal(new[] { "Default(En)", "ja" }, ((ComboBox)form.Controls["_comboBoxCulture"]).Items.Cast<string>());
                form.Close();
            }
        }
        finally
        {
            File.Delete(path);
        }
    }
}
