// Stand-in for the Windows Installer program MsiExec.exe, which the driver deployment (098
// ShellExecuteInstall) starts by name for each package: "/i <package.msi> REBOOT=Suppress /qn
// NAME=VALUE ..." to install, "/x <product code> REBOOT=Suppress /qn" to remove. It installs and
// removes nothing: it checks the command line and the package as the installer would, writes one
// log line (standard output and MsiExec.log beside this program) and answers with the installer's
// exit code: 0 done, 1639 invalid command line, 1619 package not found, 1620 package invalid
// (empty). Mono finds a managed MsiExec.exe in the working directory, so the deployment is started
// there (out/). On Linux a process exit code keeps only its low 8 bits (1620 arrives as 84).
using System;
using System.IO;

namespace Installer
{
    public static class MsiExec
    {
        public const int Success = 0;
        public const int InvalidCommandLine = 1639;
        public const int PackageOpenFailed = 1619;
        public const int PackageInvalid = 1620;

        public static int Main(string[] args)
        {
            int result = Run(args);
            string line = string.Format("{0:yyyy-MM-dd HH:mm:ss} MsiExec {1} -> {2}", DateTime.Now, string.Join(" ", args), result);
            Console.WriteLine(line);
            File.AppendAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "MsiExec.log"), line + Environment.NewLine);
            return result;
        }

        private static int Run(string[] args)
        {
            if (args.Length < 2 || (args[0].ToLowerInvariant() != "/i" && args[0].ToLowerInvariant() != "/x"))
            {
                return InvalidCommandLine;
            }
            for (int i = 2; i < args.Length; i++)
            {
                if (!args[i].StartsWith("/") && args[i].IndexOf('=') <= 0)
                {
                    return InvalidCommandLine;
                }
            }
            if (args[0].ToLowerInvariant() == "/x")
            {
                return Success;
            }
            if (!File.Exists(args[1]))
            {
                return PackageOpenFailed;
            }
            return (new FileInfo(args[1]).Length == 0) ? PackageInvalid : Success;
        }
    }
}
