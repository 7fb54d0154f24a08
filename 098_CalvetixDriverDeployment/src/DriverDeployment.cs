/*
 * Runs a five-page wizard that installs or removes driver packages. BaseUI is the base control for
 * each page: it raises events for Next clicks and UI updates, and it gives subclasses hooks that
 * run when a page view model is assigned or the page is shown or hidden. DefaultViewModel builds
 * the pages and tracks the current page key. It answers the frame's questions about button state
 * and text by forwarding them to the current page's view model. Package data moves from the
 * model's deployment list into PackageFeature objects, then into a shared DataTable that the
 * package pages edit, and back into the model before the model runs its action. Initialize(model)
 * must run before the parameterless Initialize(), which shows the Welcome page.
 */
using Calvetix.DriverDeployment.Interfaces;
using Calvetix.DriverDeployment.Resources;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Security;
using System.Windows.Forms;
using System.Xml.XPath;
namespace Calvetix.DriverDeployment
{
	public class BaseUI : UserControl, ILauncherUI
	{
		
		public event EventHandler<EventArgs> NotifyClickNext;
		public event EventHandler<System.ComponentModel.PropertyChangedEventArgs> NotifyUpdateUI;
		
		private System.ComponentModel.IContainer components;
		
		public BaseUI()
		{
			this.InitializeComponent();
		}
		
		/// <summary>
		/// Raises NotifyClickNext for pages that want to advance themselves; DefaultViewModel
		/// subscribes to this event and turns it into OnNext.
		/// </summary>
		protected void NotifyNext(object sender)
		{
			if (NotifyClickNext != null)
				NotifyClickNext(sender, new EventArgs());
		}
		
		/// <summary>
		/// DefaultViewModel re-raises this as its own PropertyChanged, keeping the page as the
		/// sender.
		/// </summary>
		protected void NotifyUpdate(object sender, string propertyName)
		{
			if (NotifyUpdateUI != null)
				NotifyUpdateUI(sender, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		private void InitializeComponent()
		{
			this.SuspendLayout();
			// 
			// BaseUI
			// 
			this.AutoScaleMode = AutoScaleMode.None;
			this.Name = "BaseUI";
			this.Size = new Size(493, 312);
			this.ResumeLayout(false);
		}
		
		protected IPageViewModel _pageViewModel;
		
		/// <summary>
		/// The setter is write-only. The hook runs after the field is stored, so overrides can
		/// already read _pageViewModel.
		/// </summary>
		public IPageViewModel PageViewModel {
			set {
				this._pageViewModel = value;
				this.OnSetPageViewModel();
			}
		}
		
		protected virtual void OnSetPageViewModel()
		{
		}
		
		public bool ShowPage {
			get { return this.Visible; }
			// Visible is changed before OnShowPage runs, so an override sees the new visibility.
			// ChangePage flips this on the old page and the new page.
			set {
				this.Visible = value;
				OnShowPage();
			}
		}
		
		protected virtual void OnShowPage()
		{
		}
		
		protected virtual void OnNextPage()
		{
		}
		
		protected virtual void OnPreviousKey()
		{
		}
	}
	
	public class DefaultViewModel : ILauncherViewModel, System.ComponentModel.INotifyPropertyChanged
	{
		
		private ILauncherModel _model;
		/// <summary>
		/// Both dictionaries use the same keys, because AddPage fills them together.
		/// </summary>
		private Dictionary<string, ILauncherUI> _pages = new Dictionary<string, ILauncherUI>();
		private Dictionary<string, IPageViewModel> _pageViewModels = new Dictionary<string, IPageViewModel>();
		/// <summary>
		/// Stays empty until the parameterless Initialize sets it to Welcome. While it is empty,
		/// CheckCurrentPages fails and the button properties return their defaults.
		/// </summary>
		private string _currentKey = "";
		private List<PackageFeature> _packageList = new List<PackageFeature>();
		private DataSet _dataSet;
		private DataTable _dataTable;
		/// <summary>
		/// Set only when a cancel arrives during processing and never cleared, so Cancel stays
		/// disabled after that.
		/// </summary>
		private bool _isCanceled;
		
		internal static readonly string KeyWelcome = "Welcome";
		
		internal static readonly string KeySelectMode = "SelectMode";
		internal static readonly string KeySelectPackage = "SelectPackage";
		internal static readonly string KeyVerifyReady = "VerifyReady";
		internal static readonly string KeyFinish = "Finish";
		
		public DefaultViewModel()
		{
		}
		
		public bool Initialize(ILauncherModel model)
		{
			// Order matters here. CreatePackageFeature fills _packageList, CreateDataSet builds
			// the empty table, and UpdateDataSet fills the table from the list. PackageTableSet
			// must exist before the SelectPackageUI pages are built.
			this._model = model;
			CreatePackageFeature();
			CreateDataSet();
			UpdateDataSet();
			
			// Welcome
			DefaultPageViewModel pageWelcome = new DefaultPageViewModel();
			pageWelcome.Initialize("", KeySelectMode, null, null, false, true, true, false);
			this.AddPage(KeyWelcome, new WelcomeUI(), pageWelcome);
			
			// Mode
			SelectModePageViewModel pageSelectMode = new SelectModePageViewModel();
			pageSelectMode.Initialize(KeyWelcome, KeySelectPackage, null, null, true, false, true, false);
			this.AddPage(KeySelectMode, new SelectModeUI(), pageSelectMode);
			
			
			// Select Package
			SelectPackagePageViewModel pageSelectPackage = new SelectPackagePageViewModel(KeyVerifyReady, KeyVerifyReady, KeySelectMode, KeySelectMode, null);
			pageSelectPackage.Initialize(KeySelectMode, KeyVerifyReady, null, null, true, true, true, false);
			this.AddPage(KeySelectPackage, new SelectPackageUI(this.PackageTableSet, Messages.SelectPackage_Title, false), pageSelectPackage);
			
			// Verify Ready
			SelectPackagePageViewModel pageVerifyReady = new SelectPackagePageViewModel(KeyFinish, KeyFinish, KeySelectPackage, KeySelectPackage, Messages.Button_Remove);
			pageVerifyReady.Initialize(KeySelectPackage, KeyFinish, null, Messages.Button_Install, true, true, true, true);
			this.AddPage(KeyVerifyReady, new SelectPackageUI(this.PackageTableSet, Messages.VerifyReady_Title_Add, true), pageVerifyReady);
			
			// Finish
			DefaultPageViewModel pageFinish = new DefaultPageViewModel();
			pageFinish.Initialize(KeyVerifyReady, "", null, Messages.Button_Finish, false, true, false, false);
			// Marks this page as finished, so IsFinish becomes true here and OnCancel closes
			// without asking.
			pageFinish.IsFinishPage();
			this.AddPage(KeyFinish, new WelcomeUI(Messages.FinishMain, Messages.FinishDescription), pageFinish);
			return true;
		}
		
		private void AddPage(string key, ILauncherUI page, IPageViewModel pageViewModel)
		{
			// Dictionary.Add throws on a duplicate key, so each page key can be registered only
			// once.
			this._pages.Add(key, page);
			this._pageViewModels.Add(key, pageViewModel);
			pageViewModel.ViewModel = this;
			page.PageViewModel = pageViewModel;
			page.NotifyClickNext += NotifyClickNext;
			page.NotifyUpdateUI += NotifyUpdateUI;
		}
		
		private void NotifyUpdateUI(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			NotifyPropertyChanged(sender, e);
		}
		
		private void NotifyClickNext(object sender, EventArgs e)
		{
			this.OnNext();
		}
		
		private bool CheckCurrentPages()
		{
			if (_pages.Keys.Contains(_currentKey) && _pages[_currentKey] != null) {
				return true;
			}
			return false;
		}
		
		/// <summary>
		/// Returns quietly for an empty, unchanged or unknown key. It assumes _currentKey already
		/// names a page, because _pages[_currentKey] is indexed directly.
		/// </summary>
		private void ChangePage(string newKey)
		{
			if (string.IsNullOrEmpty(newKey)) {
				return;
			}
			if (_currentKey == newKey) {
				return;
			}
			if (!_pages.Keys.Contains(newKey)) {
				return;
			}
			(_pages[_currentKey] as UserControl).Validate();
			_pages[_currentKey].ShowPage = false;
			_currentKey = newKey;
			_pages[_currentKey].ShowPage = true;
			_pageViewModels[_currentKey].OnUpdate();
			// A null property name tells listeners that every property may have changed, so the
			// frame re-reads all buttons and texts.
			NotifyPropertyChanged(null);
		}
		
		#region ILauncherViewModel メンバ
		
		public List<Control> Controls {
			get {
				// Builds a new list on each call, holding every page that is a Control.
				List<Control> controls = new List<Control>();
				foreach (ILauncherUI page in _pages.Values) {
					if (page is Control) {
						controls.Add(page as Control);
					}
				}
				return controls;
			}
		}
		
		public string Title {
			get {
				return MessageCreator.FormatWithProductName(Messages.MainFrameText);
			}
		}
		
		public bool NextEnabled {
			get {
				if (!CheckCurrentPages()) {
					return true;
				}
				// This value comes from the current page's view model; the default is true only
				// before a page is current.
				return _pageViewModels[_currentKey].NextEnabled;
			}
		}
		
		public bool PreviousEnabled {
			get {
				if (!CheckCurrentPages()) {
					return true;
				}
				return _pageViewModels[_currentKey].PreviousEnabled;
			}
		}
		
		public bool CancelEnabled {
			get {
				if (!CheckCurrentPages()) {
					return true;
				}
				// Once a cancel has been requested during processing, the page's own setting is
				// ignored.
				if (_isCanceled) {
					return false;
				}
				return _pageViewModels[_currentKey].CancelEnabled;
			}
		}
		
		public string NextText {
			get {
				if (!CheckCurrentPages()) {
					return Messages.Button_Next;
				}
				return _pageViewModels[_currentKey].NextText;
			}
		}
		
		public string PreviousText {
			get {
				if (!CheckCurrentPages()) {
					return Messages.Button_Back;
				}
				return _pageViewModels[_currentKey].PreviousText;
			}
		}
		
		public string CancelText {
			get {
				return Messages.Button_Cancel;
			}
		}
		
		public void OnNext()
		{
			// If the current page reports an action, the model is asked to validate it, then the
			// selections are copied into the model and the model runs. Otherwise the wizard moves
			// to the page's NextKey.
			if (this._pageViewModels[_currentKey].DoAction()) {
				if (!this._model.ValidateAction()) {
					return;
				}
				// パッケージの更新状態を更新
				UpdatePackageInfo();
				// 導入・アンインストール
				this._model.DoAction();
				// Raised so the frame disables or enables navigation now that the model may be
				// processing.
				NotifyPropertyChanged("NextEnabled");
				NotifyPropertyChanged("PreviousEnabled");
			} else {
				// ページ変更
				ChangePage(this._pageViewModels[_currentKey].NextKey);
			}
		}
		
		public void OnPrevious()
		{
			// ページ変更
			ChangePage(this._pageViewModels[_currentKey].PreviousKey);
		}
		
		public void Initialize()
		{
			// Hides every page first, so only Welcome is visible afterwards.
			foreach (ILauncherUI page in _pages.Values) {
				page.ShowPage = false;
			}
			_currentKey = "Welcome";
			_pages[_currentKey].ShowPage = true;
			NotifyPropertyChanged(null);
		}
		
		public bool OnCancel()
		{
			// While the model is processing, cancel aborts the work and returns false so the
			// window stays open. Cancel then stays disabled through _isCanceled.
			if (TimerEnabled) {
				_isCanceled = true;
				NotifyPropertyChanged("CancelEnabled");
				this._model.Abort();
				return false;
			}
			// On the finish page, closing needs no confirmation.
			if (IsFinish) {
				return true;
			}
			if (MessageBox.Show(
				string.Format(Messages.CancelMessage, DeploymentSettings.Settings.ProductName),
				DeploymentSettings.Settings.ProductName,
				MessageBoxButtons.YesNo, MessageBoxIcon.Information) != System.Windows.Forms.DialogResult.Yes)
			{
				return false;
			}
			return true;
		}
		
		public void AddArgument(string argument, string value)
		{
			this._model.AddArgument(argument, value);
		}
		
		#endregion
		
		#region INotifyPropertyChanged メンバ
		
		public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;
		
		private void NotifyPropertyChanged(string propertyName)
		{
			NotifyPropertyChanged(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
		}
		
		private void NotifyPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (PropertyChanged != null) {
				PropertyChanged(sender, e);
			}
		}
		
		#endregion
		
		
		public EnumMode Mode {
			get {
				return _model.Mode;
			}
			set {
				_model.Mode = value;
				UpdateDataSet();
			}
		}
		
		private void UpdatePackageInfo()
		{
			foreach (DataRow row in _dataTable.Rows) {
				if (row != null) {
					// Rows are matched to packages by Title. A package with no row, such as an
					// uninstalled one in Remove mode, keeps its current Action.
					PackageFeature pack = _packageList.FirstOrDefault((m) => m.Title == (string)row["Title"]);
					if (pack != null) {
						pack.Action = (bool)row["Action"];
					}
				}
			}
			foreach (PackageFeature package in _packageList) {
				// Every package's Guid is expected to have an entry in DeploymentList, because
				// Find's result is used directly.
				_model.DeploymentList.Find((m) => m.Guid == package.Guid).HasAction = package.Action;
			}
		}
		
		public List<PackageFeature> PackageInfo {
			get { return _packageList; }
			set { _packageList = value; }
		}
		
		public void CreatePackageFeature()
		{
			// Appends to _packageList without clearing it; Initialize(model) calls it once.
			foreach (DeploymentInformation model in _model.DeploymentList) {
				PackageFeature p = new PackageFeature();
				p.Guid = model.Guid;
				p.Title = model.ProductName;
				p.CurrentVersion = model.CurrentVersion;
				p.LatestVersion = model.LatestVersion;
				p.IsInstalled = model.IsInstalled();
				p.IsLatest = model.IsLatest();
				p.Action = model.HasAction;
				p.Status = "";
				p.DependentPackageList = model.DependentPackageList;
				_packageList.Add(p);
			}
		}
		
		private void UpdateStatus()
		{
			foreach (PackageFeature package in _packageList) {
				// Sets Status only when the versions match; other packages keep their current
				// status.
				if (package.LatestVersion == package.CurrentVersion) {
					// 最新
					package.Status = "Latest version.";
				}
			}
		}
		
		public bool IsFinish {
			get {
				return _pageViewModels[_currentKey].IsFinished;
			}
		}
		
		#region package table
		public DataSet PackageTableSet
		{
			get
			{
				return _dataSet;
			}
		}
		
		private void CreateDataSet()
		{
			// Column types are taken from the runtime types of a default PackageFeature's values,
			// so those properties must not be null by default. The column order must match the
			// object array in UpdateDataSet.
			PackageFeature pf = new PackageFeature();
			
			_dataTable = new DataTable("DriverPackage");
			// Only Action and Status are editable; the remaining columns are read-only.
			AddColumn("Action", Messages.SelectPackage_ColumnCaption_Action, pf.Action.GetType(), false);
			AddColumn("Title", Messages.SelectPackage_ColumnCaption_ProductName, pf.Title.GetType());
			AddColumn("CurrentVersion", Messages.SelectPackage_ColumnCaption_CurrentVersion, pf.CurrentVersion.GetType());
			AddColumn("LatestVersion", Messages.SelectPackage_ColumnCaption_LatestVersion, pf.LatestVersion.GetType());
			AddColumn("Status", Messages.SelectPackage_ColumnCaption_Status, pf.Status.GetType(), false);
			AddColumn("_Guid", "_GUID", pf.Guid.GetType());

			_dataSet = new DataSet("PackageSet");
			_dataSet.Tables.Add(_dataTable);
		}

		private void AddColumn(string columnName, string caption, Type type, bool isReadOnly = true)
		{
			DataColumn column = _dataTable.Columns.Add(columnName, type);
			column.ReadOnly = isReadOnly;
			column.Caption = caption;
		}
		
		#region Event
		/// <summary>
		/// Rebuilds all rows from _packageList and resets each Action for the current mode. In
		/// Remove mode every package starts unchecked. In any other mode a package starts checked,
		/// unless the mode is Add and the package is already the latest version.
		/// </summary>
		public void UpdateDataSet()
		{
			_dataTable.Rows.Clear();
			foreach (PackageFeature package in _packageList) {
				if (_model.Mode == EnumMode.Remove) {
					// アンインストールモードの設定
					//     常に未チェック
					package.Action = false;
				} else {
					// インストールモードの場合
					//     最新、または未インストール       未チェック
					//     それ以外                          チェック
					if (((_model.Mode == EnumMode.Add) && package.IsLatest) || ((_model.Mode == EnumMode.Remove) && !package.IsInstalled)) {
						package.Action = false;	
					} else {
						package.Action = true;
					}
				}

				// In Remove mode, packages that are not installed get no row at all.
				if ((_model.Mode == EnumMode.Remove) && !package.IsInstalled) {
					continue;
				}

				_dataTable.Rows.Add(new object[]{ package.Action, package.Title, package.CurrentVersion, package.LatestVersion,
					                 	package.Status, package.Guid});
			}
			// Removing the handler before adding it keeps exactly one subscription when this
			// method runs again from the Mode setter.
			_dataTable.ColumnChanged -= _dataTable_ColumnChanged;
			_dataTable.ColumnChanged += _dataTable_ColumnChanged;
		}
		
		/// <summary>
		/// When a row's Action changes, this recomputes the check on every package that lists the
		/// changed package as a dependency.
		/// </summary>
		private void _dataTable_ColumnChanged(object sender, DataColumnChangeEventArgs e)
		{
			if (e.Column.ColumnName != "Action") {
				return;
			}

			// 依存しているパッケージがあるか
			DeploymentInformation currentPackage = _model.DeploymentList.FirstOrDefault((m) => m.ProductName == (e.Row["Title"] as string));
			if (currentPackage == null) {
				return;
			}
			// These are the packages whose DependentPackageList contains the changed package's
			// Guid.
			List<DeploymentInformation> dependPackageList = _model.DeploymentList.FindAll((m) => ((m.DependentPackageList != null) && m.DependentPackageList.Contains(currentPackage.Guid)));
			if ((dependPackageList == null) || (dependPackageList.Count == 0)) {
				return;
			}
			// 依存するパッケージ（子）に変更に合わせて
			foreach (DeploymentInformation dependPackage in dependPackageList) {
				// 行データ取得のためdepend package.のタイトルを取得
				DataRow dependRow = null;
				
				// 親のチェック状態を検査
				bool actionStateChecked = (Mode == EnumMode.Remove);

				// Combines the checks of every dependency row of dependPackage. Add mode ORs them
				// starting from false; Remove mode ANDs them starting from true. Example: C lists
				// A and B, with A checked and B unchecked. Add gives false||true||false = true;
				// Remove gives true&&true&&false = false. Dependencies that have no row do not
				// affect the result.
				foreach (string guid in dependPackage.DependentPackageList) {
					PackageFeature pf = _packageList.FirstOrDefault((m) => m.Guid == guid);
					if (pf == null) {
						continue;
					}
					foreach (DataRow row in _dataTable.Rows) {
						if (row == null) {
							continue;
						}
						string title = row["Title"] as string;
						if (string.IsNullOrEmpty(title)) {
							continue;
						}
						// This remembers the dependent's own row for the update below, and skips
						// it as an input.
						if (title == dependPackage.ProductName) {
							dependRow = row;
							continue;
						}
						if (title != pf.Title) {
							continue;
						}
						switch (Mode)
						{
							case EnumMode.Add:
								// or
								actionStateChecked = actionStateChecked || (bool) row["Action"];
								break;
							case EnumMode.Remove:
								// and
								actionStateChecked = actionStateChecked && (bool) row["Action"];
								break;
							default:
								// This continue skips to the next row. In modes other than Add and
								// Remove, actionStateChecked keeps its starting value.
								continue;
						}
					}
				}
				if (dependRow != null) {
					// Setting the value raises ColumnChanged again, so the change cascades to
					// packages that depend on dependPackage.
					dependRow["Action"] = actionStateChecked;
				}
			}
		}
		#endregion
		#endregion
		
		#region Timer Enabled
		
		public bool TimerEnabled {
			get {
				// Returns false before Initialize(model) has stored a model; after that it reports
				// the model's IsProcessing.
				if (_model == null) {
					return false;
				}
				return _model.IsProcessing;
			}
		}
		
		/// <summary>
		/// Refreshes the model's status, then copies the status text into the rows of packages that
		/// have an action. It passes the tick to the current page and raises the three button-state
		/// properties so the frame re-reads them.
		/// </summary>
		public void OnTickTimer()
		{
			if (_dataTable == null) {
				return;
			}
			_model.UpdateStatus();
			foreach (DataRow row in _dataTable.Rows) {
				if (row != null) {
					DeploymentInformation information = _model.DeploymentList.FirstOrDefault((m) => m.ProductName == (string)row["Title"]);
					if (information != null) {
						if (information.HasAction) {
							row["Status"] = information.GetStatus();
						}
					}
				}
			}
			_pageViewModels[_currentKey].OnTickTimer();
			NotifyPropertyChanged("NextEnabled");
			NotifyPropertyChanged("PreviousEnabled");
			NotifyPropertyChanged("CancelEnabled");
		}
		#endregion
	}
}
