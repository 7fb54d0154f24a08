/*
 * Hosts a list of extension system-check UIs inside one control, binds its labels, editors, grid
 * and progress bar to a SystemCheckUIPlugInViewModel, and stacks each plugin control below the
 * "execute after" group box. The view model reaches back through ISystemCheckPlugInController: it
 * calls the settings load and save, status, report, perform and cancel methods, and each call that
 * takes an EDllID goes to the first plugin with that ID. Bound properties CurrentState and
 * ReadOnly both go through UpdateUIReadOnlyMode, which sets the buttons, the check boxes and every
 * plugin's read-only state from the same rules. Settings go to an XML file as a flat list: the
 * three main settings first, then each plugin's own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Linq;
using System.Xml.Linq;
using Infragistics.Win;
using Calvetix;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCDriver.SupportedDevices;

namespace Calvetix.GCDriver.GCUIControl {
    /// <summary>
    /// プラグインのメインUI
    /// </summary>
    public partial class SystemCheckPlugInUI : UserControl, ISystemCheckPlugInController {
        /// <summary>
        /// プラグインのリスト
        /// </summary>
        private List<IExtensionUISystemCheck> _pluginSystemCheckUIs = new List<IExtensionUISystemCheck>();

        /// <summary>
        /// 最後の実行結果
        /// </summary>
        private string _latestStatusValue = string.Empty;

        /// <summary>
        /// PlugInが実行可能である場合はStringEmpty
        /// PlugInが実行不可であり理由が決まった場合は理由を示す文字列
        /// </summary>
        private String _startButtonMessage = string.Empty;

        #region XML Serialize 説明
        /// <summary>
        /// SetSettingsXML reads only the children of a root element with exactly this name, so a
        /// file with any other root loads no settings.
        /// </summary>
        [Description("XML のアレイID")]
        private readonly string ARRAY_ID = "ArrayOfSysChkSettings";

        /// <summary>
        /// The three main-setting IDs are matched by exact string with FirstOrDefault when loading.
        /// They are written before any plugin settings, so if a plugin used the same ID, the main
        /// value would still be the one found.
        /// </summary>
        [Description("XML の操作者設定ID")]
        private readonly string PERFORMER_ID = "Performer";

        [Description("XML の結果画面の表示の有無の設定ID")]
        private readonly string SHOW_RESULT_ID = "ShowResult";

        [Description("XML の結果印刷の有無の設定ID")]
        private readonly string PRINT_ID = "Print";
        #endregion

        /// <summary>
        /// Seeds the binding source with a one-item list so the grid has a data source before the
        /// view model supplies IDStatusTable.
        /// </summary>
        public SystemCheckPlugInUI() {
            InitializeComponent();
            _bindingSource.DataSource = new List<KeyValuePair<string, string>>() {
                new KeyValuePair<string, string>(string.Empty, string.Empty)
            };
        }

        /// <summary>
        /// _parent and _viewModel are assigned before any binding is added because
        /// UpdateUIReadOnlyMode, reached through the CurrentState and ReadOnly setters, reads
        /// _viewModel. The bindings exist before UpdateByFile runs, so view model changes made
        /// there can reach the bound controls.
        /// </summary>
        public SystemCheckPlugInUI(List<IExtensionUISystemCheck> pluginSystemCheckUIs, SystemCheckUIPlugInViewModel viewModel, ISystemCheckPlugInUIParent parent) : this() {
            // Set presentation data for view model
            _parent = parent;
            _viewModel = viewModel;
            _ultraLabelDateTime.DataBindings.Add("Text", _viewModel, "LastStartDate");
            DataBindings.Add("LatestStatus", _viewModel, "LastResult");
            _ultraLabelExpectedRuntime.DataBindings.Add("Text", _viewModel, "DisplayExpectedTime");
            _ultraLabelRemainingTime.DataBindings.Add("Text", _viewModel, "DisplayRemainInMin");
            _ultraProgressBar.DataBindings.Add("Value", viewModel, "ProgressRate");
            DataBindings.Add("IDStatusTable", viewModel, "ItemStatusTable");
            _ultraLabelInstrument.DataBindings.Add("Text", _viewModel, "DevicesName");
            _ultraTextEditorPerformer.DataBindings.Add("Text", _viewModel, "OperatorName");
            _ultraCheckEditorShowResult.DataBindings.Add("Checked", _viewModel, "ShowResult");
            _ultraCheckEditorPrint.DataBindings.Add("Checked", _viewModel, "PrintResult");
            // Copies the references into this control's own list, so later changes to the caller's
            // list do not change which plugins this control serves.
            pluginSystemCheckUIs.ForEach(one => _pluginSystemCheckUIs.Add(one));
            DataBindings.Add("CurrentState", _viewModel, "CurrentState");
            DataBindings.Add("ReadOnly", _viewModel, "ReadOnly");
            DataBindings.Add("RunButtonMessage", _viewModel, "RunButtonMessage");
            // Add Extension UI
            _viewModel.SetPlugInController(this);
            _viewModel.UpdateByFile();
            // gapY is the vertical gap between the information and execute group boxes, and it is
            // reused between plugin controls. Example: information bottom 100 and execute top 110
            // give a gap of 10; with execute bottom 200, the first plugin goes at 210, and if it
            // is 50 high, the next goes at 270.
            var gapY = _ultraGroupBoxExecuteAfterSystemCheck.Top - _ultraGroupBoxInformation.Bottom;
            var locationY = _ultraGroupBoxExecuteAfterSystemCheck.Bottom + gapY;
            var locationX = _ultraGroupBoxExecuteAfterSystemCheck.Left;
            foreach (var one in pluginSystemCheckUIs) {
                // Plugins that are not Controls are not placed on screen, but they still receive
                // settings, read-only and counter calls.
                var control = one as Control;
                if (control != null) {
                    control.Top = locationY;
                    control.Left = locationX;
                    locationY = gapY + control.Bottom;
                    Controls.Add(control);
                }
            }
            // locationY already includes one gap after the last control, so the grown height
            // leaves two gaps below it. Example: locationY 270 and gap 10 turn a height of 250
            // into 280. A taller height is kept.
            Height = Height < locationY ? locationY + gapY : Height;
        }

        #region プロパティ

        /// <summary>
        /// IDとステータスのリスト
        /// </summary>
        public List<KeyValuePair<string, string>> IDStatusTable {
            get {
                // If the data source is not this list type, a fresh empty list is returned; adding
                // to that list does not reach the grid.
                return _bindingSource.DataSource as List<KeyValuePair<string, string>> ?? new List<KeyValuePair<string, string>>();
            }
            set {
                _bindingSource.DataSource = value;
            }
        }

        /// <summary>
        /// 最後の実行結果
        /// </summary>
        public string LatestStatus {
            get {
                return _latestStatusValue;
            }
            set {
                _latestStatusValue = value;
                // The text is looked up as "SystemCheck_LatestStatus_" plus the value, e.g. "Passed"
                // uses "SystemCheck_LatestStatus_Passed". Without such a resource the raw value is
                // shown.
                var text = GCUIResource.ResourceManager.GetString("SystemCheck_LatestStatus_" + value);
                _ultraLabelResult.Text = string.IsNullOrEmpty(text) ? value : text;
                // Only the Passed result is blue; every other value, including an empty one, is red.
                _ultraLabelResult.Appearance.ForeColor = value == EExtSysCheckOverallResult.Passed.ToString() ? Color.Blue : Color.Red;
            }
        }

        /// <summary>
        /// 現在の状態
        /// 注! 計測中に状態を変更しないでください。
        /// </summary>
        public SystemCheckUIPlugInViewModel.SystemCheckState CurrentState {
            get { return _currentState; }
            set {
                // Every state change re-runs the enablement rules, so bound state changes from the
                // view model update the buttons at once.
                _currentState = value;
                UpdateUIReadOnlyMode();
            }
        }
 
        /// <summary>
        /// 編集可能フラグ
        /// NOTE: 操作制限のみ。設定はロックされない。
        /// </summary>
        public bool ReadOnly {
            get { return _isReadonly; }
            set {
                _isReadonly = value;
                UpdateUIReadOnlyMode();
            }
        }

        /// <summary>
        /// PlugInが実行可能である場合はStringEmpty
        /// PlugInが実行不可であり理由が決まった場合は理由を示す文字列
        /// </summary>
        public string RunButtonMessage {
            get { return _startButtonMessage; }
            set {
                _startButtonMessage = value;
                _lbRunButtonMessage.Text = _startButtonMessage;
                _pnlRunButtonMessage.Visible = !string.IsNullOrEmpty(_startButtonMessage);
            }
        }

        private void UpdateUIReadOnlyMode() {
            // The && binds tighter than ||, so Stop is enabled while a request is pending even in
            // read-only mode. Example: not read-only, state Ready and nothing requested enables
            // Run and disables Stop.
            _ultraButtonStop.Enabled = _viewModel.IsRequested() || !_isReadonly && _currentState != SystemCheckUIPlugInViewModel.SystemCheckState.Ready;
            _ultraButtonRun.Enabled = !_isReadonly && _currentState == SystemCheckUIPlugInViewModel.SystemCheckState.Ready;
            _ultraButtonClose.Enabled = !_viewModel.IsRequested();
            // Settings are frozen whenever the control is read-only or the check is not in the
            // Ready state.
            var settingsReadOnly = _isReadonly || _currentState != SystemCheckUIPlugInViewModel.SystemCheckState.Ready;
            _pluginSystemCheckUIs.ForEach(one => one.SetReadonly(settingsReadOnly));
            // Performer stays read-only whenever the view model says so, even in an editable Ready
            // state.
            _ultraTextEditorPerformer.ReadOnly = _viewModel.IsPerformerReadOnly() || settingsReadOnly;
            _ultraCheckEditorShowResult.Enabled = !settingsReadOnly;
            // Print can be enabled only while ShowResult is checked.
            _ultraCheckEditorPrint.Enabled = !settingsReadOnly && _ultraCheckEditorShowResult.Checked;
        }
        #endregion // プロパティ

        #region 内部で使う独自の関数

        /// <summary>
        /// プラグインの設定をXMLに出力する
        /// </summary>
        private XDocument CreateSettingsXML() {
            var settingsCollection = new List<ExtSysCheckSetting>();
            settingsCollection.Add(new ExtSysCheckSetting(PERFORMER_ID, _viewModel.OperatorName));
            settingsCollection.Add(new ExtSysCheckSetting(SHOW_RESULT_ID, _viewModel.ShowResult));
            settingsCollection.Add(new ExtSysCheckSetting(PRINT_ID, _viewModel.PrintResult));
            // Plugin settings follow the three main ones in plugin list order.
            _pluginSystemCheckUIs.ForEach(one => settingsCollection.AddRange(one.GetSettings()));
            var xelements = new List<XElement>();
            settingsCollection.ForEach(one => xelements.Add(one.Create()));

            // The declaration is written with version 1.0, utf-8 encoding and standalone "true";
            // the settings become child elements of the ARRAY_ID root.
            var xdocument = new XDocument(
                new XDeclaration("1.0", "utf-8", "true"),
                new XElement(
                    ARRAY_ID, xelements.ToArray()
                )
            );
            return xdocument;
        }

        /// <summary>
        /// プラグインの設定をXMLから読み込む
        /// XMLにない設定はデフォルトのままになる。
        /// </summary>
        private void SetSettingsXML(XDocument settingsXML) {
            var settingsCollection = new List<ExtSysCheckSetting>();

            // ファイルを読み込む
            foreach (XElement element in settingsXML.Elements(ARRAY_ID).Elements()) {
                // Elements that do not form a valid setting are dropped silently; a missing
                // setting keeps its current value.
                var setting = new ExtSysCheckSetting(element);
                if (setting.IsValid()) {
                    settingsCollection.Add(setting);
                }
            }
            {
                // プラグインのメインUIの設定に反映する
                var setting = settingsCollection.FirstOrDefault(one => one.GetID() == PERFORMER_ID);
                // A stored performer name is ignored while the view model marks the performer as
                // read-only.
                if (setting != null && !_viewModel.IsPerformerReadOnly()) {
                    _viewModel.OperatorName = setting.GetStringValue();
                }
            }
            {
                var setting = settingsCollection.FirstOrDefault(one => one.GetID() == SHOW_RESULT_ID);
                bool value;
                if (setting != null && setting.TryToGetBoolValue(out value)) {
                    _viewModel.ShowResult = value;
                }
            }
            {
                var setting = settingsCollection.FirstOrDefault(one => one.GetID() == PRINT_ID);
                bool value;
                if (setting != null && setting.TryToGetBoolValue(out value)) {
                    _viewModel.PrintResult = value;
                }
                // This sets Print's enabled state from the loaded ShowResult value alone; the next
                // UpdateUIReadOnlyMode call also applies the read-only and state conditions.
                _ultraCheckEditorPrint.Enabled = _viewModel.ShowResult;
            }
           
            // プラグインのUIの設定に反映する
            _pluginSystemCheckUIs.ForEach(one => one.SetSettings(settingsCollection));
        }
        #endregion // 内部で使う独自の関数

        #region イベントハンドラ


        /// <summary>
        /// チェックを実行
        /// </summary>
        private void _ultraButtonRun_Click(object sender, EventArgs e) {
            _viewModel.Start();
        }


        /// <summary>
        /// 停止ボタンの押下イベント
        /// </summary>
        private void _ultraButtonStop_Click(object sender, EventArgs e) {
            // 停止処理
            _viewModel.Cancel();
        }

        /// <summary>
        /// 閉じるボタンの押下イベント
        /// </summary>
        private void _ultraButtonClose_Click(object sender, EventArgs e) {
            // Closing needs both a parent and the view model's consent; otherwise the click does
            // nothing.
            if (_parent != null && _viewModel.CanClose()) {
                _parent.DoClose();
            }
        }
        #endregion // イベントハンドラ

        #region インターフェース実装

        /// <summary>
        /// プラグインの名称を返す関数
        /// </summary>
        public string GetSystemName() {
            // Joins names with ", ", e.g. "A, B, C". With no plugins the result is an empty
            // string.
            var text = new StringBuilder();
            for (int i=0; i<_pluginSystemCheckUIs.Count(); ++i) {
                text.Append(_pluginSystemCheckUIs[i].GetName());
                if (i < _pluginSystemCheckUIs.Count() - 1) {
                    text.Append(", ");
                }
            }
            return text.ToString();
        }

        /// <summary>
        /// 実行結果を要求する関数
        /// </summary>
        public void RequestResult() {
            _pluginSystemCheckUIs.ForEach(one => one.RequestResult());
        }

        /// <summary>
        /// プラグインの設定をファイルから読み込む
        /// </summary>
        public void LoadSettings() {
            // ファイルがない場合はデフォルト設定のままにする。
            var filePath = _viewModel.CreateSettingsFilePath();
            // A missing file leaves every setting at its current value. XDocument.Load throws on
            // malformed XML, and nothing here catches that.
            if (!File.Exists(filePath)) {
                return;
            }
            var xdocument = XDocument.Load(filePath);
            SetSettingsXML(xdocument);
        }

        /// <summary>
        /// プラグインの設定を保存
        /// </summary>
        public void SaveSettings() {
            var filePath = _viewModel.CreateSettingsFilePath();
            var xdocument = CreateSettingsXML();
            // XDocument.Save replaces any existing file at this path.
            xdocument.Save(filePath);
        }

        /// <summary>
        /// 受け取ったステータスで自身の状態を更新して
        /// 新しいステータスを返す。
        /// </summary>
        /// <param name="id">プラグインのID</param>
        /// <param name="statusXML">GCデバイスから受け取った結果を含んだXML</param>
        public ExtSysCheckStatus CreateStatus(EDllID id, string statusXML) {
            // The first plugin with a matching ID is used. An unknown ID returns null, so callers
            // must handle null.
            var plugin = _pluginSystemCheckUIs.FirstOrDefault(one => one.GetID() == id);
            if (plugin == null) {
                return null;
            }
            return plugin.CreateStatus(statusXML);
        }

        /// <summary>
        /// 結果画面などに表示可能なレポートを作成する。
        /// </summary>
        /// <param name="id">プラグインのID</param>
        public ExtSysCheckReport CreateReport(EDllID id, string xmlResponse) {
            var plugin = _pluginSystemCheckUIs.FirstOrDefault(one => one.GetID() == id);
            if (plugin == null) {
                return null;
            }
            return plugin.GetReport(xmlResponse);
        }


        /// <summary>
        /// 現在の状態で受け取ったプラグインの処理を実行する。
        /// </summary>
        public void Perform(EDllID id) {
            // A plugin reached here must also implement IExtensionUIDirectControl, or the cast
            // throws InvalidCastException. An unknown ID does nothing.
            var plugin = _pluginSystemCheckUIs.FirstOrDefault(one => one.GetID() == id);
            if (plugin != null) {
                ((IExtensionUIDirectControl)plugin).Perform();
            }
        }

        /// <summary>
        /// プラグインの停止処理を実行する。
        /// </summary>
        public void Cancel(EDllID id) {
            // An unknown ID is ignored rather than reported.
            var plugin = _pluginSystemCheckUIs.FirstOrDefault(one => one.GetID() == id);
            if (plugin != null) {
                plugin.Stop();
            }
        }
        #endregion


        /// <summary>
        /// 結果表示ボタンの押下イベント
        /// </summary>
        private void _ultraButtonViewResults_Click(object sender, EventArgs e) {
            _viewModel.ViewResults();
        }

        /// <summary>
        /// 結果画面表示チェックの変更イベント
        /// </summary>
        private void _ultraCheckEditorShowResult_CheckedChanged(object sender, EventArgs e) {
            // Only ShowResult is checked here, not the read-only or state conditions that
            // UpdateUIReadOnlyMode applies.
            _ultraCheckEditorPrint.Enabled = _ultraCheckEditorShowResult.Checked;
        }

        /// <summary>
        /// プラグインのカウンターを初期化
        /// </summary>
        public void ResetCounter() {
            // Calls SetSystemCheckReady on every plugin, including plugins that are not Controls.
            _pluginSystemCheckUIs.ForEach(one => one.SetSystemCheckReady());
        }

        /// <summary>
        /// ヘルプボタンの押下イベント
        /// </summary>
        private void _ultraButtonHelp_Click(object sender, EventArgs e) {
            // Without a parent the Help button does nothing.
            if (_parent != null) {
                _parent.ShowHelp();
            }
        }


        /// <summary>
        /// This stays null when only the parameterless constructor runs; the CurrentState and
        /// ReadOnly setters would then throw in UpdateUIReadOnlyMode.
        /// </summary>
        private SystemCheckUIPlugInViewModel _viewModel;
        private ISystemCheckPlugInUIParent _parent;
        /// <summary>
        /// Defaults to false and the enum default until the bindings push values from the view
        /// model.
        /// </summary>
        private bool _isReadonly;
        private SystemCheckUIPlugInViewModel.SystemCheckState _currentState;
    }
}
