using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Calvetix.ChromeleonDriver.PDA.Configuration;
using Calvetix.ChromeleonDriver.PDA.Driver;
using Dionex.Chromeleon.DDK;
using Dionex.Chromeleon.Hosting;
using Microsoft.Win32;
using Xunit;

// The PDA family's configuration dialog (025) as the example host opens it (its --dialog start) on the stored
// configuration host/config/Calvetix.PDA.xml, before the driver is initialized: the General page shows the
// module's own configuration panel (197's CalvetixPDAConfigUI), found through the package as the installer
// registers it (CmDriver2\Packages\PDA naming this folder's PDA_PackageDefinition.xml).
public class PDAConfigurationDialogTests
{
    private const string Packages = @"SoftWare\Calvetix\CmDriver2\Packages\PDA";
    private static readonly string Folder = Path.GetDirectoryName(new System.Uri(typeof(PDAConfigurationDialogTests).Assembly.CodeBase).LocalPath);

    // Shows a configuration dialog, takes the texts of its controls once it is up and closes it with Cancel (or answers
    // it with answer); returns what the dialog call returned and the texts (CBM20ANewInstrumentDialogTests shows one too).
    internal static Tuple<bool, List<string>> ShowAndAnswer(Func<bool> show, Action<Form> answer = null)
    {
        var texts = new List<string>();
        var timer = new Timer { Interval = 50 };
        timer.Tick += (s, e) =>
        {
            Form form = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Modal);
            if (form == null) return;
            timer.Stop();
            var controls = new Stack<Control>(new Control[] { form });
            while (controls.Count > 0)
            {
                Control control = controls.Pop();
                texts.Add(control.Text);
                foreach (Control child in control.Controls) controls.Push(child);
            }
            if (answer == null) form.DialogResult = DialogResult.Cancel; else answer(form);
        };
        timer.Start();
        bool accepted = show();
        timer.Dispose();
        return Tuple.Create(accepted, texts);
    }

    [Fact]
    public void TheGeneralPageShowsTheModulesPanelWithTheStoredConfiguration()
    {
        object[] registered;
        using (RegistryKey old = Registry.LocalMachine.OpenSubKey(Packages))
        {
            registered = old == null ? null : new[] { old.GetValue("Path"), old.GetValue("PackageDefinition") };
        }
        using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages))
        {
            reg.SetValue("Path", Folder);
            reg.SetValue("PackageDefinition", "PDA_PackageDefinition.xml");
        }
        List<string> texts;
        try
        {
            var config = new ConfigurationPlugin();
            config.Configuration = File.ReadAllText(Path.Combine(Folder, "..", "..", "host", "config", "Calvetix.PDA.xml"));
            texts = ShowAndAnswer(() => config.ShowConfigurationDialog(new DDKHost("Instrument1").CreateConfigDriverExchange(new PDASystemDriver() as IDriverSendReceive, null))).Item2;
        }
        finally
        {
            Registry.LocalMachine.DeleteSubKeyTree(Packages, false);
            if (registered != null)
            {
                using (RegistryKey reg = Registry.LocalMachine.CreateSubKey(Packages))
                {
                    reg.SetValue("Path", registered[0]);
                    reg.SetValue("PackageDefinition", registered[1]);
                }
            }
        }

        // The General page's device name and, in the module's panel, the detector's name and model.
        Assert.Contains("PDA", texts);
        Assert.Contains("PDA_Simulation", texts);
        Assert.Contains("SPD-BELRARO", texts);
    }
}
