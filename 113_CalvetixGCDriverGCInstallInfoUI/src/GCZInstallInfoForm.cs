/*
 * A dialog for editing gas chromatograph install info that works on a separate editing instance,
 * so the caller's data stays unchanged until it reads InstallInfo after OK. On Load, the editing
 * data and the editable flag go into one shared control-data object, and each tab's control gets
 * its own part of it. Each control is also stored in its tab page's Tag. OK and tab switching are
 * blocked while the active tab's control reports an error. Cancel puts back the original instance.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Reflection;
using Calvetix.GCDriver.GCInstallInfoUI.DetectorControl;
using Calvetix.GCDriver.GCInstallInfoUI.FlowUnitControl;
using Calvetix.GCDriver.GCInstallInfoUI.HeatUnitControl;
using Calvetix.GCDriver.GCInstallInfoUI.InjectionPortControl;
using Calvetix.GCDriver.GCInstallInfoUI.General;
using Calvetix.GCDriver.GCInstallInfoUI.AFTControl;

namespace Calvetix.GCDriver.GCInstallInfoUI
{
    /// <summary>ガスクロインストール情報編集ダイアログ</summary>
    public partial class GCZInstallInfoForm : Form
    {
        /// <summary>静的コンストラクタ</summary>
        static GCZInstallInfoForm()
        {
        }

        /// <summary>DLLロード可能ディレクトリ変更</summary>
        private static Assembly AssemblyResolver(object sender, ResolveEventArgs e)
        {
            // Stays null if anything below throws, so the runtime goes on with its normal failure
            // for the requested assembly.
            Assembly result = null;

            string current = Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);

            try
            {
                string path = current;
                string name = e.Name.Split(',')[0];

                if (!name.EndsWith(".dll"))
                {
                    name += ".dll";
                }

                result = Assembly.LoadFrom(Path.Combine(path, name).TrimEnd(Path.DirectorySeparatorChar));
            }
            catch (Exception)
            {
            }

            return result;
        }

        /// <summary>ガスクロインストール情報の編集用インスタンス</summary>
        private GCZInstallInfoData _editingInstallInfo = null;

        /// <summary>
        /// Kept by reference so Cancel can hand this same instance back through InstallInfo.
        /// </summary>
        private GCZInstallInfoData _originalInstallInfo;

        /// <summary>各コントロールが共通して参照するデータ</summary>
        private GCZInstallInfoControlData _controlData = new GCZInstallInfoControlData();

        /// <summary>
        /// Defaults to editable; a value set through SetEditable before Load is applied to the
        /// shared control data in Load.
        /// </summary>
        private bool _editable = true;

        /// <summary>ガスクロインストール情報の編集用インスタンス</summary>
        public GCZInstallInfoData InstallInfo
        {
            get { return _editingInstallInfo; }
            set { _editingInstallInfo = value; }
        }

        public GCZInstallInfoForm()
        {
            InitializeComponent();

            _originalInstallInfo = new GCZInstallInfoData();
            _editingInstallInfo = new GCZInstallInfoData();
        }

        public GCZInstallInfoForm(GCZInstallInfoData installInfo)
            : this()
        {
            // The original keeps the caller's reference, while editing uses a new instance built
            // from it, so edits made in the tabs go to that new instance.
            _originalInstallInfo = installInfo;
            _editingInstallInfo = new GCZInstallInfoData(installInfo);
        }

        /// <summary>フォームロード</summary>
        private void GCZInstallInfoForm_Load(object sender, EventArgs e)
        {
            // InstallInfo can be set to null before the form is shown, so an empty instance takes
            // its place here.
            if (_editingInstallInfo == null)
            {
                _editingInstallInfo = new GCZInstallInfoData();
            }

            // The shared data must hold the install info and editable flag before the per-tab
            // parts below are passed to the controls.
            _controlData.SetInstallInfo(_editingInstallInfo);
            _controlData.SetEditable(_editable);

            // ヒーターユニット画面
            _gczHeaterUnitControl.SetControlData(_controlData.HeaterUnitControlData);
            // The Tag lets HasActiveTabError find the control behind whichever tab page is active.
            _ultraTabPageControlHeaterUnit.Tag = _gczHeaterUnitControl;

            // フローユニット画面
            _gczFlowUnitControl.SetControlData(_controlData.FlowUnitControlData);
            _ultraTabPageControlFlowUnit.Tag = _gczFlowUnitControl;

            // 注入口画面
            _gczInjectionPortControl.SetControlData(_controlData.InjectionPortControlData);
            _ultraTabPageControlInjectionPort.Tag = _gczInjectionPortControl;

            // 検出器画面
            _gczDetectorControl.SetControlData(_controlData.DetectorControlData);
            _ultraTabPageControlDetector.Tag = _gczDetectorControl;

            // 全般タブ
            _gczGeneralControl.SetControlData(_controlData.GeneralControlData);
            // The General tab asks for multi-column presets through this event, and the shared
            // control data fills them in.
            _gczGeneralControl.PresetMultiColumnGCValuesRequired += new EventHandler(GCZGeneralControl_PresetMultiColumnGCValuesRequired);
            _ultraTabPageControlGeneral.Tag = _gczGeneralControl;

            // AFT
            _gczAFTControl.SetControlData(_controlData.AFTControlData);
            _ultraTabPageControlAFT.Tag = _gczAFTControl;
        }

        private void GCZGeneralControl_PresetMultiColumnGCValuesRequired(object sender, System.EventArgs e)
        {
            _controlData.PresetMultiColumnGCData();
        }



        /// <summary>OKボタン押下</summary>
        private void _ultraButtonOK_Click(object sender, EventArgs e)
        {
            // Only the active tab is checked; if it has an error the dialog stays open with no
            // DialogResult set.
            bool hasError = HasActiveTabError();
            if (hasError) return;

            this.DialogResult = DialogResult.OK;
        }

        /// <summary>キャンセルボタン押下</summary>
        private void _ultraButtonCancel_Click(object sender, EventArgs e)
        {
            // After Cancel, InstallInfo returns the caller's original instance, so edits from this
            // session are not visible there.
            _editingInstallInfo = _originalInstallInfo;

            this.DialogResult = DialogResult.Cancel;
        }

        private bool HasActiveTabError()
        {
            // Returns false when there is no active tab or when its Tag is not an
            // IGCInstallInfoControl.
            var tab = this._ultraTabControlInstallInfo.ActiveTab;
            if (tab != null)
            {
                var installInfoControl = tab.TabPage.Tag as IGCInstallInfoControl;
                if (installInfoControl != null)
                {
                    return installInfoControl.HasError;
                }
            }
            return false;
        }

        private void ultraTabControl1_SelectedTabChanging(object sender, Infragistics.Win.UltraWinTabControl.SelectedTabChangingEventArgs e)
        {

        }

        private void ultraTabControl1_ActiveTabChanging(object sender, Infragistics.Win.UltraWinTabControl.ActiveTabChangingEventArgs e)
        {
            // Keeps the user on the current tab until its error is cleared.
            e.Cancel = HasActiveTabError();
        }

        public void SetEditable(bool editable)
        {
            this._editable = editable;
            if (this._controlData != null)
            {
                this._controlData.SetEditable(this._editable);
            }

            // Read-only mode hides OK and relabels Cancel as Close, which still returns
            // DialogResult.Cancel.
            if (!this._editable)
            {
                this._ultraButtonOK.Enabled = false;
                this._ultraButtonOK.Hide();

                this._ultraButtonCancel.Text = "Close";
            }
        }
    }
}
