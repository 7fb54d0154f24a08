/*
 * Runs a driver add or remove wizard: it builds the page sequence, tracks which page is shown, and
 * exposes button states and texts for a hosting frame. Initialize(model) must run first; it loads
 * the model's deployments into a PackageFeature list and a DataSet used by the package pages, then
 * registers each page with its page view model. The parameterless Initialize then shows the
 * welcome page. Next either moves to the current page view model's NextKey or, when that page's
 * DoAction returns true, copies the table's ticks to the model and starts the model's action,
 * whose progress OnTickTimer copies back into the table.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.DriverDeployment.Interfaces;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Calvetix.DriverDeployment;
using DeploymentSettings = Calvetix.DriverDeployment.DeploymentSettings;

namespace Calvetix.DriverDeployment.ChromeleonDrivers
{
    public class ViewModel : ILauncherViewModel, INotifyPropertyChanged
    {
        // KEY
        internal static readonly string KeyWelcome = "Welcome";
        internal static readonly string KeySelectMode = "SelectMode";
        internal static readonly string KeySelectPackage = "SelectPackage";
        internal static readonly string KeyProductID = "ProductID";
        internal static readonly string KeyVerifyReady = "VerifyReady";
        internal static readonly string KeyFinish = "Finish";
 
        private ILauncherModel _model;
        /// <summary>
        /// Empty until the parameterless Initialize selects the welcome page. While it is empty,
        /// CheckCurrentPages fails and the button properties return their defaults.
        /// </summary>
        private string _currentKey = "";
        private DataSet _dataSet = null;
        private DataTable _dataTable = null;
        /// <summary>
        /// Set by OnCancel when cancel is pressed during processing. Nothing in this class clears
        /// it, so Cancel stays disabled afterwards.
        /// </summary>
        private bool _isCanceled = false;

        /// <summary>
        /// One entry per model deployment, built in Initialize(model). Rows of _dataTable are
        /// matched back to these entries by Title.
        /// </summary>
        private List<PackageFeature> _packageList = new List<PackageFeature>();

        /// <summary>
        /// Both dictionaries use the same page keys and are filled together by AddPage, so a key
        /// present in one is present in the other.
        /// </summary>
        private Dictionary<string, ILauncherUI> _pages = new Dictionary<string, ILauncherUI>();
        private Dictionary<string, IPageViewModel> _pageViewModels = new Dictionary<string, IPageViewModel>();
 
        public ViewModel()
        {
 
        }
        
        /// <summary>
        /// Order matters: the package list must exist before the table is filled, and the table
        /// must exist before the SelectPackageUI pages are given PackageTableSet. Returns true in
        /// every case.
        /// </summary>
        public bool Initialize(ILauncherModel model)
        {
            _model = model;

            CreatePackageFeature();
            CreateDataSet();
            UpdateDataSet();

            DefaultPageViewModel pageViewModel = new DefaultPageViewModel();
            pageViewModel.Initialize("", KeySelectMode, null, null, false, true, true, false);
            AddPage(KeyWelcome, new WelcomeUI(), pageViewModel);

            pageViewModel = new SelectModePageViewModel();
            pageViewModel.Initialize(KeyWelcome, KeySelectPackage, null, null, true, false, true, false);
            AddPage(KeySelectMode, new SelectModeUI(), pageViewModel);

            SelectPackagePageViewModel selectPackagePageViewModel = new SelectPackagePageViewModel(
                KeyProductID,
                KeyVerifyReady,
                KeySelectMode,
                KeySelectMode,
                null);
            selectPackagePageViewModel.Initialize(KeySelectMode, KeyVerifyReady, null, null, true, true, true, false);
            AddPage(KeySelectPackage, new SelectPackageUI(PackageTableSet, Calvetix.DriverDeployment.Resources.Messages.SelectPackage_Title), selectPackagePageViewModel);

            // Product ID: asked before installing; its action adds PRODUCT_ID to the installer arguments.
            pageViewModel = new ProductIDPageViewModel();
            pageViewModel.Initialize(KeySelectPackage, KeyVerifyReady, null, null, true, true, true, false);
            AddPage(KeyProductID, new ProductIDUI(), pageViewModel);

            selectPackagePageViewModel = new SelectPackagePageViewModel(
                KeyFinish,
                KeyFinish,
                KeyProductID,
                KeySelectPackage,
                Calvetix.DriverDeployment.Resources.Messages.Button_Remove);
            selectPackagePageViewModel.Initialize(KeySelectPackage, KeyFinish, null, Calvetix.DriverDeployment.Resources.Messages.Button_Install, true, true, true, true);

            AddPage(KeyVerifyReady, new SelectPackageUI(PackageTableSet, Calvetix.DriverDeployment.Resources.Messages.VerifyReady_Title_Add, true),
                selectPackagePageViewModel);
            pageViewModel = new DefaultPageViewModel();
            pageViewModel.Initialize(KeyVerifyReady, "", null, Calvetix.DriverDeployment.Resources.Messages.Button_Finish, false, true, false, false);
            pageViewModel.IsFinishPage();

            AddPage(KeyFinish, new WelcomeUI(Calvetix.DriverDeployment.Resources.Messages.FinishMain,
                Calvetix.DriverDeployment.Resources.Messages.FinishDescription), pageViewModel);

            return true;
        }

        /// <summary>
        /// Dictionary.Add throws ArgumentException on a repeated key, so each page key can be
        /// registered only once. The page's Next click is routed to OnNext, and its update notices
        /// are re-raised from this view model.
        /// </summary>
        private void AddPage(string key, ILauncherUI page, IPageViewModel pageViewModel)
        {
            _pages.Add(key, page);
            _pageViewModels.Add(key, pageViewModel);

            pageViewModel.ViewModel = this;
            page.PageViewModel = pageViewModel;
            page.NotifyClickNext += new EventHandler<System.EventArgs>(NotifyClickNext);
            page.NotifyUpdateUI += new EventHandler<System.ComponentModel.PropertyChangedEventArgs>(NotifyUpdateUI);
        }

        private void NotifyUpdateUI(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            NotifyPropertyChanged(sender, e);
        }

        private void NotifyClickNext(object sender, EventArgs e)
        {
            OnNext();
        }
        
        private bool CheckCurrentPages()
        {
            if (_pages.Keys.Contains(_currentKey) &&
                _pages[_currentKey] != null)
            {
                return true; 
            }
            else
            {
                return false;
            }
        }

        private void ChangePage(string newKey)
        {
            // Empty, unchanged or unregistered keys are ignored, so the wizard simply stays on the
            // current page.
            if (string.IsNullOrEmpty(newKey) || _currentKey == newKey || _pages.Keys.Contains(newKey) == false)
            {
                return;
            }

            (_pages[_currentKey] as UserControl).Validate();

            // The Validate call above runs validation on the outgoing page. A binding that updates
            // on validation, as the product ID text box's does, therefore writes its value to the
            // page view model before the page is hidden.
            _pages[_currentKey].ShowPage = false;
            _currentKey = newKey;
            _pages[_currentKey].ShowPage = true;
            _pageViewModels[_currentKey].OnUpdate();

            // A null property name tells listeners that every property may have changed, so all
            // button states and texts are re-read.
            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// Builds a new list on each call from the registered pages that are WinForms controls, for
        /// the frame to host.
        /// </summary>
        public List<Control> Controls
        {
            get
            {
                List<Control> list = new List<Control>();
                foreach (ILauncherUI page in _pages.Values)
                {
                    if (page is Control)
                    {
                        list.Add(page as Control);
                    }
                }
                return list;
            }
        }

        public string Title
        {
            get
            {
                return MessageCreator.FormatWithProductName(Calvetix.DriverDeployment.Resources.Messages.MainFrameText);
            }
        }

        public bool NextEnabled
        {
            get
            {
                // Before any page is current, each button defaults to enabled.
                if (CheckCurrentPages() == false)
                {
                    return true;
                }
                return _pageViewModels[_currentKey].NextEnabled;
            }
        }

        public bool PreviousEnabled
        {
            get
            {
                if (CheckCurrentPages() == false)
                {
                    return true;
                }
                return _pageViewModels[_currentKey].PreviousEnabled;
            }
        }

        public bool CancelEnabled
        {
            get
            {
                if (CheckCurrentPages() == false)
                {
                    return true;
                }
                // After an abort request, Cancel stays disabled whatever the page reports.
                if (_isCanceled == true)
                {
                    return false;
                }
                return _pageViewModels[_currentKey].CancelEnabled;
            }
        }

        public string NextText
        {
            get 
            {
                if (CheckCurrentPages() == false)
                {
                    return Calvetix.DriverDeployment.Resources.Messages.Button_Next;
                }
                return _pageViewModels[_currentKey].NextText;
            }
        }
        public string PreviousText
        {
            get 
            {
                if (CheckCurrentPages() == false)
                {
                    return Calvetix.DriverDeployment.Resources.Messages.Button_Back;
                }
                return _pageViewModels[_currentKey].PreviousText;
            }
        }
        public string CancelText
        {
            get { return Calvetix.DriverDeployment.Resources.Messages.Button_Cancel; }
        }
 
        public void OnNext()
        {
            // A true DoAction means the page starts the model's work instead of moving on. False
            // moves to the page's NextKey.
            if (_pageViewModels[_currentKey].DoAction())
            {
                // cancel
                if (_model.ValidateAction() == false)
                {
                    // If the model rejects the action, the wizard stays on the current page and no
                    // ticks are written back.
                    return;
                }

                // Ticks are copied into the model's DeploymentList first, so the model holds the
                // current selection when its DoAction runs.
                UpdatePackageInfo();
                _model.DoAction();
                NotifyPropertyChanged("NextEnabled");
                NotifyPropertyChanged("PreviousEnabled");
            }
            else
            {
                ChangePage(_pageViewModels[_currentKey].NextKey);
            }
        }

        public void OnPrevious()
        {
            ChangePage(_pageViewModels[_currentKey].PreviousKey);
        }

        /// <summary>
        /// Must follow Initialize(model), because with no pages registered the lookup of KeyWelcome
        /// throws KeyNotFoundException. It hides every page, so only the welcome page is left
        /// visible.
        /// </summary>
        public void Initialize()
        {
            foreach (ILauncherUI page in _pages.Values)
            {
                page.ShowPage = false;
            }
            _currentKey = KeyWelcome;
            _pages[_currentKey].ShowPage = true;
            NotifyPropertyChanged(null);
        }

        /// <summary>
        /// Returns true only on the finish page or when the user answers Yes. While the model is
        /// processing, it requests an abort and returns false without asking; any answer other than
        /// Yes also returns false.
        /// </summary>
        public bool OnCancel()
        {
            if (TimerEnabled == true)
            {
                _isCanceled = true;
                NotifyPropertyChanged("CancelEnabled");
                _model.Abort();
                return false;
            }
            if (IsFinish == true)
            {
                return true;
            }
            if (MessageBox.Show(string.Format(Calvetix.DriverDeployment.Resources.Messages.CancelMessage, DeploymentSettings.Settings.ProductName),
                DeploymentSettings.Settings.ProductName,
                MessageBoxButtons.YesNo,
                MessageBoxIcon.Asterisk) != DialogResult.Yes)
            {
                return false;
            }
            
            return true;
        }

        /// <summary>
        /// Forwards to the model. ProductIDPageViewModel calls this to add PRODUCT_ID with the
        /// entered text.
        /// </summary>
        public void AddArgument(string argument, string value)
        {
            _model.AddArgument(argument, value);
        }

        #region Driver
        public event PropertyChangedEventHandler PropertyChanged;

        private void NotifyPropertyChanged(string propertyName)
        {
            NotifyPropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Raises the event with the given sender, so notices relayed from a page keep that page as
        /// sender.
        /// </summary>
        private void NotifyPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(sender, e);
            }
        }

        public EnumMode Mode
        {
            get { return _model.Mode; }
            set 
            { 
                _model.Mode = value;
                // Changing the mode rebuilds the package table, which resets every tick to the new
                // mode's defaults.
                UpdateDataSet();
            }
        }

        /// <summary>
        /// Copies ticks from the table to the model in two passes: rows are matched to features by
        /// Title, then each feature's Action is written to the model entry with the same Guid.
        /// Features without a row, such as uninstalled packages left out in Remove mode, keep the
        /// false Action that UpdateDataSet gave them. Example: the user unticks row B, so feature
        /// B's Action becomes false and the model entry with B's Guid gets HasAction false.
        /// </summary>
        private void UpdatePackageInfo()
        {
            foreach (DataRow row in _dataTable.Rows)
            {
                // If two features share a title, only the first one takes the row's tick.
                var package = _packageList.FirstOrDefault(m => m.Title == (string)row["Title"]);
                if (package != null)
                {
                    package.Action = (bool)row["Action"];
                }
            }
            foreach (PackageFeature feature in _packageList)
            {
                _model.DeploymentList.Find(m => m.Guid == feature.Guid).HasAction = feature.Action;
            }
        }

        public List<PackageFeature> PackageInfo
        {
            get { return _packageList; }
            set 
            {
                _packageList = value;
            }
        }

        /// <summary>
        /// Appends one feature per model deployment without clearing the list. Initialize(model)
        /// calls it once, before the table is built.
        /// </summary>
        public void CreatePackageFeature()
        {
            foreach (DeploymentInformation info in _model.DeploymentList)
            {
                PackageFeature package = new PackageFeature();
                
                package.Guid = info.Guid;
                package.Title = info.ProductName;
                package.CurrentVersion = info.CurrentVersion;
                package.LatestVersion = info.LatestVersion;
                package.IsInstalled = info.IsInstalled();
                package.IsLatest = info.IsLatest();
                package.Action = info.HasAction;
                package.Status = "";

                _packageList.Add(package);
            }
        }

        /// <summary>
        /// Requires a current page: before the parameterless Initialize, the empty key is not in
        /// the dictionary and the lookup throws.
        /// </summary>
        public bool IsFinish
        { 
            get
            {
                return _pageViewModels[_currentKey].IsFinished;
            }
        }

        public DataSet PackageTableSet
        {
            get 
            { 
                return _dataSet; 
            }
        }

        /// <summary>
        /// Column types come from the runtime types of a new PackageFeature's property values, so
        /// each of those values must be non-null by default or GetType throws.
        /// </summary>
        private void CreateDataSet()
        {
            PackageFeature package = new PackageFeature();

            _dataTable = new DataTable("DriverPackage");
            // Only Action and Status are writable. Action can be changed in the table and is read
            // back by UpdatePackageInfo, and Status is written by OnTickTimer after the rows
            // exist.
            AddColumn("Action", Calvetix.DriverDeployment.Resources.Messages.SelectPackage_ColumnCaption_Action, package.Action.GetType(), false);
            AddColumn("Title", Calvetix.DriverDeployment.Resources.Messages.SelectPackage_ColumnCaption_ProductName, package.Title.GetType());
            AddColumn("CurrentVersion", Calvetix.DriverDeployment.Resources.Messages.SelectPackage_ColumnCaption_CurrentVersion, package.CurrentVersion.GetType());
            AddColumn("LatestVersion", Calvetix.DriverDeployment.Resources.Messages.SelectPackage_ColumnCaption_LatestVersion, package.LatestVersion.GetType());
            AddColumn("Status", "Status", package.Status.GetType(), false);
            AddColumn("_Guid", "_GUID", package.Guid.GetType());

            _dataSet = new DataSet("PackageSet");
            _dataSet.Tables.Add(_dataTable);
        }

        /// <summary>
        /// Columns are read-only unless the caller passes false.
        /// </summary>
        private void AddColumn(string columnName, string caption, Type type, bool isReadOnly = true)
        {
            DataColumn column = _dataTable.Columns.Add(columnName, type);
            column.ReadOnly = isReadOnly;
            column.Caption = caption;
        }

        /// <summary>
        /// The table is rebuilt on every mode change, and each package's Action is reset, which
        /// discards earlier ticks. Example: A is installed and latest, B is installed but older, C
        /// is not installed. In Add, B and C are ticked and all three rows are shown. In
        /// Remove, A and B are ticked and C's row is left out.
        /// </summary>
        public void UpdateDataSet()
        {
            _dataTable.Rows.Clear();
            foreach (PackageFeature package in _packageList)
            {
                // A mode other than Add or Remove falls to the else branch, so every package is
                // ticked and its row shown.
                if (((_model.Mode == EnumMode.Add) && (package.IsLatest == true)) ||
                   ((_model.Mode == EnumMode.Remove) && (package.IsInstalled == false)))
                {
                    package.Action = false;
                }
                else
                {
                    package.Action = true;
                }

                if ((_model.Mode != EnumMode.Remove) || (package.Action == true))
                {
                    // Values are given by position and must follow the column order set in
                    // CreateDataSet.
                    _dataTable.Rows.Add(
                        new object[] {
                        package.Action,
                        package.Title,
                        package.CurrentVersion,
                        package.LatestVersion,
                        package.Status,
                        package.Guid
                        }
                     );
                }
            }
        }

        /// <summary>
        /// False until a model is set; otherwise it mirrors the model's IsProcessing, which
        /// OnCancel uses to choose abort over asking.
        /// </summary>
        public bool TimerEnabled
        {
            get
            {
                if (_model == null)
                {
                    return false;
                }
                return _model.IsProcessing; 
            }
        }

        /// <summary>
        /// Does nothing before Initialize(model) has created the table.
        /// </summary>
        public void OnTickTimer()
        {
            if (_dataTable == null)
            {
                return;
            }
            // The model refreshes statuses first so the rows get current values. Rows are matched
            // to drivers by Title against ProductName, and only drivers marked for action get a
            // status written.
            _model.UpdateStatus();
            foreach (DataRow row in _dataTable.Rows)
            {
                DeploymentInformation driver = _model.DeploymentList.FirstOrDefault(m => m.ProductName == (string)row["Title"]);
                if ((driver != null) && (driver.HasAction == true))
                {
                    row["Status"] = driver.GetStatus();
                }
            }
            // The current page refreshes next, and the three button states are re-announced, since
            // they can change while processing runs or ends.
            _pageViewModels[_currentKey].OnTickTimer();
            NotifyPropertyChanged("NextEnabled");
            NotifyPropertyChanged("PreviousEnabled");
            NotifyPropertyChanged("CancelEnabled");
        }
        #endregion
    }
}
