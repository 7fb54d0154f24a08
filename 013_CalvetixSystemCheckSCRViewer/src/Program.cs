using System;
using System.Windows.Forms;

namespace Calvetix.SystemCheck.SCRViewer
{
    /// <summary>
    /// Starts the viewer. The drivers start it as: SCRViewer.exe "result file" [p]; "p" prints the
    /// report once it is shown.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            SCRViewerForm form = new SCRViewerForm();
            if (args.Length > 0)
            {
                form.SetInitPath(args[0], args.Length > 1 && args[1] == "p");
            }
            Application.Run(form);
        }
    }
}
