/*
 * Holds the per-device state for one universal control shown in a combined GC auto-config UI: its
 * XML identifier, tab label, auto-config UI object and whether the device is in use. The
 * constructor reads the tab label from the control's config options, passes the demo option to the
 * UI when the UI supports demo mode, and starts the device as unused with its UI disabled. Setting
 * Using keeps the UI's Enabled state and the parent UI in step with the flag. SetDemoMode forwards
 * a soft demo flag to the UI.
 */
using System.Windows.Forms;
using System.ComponentModel;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.UniversalControl.ConfigInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;

namespace Calvetix.GCDriver.GC2030HSS
{
    /// <summary>
    /// 各ユニバーサルコントロールの情報を保持するクラス
    /// </summary>
    public class GCAutoConfigDeviceData : INotifyPropertyChanged
    {
        /// <summary>
        /// 各ユニバーサルコントロールの識別(GUID)
        /// </summary>
        public string XmlID { get { return _xmlID; } set { _xmlID = value; } }
        private string _xmlID = string.Empty;

        /// <summary>
        /// タブの名称
        /// </summary>
        public string DisplayName { get { return _displayName; } set { _displayName = value; } }
        private string _displayName = string.Empty;

        /// <summary>
        /// AutoConfigインターフェースの参照。デバイスの接続IDを設定する。
        /// </summary>
        public IUCUIAutoConfig AutoConfigUI
        {
            get { return _autoConfigUI; }
            set { _autoConfigUI = value; }
        }
        private IUCUIAutoConfig _autoConfigUI;

        /// <summary>
        /// 呼び出し元の親UIへの参照。
        /// </summary>
        public GCCombinedAutoConfigUI ParentUI
        {
            get { return _parentUI; }
            set { _parentUI = value; }
        }
        private GCCombinedAutoConfigUI _parentUI = null;

        /// <summary>
        /// 各HSSで使用可能であるかを取得/設定する
        /// </summary>
        public bool Using
        {
            get { return _using; }
            set 
            {
                // The comparison must happen before the assignment, because afterwards the old
                // value is gone and the two would always be equal.
                bool notify = (_using != value);
                _using = value;
                if (notify)
                {
                    this.NotifyPropertyChanged("Using");
                }
                // UIがUserControlであるかを確認する
                UserControl uc = this._autoConfigUI as UserControl;
                if (uc != null)
                {
                    uc.Enabled = _using;
                }

                // ParentUI is never set by the constructor, so the parent only hears about changes
                // after it has been assigned. It is called on every set, even when the value is
                // unchanged. For example, setting true twice raises PropertyChanged once but calls
                // SetHssEnable twice.
                if(this._parentUI != null)
                {
                    // The parent is told which device changed by its display name. That name is
                    // empty when no config options were available.
                    this.ParentUI.SetHssEnable(this._displayName, this._using);
                }
            }
        }
        private bool _using = false;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlID">Device定義のXMLファイル内で使われているGUID(AutoConfigUI.DataInterfaces.IKeyValueMetadata.XmlIDで取得出来るもの)</param>
        /// <param name="autoConfigUI">各ユニバーサルコントロールのAutoConfigUIクラスのインスタンス</param>
        /// <param name="configIF">各ユニバーサルコントルールのConfigControllerの参照</param>
        /// <param name="useGCDemoOption">デモモードかどうか</param>
        public GCAutoConfigDeviceData(string xmlID, IUCUIAutoConfig autoConfigUI, IUCConfigIFBase configIF, bool useGCDemoOption)
        {
            _xmlID = xmlID;

            // タブページラベルの取得
            // -- IUCConfigIFBase.GetConfigOptions()の引数がoutなので面倒な事をしている
            if (configIF != null)
            {
                // If configIF is null or returns no options, _displayName keeps its initial empty
                // string.
                IUCConfigOptions configOption = null;
                configIF.GetConfigOptions(out configOption);
                if (configOption != null)
                {
                    _displayName = configOption.TabLabel;
                }
            }

            _autoConfigUI = autoConfigUI;

            // デモモードの設定
            IAutoConfigUIDemoMode demo = autoConfigUI as IAutoConfigUIDemoMode;
            // UIs that do not implement the demo-mode interface silently ignore the GC demo
            // option.
            if (demo != null)
            {
                demo.SetUseGCDemoOption(useGCDemoOption);
            }

            // デフォルトでは未接続状態とする
            _using = false;

            // IsEnableの参照
            // -- UserControlであることを保証しているので、UserControlに変換できなくてもエラーにはならない（はず）
            UserControl uc = this._autoConfigUI as UserControl;
            if (uc != null)
            {
                // This applies the same initial disabled state the Using setter would, without the
                // setter's notifications.
                uc.Enabled = _using;
            }
        }

        #region INotifyPropertyChangedの実装
        /// <summary>
        /// プロパティが変更されると呼び出される関数
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// プロパティが変更されたことを通知する
        /// </summary>
        /// <param name="propertyName">プロパティ名</param>
        private void NotifyPropertyChanged(string propertyName)
        {
            // With no subscribers, nothing is raised.
            if (PropertyChanged == null)
            {
                return;
            }
            PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
        #region デモモードの設定
        /// <summary>
        /// デモモードにする
        /// </summary>
        internal void SetDemoMode(bool isDemo)
        {
            // This sets the soft demo mode, which is a separate call from the GC demo option
            // applied in the constructor.
            IAutoConfigUIDemoMode demo = this._autoConfigUI as IAutoConfigUIDemoMode;
            if (demo != null)
            {
                demo.SetSoftDemoMode(isDemo);
            }
        }
        #endregion
    }
}
