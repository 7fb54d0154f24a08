using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Calvetix.DriverDeployment.Interfaces;

namespace Calvetix.DriverDeployment
{
    /// <summary>
    /// Default Model.
    /// </summary>
    public class DefaultModel : ILauncherModel
    {
        /// <summary>
        /// EnumMode
        /// </summary>
        private EnumMode _mode;

        /// <summary>
        /// ShellExecuteInstall
        /// </summary>
        private ShellExecuteInstall _execute;

        /// <summary>
        /// _list
        /// </summary>
        private List<ShellExecuteInstall.MsiExecInfo> _list;

        /// <summary>
        /// DeploymentList.
        /// </summary>
        public List<DeploymentInformation> DeploymentList { get; set; }

        /// <summary>
        /// Reports false until DoAction has created the installer runner, so callers can poll this
        /// before any action starts.
        /// </summary>
        public bool IsProcessing
        {
            get { 
                if (this._execute == null){
                    return false;
                }
                return this._execute.IsProcessing; 
            }
        }

        /// <summary>
        /// Initialize.
        /// </summary>
        /// <param name="errorMessage">in error message.</param>
        /// <returns>result.</returns>
        public bool Initialize(out string errorMessage)
        {
            string ss;
            if (!this.CheckConfiguration(out ss))
            {
                errorMessage = ss;
                return false;
            }

            // Each initialization resets the mode to Add; callers wanting Remove must set
            // Mode after this call.
            _mode = EnumMode.Add;

            // Update installed status.
            this.UpdateDeploymentInfo();

            errorMessage = ss;
            return true;
        }
        /// <summary>
        /// Update deployment infomation.
        /// </summary>
        public void UpdateDeploymentInfo()
        {
            // build list
            DeploymentList = new List<DeploymentInformation>();

            // create package control
            var pc = new PackageControl();

            // Every package returned is marked to be acted on and set to Deploy, so the whole list
            // is processed unless a caller clears HasAction afterwards.
            var dl = pc.GetPackageList(false);
            foreach(var pkg in dl)
            {
                var info = new DeploymentInformation();
                info.Guid = pkg.ProductCode;
                info.ProductName = pkg.ProductName;
                info.CurrentInstallerVersion = pkg.CurrentVersion;
                info.LatestVersion = pkg.LatestVersion;
                info.LatestInstallerVersion = pkg.LatestInstallerVersion;
                info.HasAction = true;
                info.Status = EnumDeploymentStatus.Preparing;
                info.MsiFilePath = pkg.MsiFilePath;
                info.DependentPackageList = pkg.DependentPackageList;
                DeploymentList.Add(info);
            }
        }

        /// <summary>
        /// Validate package files if install.
        /// </summary>
        public bool ValidateAction()
        {
            return true;

        }

        /// <summary>
        /// Arguments the pages add (e.g. PRODUCT_ID); each name once, the last value wins.
        /// </summary>
        private List<ShellExecuteInstall.MsiExecArgument> _arguments = new List<ShellExecuteInstall.MsiExecArgument>();

        public void AddArgument(string argument, string value)
        {
            _arguments.RemoveAll(m => m.Argument == argument);
            _arguments.Add(new ShellExecuteInstall.MsiExecArgument() { Argument = argument, Value = value });
        }

        /// <summary>
        /// Do action.
        /// </summary>
        /// <returns>result.</returns>
        public bool DoAction()
        {
            // A new runner is created on each call, replacing any earlier one along with its
            // status.
            this._execute = new ShellExecuteInstall();
            // The list must be built before the runner is initialized, since the runner receives
            // it.
            this.CreateExecInfo();
            this._execute.Initialize(_list, false, "");
            this._execute.StartAction();
            return true;
        }

        /// <summary>
        /// Abort action.
        /// </summary>
        /// <returns>result.</returns>
        public bool Abort()
        {
            // Throws if DoAction has not run yet, because the runner is created only there.
            this._execute.Abort();
            return true;
        }

        /// <summary>
        /// Create execute information.
        /// </summary>
        private void CreateExecInfo()
        {
            // Create execute infomation.
            _list = new List<ShellExecuteInstall.MsiExecInfo>();

            // One argument list, the pages' arguments, is shared by every package entry.
            List<ShellExecuteInstall.MsiExecArgument> valdArg = new List<ShellExecuteInstall.MsiExecArgument>(_arguments);
            ShellExecuteInstall.MsiExecArgument marg = new ShellExecuteInstall.MsiExecArgument();
            foreach (var package in DeploymentList)
            {
                // Packages with HasAction cleared are left out of the list and so never reach the
                // installer.
                if (package.HasAction)
                {
                    ShellExecuteInstall.MsiExecInfo msiexecInfo = new ShellExecuteInstall.MsiExecInfo();

                    // A relative MSI path resolves against the current working directory, not the
                    // program folder, so a different working directory points at other files.
                    string path = Path.Combine(Directory.GetCurrentDirectory(), package.MsiFilePath);

                    // The uninstall flag comes from Mode when the list is built; changing Mode
                    // later does not alter a list that already exists.
                    msiexecInfo.Initialize(package.Guid, path
                        , this.Mode == EnumMode.Remove, package.IsInstalled(), valdArg);
                    _list.Add(msiexecInfo);
                }
            }
        }

        /// <summary>
        /// Gets or sets Mode.
        /// </summary>
        public EnumMode Mode
        {
            get
            {
                return this._mode;
            }

            set
            {
                this._mode = value;
            }
        }

        /// <summary>
        /// Update status.
        /// </summary>
        public void UpdateStatus()
        {
            // The result code from the last package read is left here; each package gets its own
            // value.
            int hResult = 0;
            foreach(var package in this.DeploymentList)
            {
                // Packages are matched to results by product code, so two packages with the same
                // code both take the first entry's status.
                var execInfo = this._list.FirstOrDefault(m => m.GetProductCode() == package.Guid);
                // Packages left out of the action keep their earlier status and result code.
                if(execInfo != null)
                {
                    package.Status = execInfo.GetStatus(out hResult);
                    package.ResultCode = hResult;
                }
            }
        }

        /// <summary>
        /// Check ccnfiguration.
        /// </summary>
        /// <param name="errorMessage">in output errorMessage</param>
        /// <returns>result(true:exists configuration files)</returns>
        private bool CheckConfiguration(out string errorMessage)
        {
            errorMessage = "";

            return true;
        }

        public bool DoPreAction()
        {
            return true;
        }

        public bool DoPostAction()
        {
            return true;
        }
    }
}
