/*
 * Runs a list of Windows Installer packages one after another on a background thread, launching
 * MsiExec.exe through the shell and waiting for each to exit. Callers hand MsiExecInfo items to
 * Initialize and then call StartAction. Execute walks the list in order, and InstallPackage may
 * first remove the installed product by product code before the main install or uninstall. Each
 * MsiExecInfo keeps its own status and exit code under a lock, so another thread can poll
 * GetStatus and IsProcessing while the work runs. Abort sets a flag that the worker reads before
 * each package.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Threading;
using System.Windows.Forms;
using Calvetix.DriverDeployment.Interfaces;
using Calvetix.DriverDeployment.Resources;

namespace Calvetix.DriverDeployment
{
    public class ShellExecuteInstall
    {
        private static readonly string MsiExec = "MsiExec.exe";
        /// <summary>
        /// Windows Installer exit code for success with a restart required. IsSuccess accepts it
        /// like 0, and it is public so callers can compare stored result codes against it.
        /// </summary>
        public const int MsiResult_PendingReboot = 3010;
        /// <summary>
        /// The caller's list is kept by reference and iterated on the worker thread, so adding or
        /// removing items during a run makes the foreach throw.
        /// </summary>
        private List<MsiExecInfo> _packageInfo;
        private bool _isLogging;
        private Thread _proc;
        /// <summary>
        /// Written by Abort and StartAction on the caller's thread and read by the worker between
        /// packages.
        /// </summary>
        private bool _isCancel;

        /// <summary>
        /// Only stores the settings and always returns true. It must be called before StartAction,
        /// because Execute returns at once when the list is null or empty.
        /// </summary>
        public bool Initialize(List<MsiExecInfo> info, bool isLogging = false, string logFilePath="")
        {
            _packageInfo = info;
            _isLogging = isLogging;
            _logFilePath = logFilePath;
            return true;
        }

        private string _logFilePath = "";

        /// <summary>
        /// Checked only between packages; a running MsiExec is not stopped, and later packages
        /// become Canceled.
        /// </summary>
        public void Abort()
        {
            if (!_isCancel) { _isCancel = true; }
        }

        public bool StartAction()
        {
            // Each call creates a new thread, so calling StartAction again while one is running
            // starts a second worker over the same list.
            _proc = new Thread(this.Execute);
            _proc.Name = "ShellExeccuteInstall";
            // Cleared before the thread starts so an Abort from an earlier run does not cancel
            // this one.
            _isCancel = false;
            _proc.Start();
            return true;
        }

        public void Execute()
        {
            Thread.Sleep(150);
            if (_packageInfo == null || _packageInfo.Count == 0) { return; }

            // Packages run in list order, one MsiExec at a time. A failing package does not stop
            // the rest, and once Abort is called every remaining item is marked Canceled instead
            // of run.
            foreach (MsiExecInfo m in _packageInfo)
            {
                this.InstallPackage(m);
            }
            // Reset so a later run starts uncancelled even if Abort arrived during this one.
            _isCancel = false;
        }

        private bool InstallPackage(MsiExecInfo item)
        {
            if (_isCancel) { item.UpdateStatus(EnumDeploymentStatus.Canceled); return false; }
            // Only install items flagged to remove the current package get a removal command here.
            // Uninstall items get null and skip this step.
            string preArguments = item.PreCreateArgument();
            if (!string.IsNullOrEmpty(preArguments) && IsFileExist(item.GetMsiPackage()))
            {
                // Its exit code only sets the status; the install step runs whatever the removal
                // returned. Without the package file the installed version is kept.
                DoMsiExecProcess(preArguments, item, EnumDeploymentStatus.Uninstalling, EnumDeploymentStatus.Uninstalling);
            }

            string msiPackage = item.GetMsiPackage();
            string argument = item.CreateArgument();
            // The path is checked for uninstall items too, so they need an existing .msi file even
            // though /x uses the product code.
            if (!IsFileExist(msiPackage))
            {
                item.UpdateStatus(EnumDeploymentStatus.NotFound);
                return false;
            }
            // The running status is set once MsiExec starts and is then replaced by Finished or
            // Failed from its exit code.
            return DoMsiExecProcess(argument, item, EnumDeploymentStatus.Installing, EnumDeploymentStatus.Finished);
        }

        /// <summary>
        /// Returns true whenever MsiExec ran to exit, even with a failing exit code. On a caught
        /// start error the status stays as it was (doingStatus is set only once MsiExec runs).
        /// </summary>
        private bool DoMsiExecProcess(string argument, MsiExecInfo item, EnumDeploymentStatus doingStatus, EnumDeploymentStatus finishStatus)
        {
            // With UseShellExecute and ErrorDialog, Windows shows its own dialog if MsiExec cannot
            // be launched. No output is redirected, so the exit code is the only result read back.
            ProcessStartInfo startInfo = new ProcessStartInfo();
            startInfo.UseShellExecute = true;
            startInfo.FileName = MsiExec;
            startInfo.Arguments = argument;
            startInfo.ErrorDialog = true;
            bool result = false;
            try
            {
                var process = Process.Start(startInfo);
                item.UpdateStatus(doingStatus);
                // Blocks the worker thread until MsiExec exits, with no timeout.
                process.WaitForExit();
                // Maps the exit code through IsSuccess. For example, 1603 becomes Failed with 1603
                // stored.
                item.UpdateStatus(process.ExitCode);
                process.Dispose();
                result = true;
            }
            catch (System.ComponentModel.Win32Exception e)
            {
                // Launch errors are only written to standard error and nothing is rethrown, so the
                // worker moves on to the next package.
                Console.Error.WriteLine(e.ToString());
                result = false;
            }
            catch (ArgumentNullException e)
            {
                Console.Error.WriteLine(e.ToString());
                result = false;
            }
            catch (ObjectDisposedException e)
            {
                Console.Error.WriteLine(e.ToString());
                result = false;
            }
            catch (InvalidOperationException e)
            {
                Console.Error.WriteLine(e.ToString());
                result = false;
            }
            return result;
        }

        /// <summary>
        /// Only 0 and MsiResult_PendingReboot count as success. Every other code, including
        /// negative ones, is a failure.
        /// </summary>
        private static bool IsSuccess(int exitCode)
        {
            if (exitCode == MsiResult_PendingReboot) { return true; }

            return (exitCode == 0);
        }

        /// <summary>
        /// File.Exists returns false for null, empty or inaccessible paths rather than throwing.
        /// </summary>
        internal static bool IsFileExist(string fileName)
        {
            return File.Exists(fileName);
        }

        /// <summary>
        /// True only while the thread from the latest StartAction is still alive, and false before
        /// the first StartAction.
        /// </summary>
        public bool IsProcessing
        {
            get
            {
                if (_proc == null)
                {
                    return false;
                }
                return _proc.IsAlive;
            }
        }

        /// <summary>
        /// Describes one package and carries its live status. The worker thread writes the status
        /// and other threads read it through GetStatus.
        /// </summary>
        public class MsiExecInfo
        {
            private object _lockObject = new object();
            private bool _isRemoveCurrentPackage;
            private List<MsiExecArgument> _argumentList;
            private string _msiPath = "";
            /// <summary>
            /// Defaults to true, so an item used before Initialize builds an uninstall command.
            /// </summary>
            private bool _isUninstall = true;
            private string _productCode = "";
            private EnumDeploymentStatus _status;
            private int _resultCode;

            /// <summary>
            /// Builds a silent command line: /x with the product code for uninstall, /i with the
            /// .msi path otherwise. For example, installing C:\p.msi with Argument DIR and Value
            /// C:\x gives /i "C:\p.msi" REBOOT=Suppress /qn DIR="C:\x". Items with a null or empty
            /// Value are left out.
            /// </summary>
            public string CreateArgument()
            {
                string arg = "";

                string operationItem = _isUninstall ? "/x" : "/i";
                string packageItem = _isUninstall ? _productCode : _msiPath;

                arg = string.Format("{0} \"{1}\" REBOOT=Suppress /qn", operationItem, packageItem);
                if (_argumentList != null)
                {
                    foreach (MsiExecArgument argItem in _argumentList)
                    {
                        if (!string.IsNullOrEmpty(argItem.Value))
                        {
                            arg = arg + " " + argItem.GetArgument();
                        }
                    }
                }
                return arg;
            }

            internal string GetMsiPackage()
            {
                return _msiPath;
            }

            public string GetProductCode()
            {
                return _productCode;
            }

            /// <summary>
            /// The argument items are copied into a new list, so later changes to the caller's list
            /// are not seen. A null argumentList makes AddRange throw ArgumentNullException. The
            /// status ends as Preparing with result code 0.
            /// </summary>
            public void Initialize(string productCode, string msiPath,
                bool isUninstall, bool isRemoveCurrentPackage, List<MsiExecArgument> argumentList)
            {
                _msiPath = msiPath;
                _isUninstall = isUninstall;
                _isRemoveCurrentPackage = isRemoveCurrentPackage;
                _argumentList = new List<MsiExecArgument>();
                _argumentList.AddRange(argumentList);
                _productCode = productCode;

                this.UpdateStatus(EnumDeploymentStatus.Preparing);
            }

            public void UpdateStatus(EnumDeploymentStatus status)
            {
                OnUpdateStatus(status);
            }

            public void UpdateStatus(int resultCode)
            {
                // 0 and 3010 become Finished, any other code Failed; the raw code is kept
                // either way.
                EnumDeploymentStatus status = (IsSuccess(resultCode) ? EnumDeploymentStatus.Finished : EnumDeploymentStatus.Failed);
                OnUpdateStatus(status, resultCode);
            }

            /// <summary>
            /// Status-only updates store a result code of 0. Installing shows as Uninstalling for
            /// uninstall packages.
            /// </summary>
            private void OnUpdateStatus(EnumDeploymentStatus status, int resultCode = 0)
            {
                if (_isUninstall && status == EnumDeploymentStatus.Installing)
                {
                    status = EnumDeploymentStatus.Uninstalling;
                }
                // The lock keeps status and result code paired, so GetStatus never returns one
                // from an old update and the other from a new one.
                lock (_lockObject)
                {
                    _status = status;
                    _resultCode = resultCode;
                }
            }

            /// <summary>
            /// Returns the last status together with its exit code, both read inside one lock. The
            /// Preparing default is always overwritten.
            /// </summary>
            public EnumDeploymentStatus GetStatus(out int resultCode)
            {
                EnumDeploymentStatus status = EnumDeploymentStatus.Preparing;
                lock (_lockObject)
                {
                    status = _status;
                    resultCode = _resultCode;
                }
                return status;
            }

            /// <summary>
            /// The removal command uses the product code with the same silent, no-reboot switches,
            /// but leaves out the extra arguments. It returns null when no removal is wanted.
            /// </summary>
            internal string PreCreateArgument()
            {
                if (this._isUninstall) { return null; }
                if (!_isRemoveCurrentPackage) { return null; }
                string operationItem = "/x";

                return string.Format("{0} \"{1}\" REBOOT=Suppress /qn", operationItem, _productCode);
            }

        }

        /// <summary>
        /// One PROPERTY=value pair appended to the MsiExec command line.
        /// </summary>
        public class MsiExecArgument
        {
            public string Argument { get; set; }
            public string Value { get; set; }
            /// <summary>
            /// Quotes the value and doubles any embedded quote, so Argument TARGET with Value a"b
            /// gives TARGET="a""b". A null Value becomes an empty quoted string.
            /// </summary>
            public string GetArgument() { return string.Format("{0}=\"{1}\"", Argument, (Value ?? "").Replace("\"", "\"\"")); }
        }
    }
}
