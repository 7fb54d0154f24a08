/*
 * Base user control for driver configuration screens. Each public interface call first checks that
 * `_bindingData` has been bound, then forwards to a protected virtual `On...` hook, whose default
 * simply delegates to the bound data object. `_bindingData` is never assigned here, so a derived
 * class has to set it. Until it does, getters return empty or null, setters do nothing, validation
 * reports true and `IsDirty` reports false. `SetReadOnlyMode` is the exception: it records the
 * flag even with no data bound. Help display and event raising go through overridable or protected
 * helpers, so derived screens can extend behaviour without reimplementing the interface.
 */
using System;
using System.Windows.Forms;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.LCDriver.LCBaseUI.UIData;

namespace Calvetix.LCDriver.LCBaseUI
{
    public partial class ConfigUIBase : UserControl, Calvetix.UniversalControl.UI.ConfigInterfaces.IUCUIConfigBase
    {
        #region "Field"
        /// <summary>
        /// Edit data shared by all hooks; every public interface method except `SetReadOnlyMode`
        /// tests it for null before use.
        /// </summary>
        protected IConfigUIData _bindingData;

        /// <summary>
        /// Stays null unless a `CreateHelpProcedure` override assigns it, in which case help
        /// requests do nothing.
        /// </summary>
        protected IHelpProcedure _helpProcedure;

        /// <summary>
        /// ReadOnlyモードかどうかを示すフラグ
        /// </summary>
        protected bool _readOnly;
        #endregion

        #region "Constractor"
        public ConfigUIBase()
        {
            // Runs first so the `Load` and `HelpRequested` handlers are wired before any derived
            // setup.
            InitializeComponent();
            // Virtual call from the constructor: an override runs before the derived class's
            // constructor body, so it cannot rely on fields that body sets.
            CreateHelpProcedure();
        }

        /// <summary>
        /// Empty by default, leaving help disabled.
        /// </summary>
        protected virtual void CreateHelpProcedure() { }
        #endregion

        #region IUCUIConfigBase メンバ
        #region publicメソッド
        /// <summary>
        /// DriverConfigDataの文字列データを取得する
        /// </summary>
        /// <param name="xmlConfigSettings">DriverConfigDataの文字列データ</param>
        public void GetConfigSettings(out string xmlConfigSettings)
        {
            // Assigned before the guard so the out parameter is always set, giving callers an
            // empty string rather than null when nothing is bound.
            xmlConfigSettings = string.Empty;
            if (!CheckBindingData()) return;

            OnGetConfigSettings(out xmlConfigSettings);
        }

        /// <summary>
        /// デバイスの通信情報を取得する
        /// </summary>
        /// <param name="connectionInfo">通信情報</param>
        public void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            // Same pattern: the result is null when no data is bound.
            connectionInfo = null;
            if (!CheckBindingData()) return;

            OnGetConnectionInfo(out connectionInfo);
        }

        /// <summary>
        /// DriverConfigDataの文字列データを設定する
        /// </summary>
        /// <param name="xmlConfigSettings">DriverConfigDataの文字列データ</param>
        public void SetConfigSettings(string xmlConfigSettings)
        {
            if (!CheckBindingData()) return;

            OnSetConfigSettings(xmlConfigSettings);
        }

        /// <summary>
        /// デバイスの通信情報を設定する
        /// </summary>
        /// <param name="connectionInfo">通信情報</param>
        public void SetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            if (!CheckBindingData()) return;

            OnSetConnectionInfo(connectionInfo);
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        public void ShowHelp()
        {
            if (!CheckBindingData()) return;

            // The help ID is read from the bound data even if no help procedure exists.
            string sHelpId = _bindingData.GetHelpID();
            if (_helpProcedure != null) _helpProcedure.ShowHelp(this, sHelpId);
        }

        /// <summary>
        /// データの有効範囲をチェックする
        /// </summary>
        /// <returns>データの有効範囲内ならtrue</returns>
        public bool ValidateConfigSettings()
        {
            // With nothing bound there is nothing to check, so the settings count as valid.
            if (!CheckBindingData()) return true;

            // Validates the focused child regardless of the `AutoValidate` setting, so its
            // `Validating`/`Validated` handlers can push a pending edit into the bound data before
            // the range check runs.
            this.Validate(false);
            return OnValidateConfigSettings();
        }
        #endregion

        #region イベント
        /// <summary>
        /// ドライバ画面からDriverControlInfoを渡してもらいたいときに発生する
        /// 引数の Idで要求してもらう
        /// </summary>
        public event DriverRequestEventHandler DriverRequest;

        /// <summary>
        /// ドライバが画面からログエントリを要求する
        /// </summary>
        public event LogEntryEventHandler LogEntry;
        #endregion
        #endregion

        #region IUCUIConfigModifyState メンバ
        /// <summary>
        /// IsDirty メソッド
        /// </summary>
        /// <returns></returns>
        public bool IsDirty()
        {
            // An unbound control reports no unsaved changes.
            if (!CheckBindingData()) return false;
            return OnIsDirty();
        }

        /// <summary>
        /// SetReadOnlyMode メソッド
        /// </summary>
        /// <param name="readOnly"></param>
        public void SetReadOnlyMode(bool readOnly)
        {
            // Stored even when no data is bound yet, so derived code can apply it later.
            _readOnly = readOnly;
            OnSetReadOnlyMode(readOnly);
        }
        #endregion

        #region IUCUIConfigModifyStateEvents メンバ

        /// <summary>
        /// DirtyEvent イベント
        /// </summary>
        public event DirtyEventHandler DirtyEvent;

        #endregion

        #region "Protected Method"
        /// <summary>
        /// IUCUIConfigBaseの SetConnectionInfo()の処理を行う
        /// </summary>
        /// <param name="connectionInfo"></param>
        protected virtual void OnSetConnectionInfo(IUCConnectionInfo connectionInfo)
        {
            // The default hooks dereference `_bindingData` directly; they are reached only through
            // public methods that already checked it. A derived caller must keep that
            // precondition.
            _bindingData.SetConnectionInfo(connectionInfo);
        }

        /// <summary>
        /// IUCUIConfigBaseの GetConnectionInfo()の処理を行う
        /// </summary>
        /// <param name="connectionInfo"></param>
        protected virtual void OnGetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            _bindingData.GetConnectionInfo(out connectionInfo);
        }

        /// <summary>
        /// IUCUIConfigBaseの SetConfigSettings()の処理を行う
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        protected virtual void OnSetConfigSettings(string xmlConfigSettings)
        {
            _bindingData.Set(xmlConfigSettings);
        }

        /// <summary>
        /// IUCUIConfigBaseの GetConfigSettings()の処理を行う
        /// </summary>
        /// <param name="xmlConfigSettings"></param>
        protected virtual void OnGetConfigSettings(out string xmlConfigSettings)
        {
            _bindingData.Get(out xmlConfigSettings);
        }

        /// <summary>
        /// IUCUIConfigBaseの ValidateConfigSettings()の処理を行う
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnValidateConfigSettings()
        {
            return _bindingData.Validate();
        }

        /// <summary>
        /// IsDirty()の処理を行う
        /// </summary>
        /// <returns></returns>
        protected virtual bool OnIsDirty()
        {
            return _bindingData.IsDirty();
        }

        /// <summary>
        /// SetReadOnlyMode()の処理を行う
        /// </summary>
        /// <param name="readOnly"></param>
        protected virtual void OnSetReadOnlyMode(bool readOnly)
        {
            // Needs its own null test because `SetReadOnlyMode` calls it without a binding check.
            if (_bindingData != null) _bindingData.SetReadonlyMode(readOnly);
        }

        /// <summary>
        /// 編集用のデータが生成されているかチェックする
        /// </summary>
        /// <returns>true:生成済み、false:未生成</returns>
        protected bool CheckBindingData()
        {
            // True once a derived class has assigned the edit data.
            return _bindingData != null; 
        }

        /// <summary>
        /// DriverRequest イベントを発生させる
        /// </summary>
        /// <param name="identifiers">要求するデータ</param>
        /// <param name="driverRequestList">要求結果</param>
        protected void FireDriverRequest(string[] identifiers, ref IUCDriverRequest[] driverRequestList)
        {
            // With no subscriber the list passed by reference is left unchanged. Handlers may
            // replace the array through `ref`.
            if (DriverRequest != null)
            {
                DriverRequest(identifiers, ref driverRequestList);
            }
        }

        /// <summary>
        /// LogEntry イベントを発生させる
        /// </summary>
        /// <param name="strLogMessage"></param>
        /// <param name="strENErrorMessage"></param>
        protected void FireLogEntry(String strLogMessage, String strENErrorMessage)
        {
            // Without subscribers the log message is silently dropped.
            if (LogEntry != null)
            {
                LogEntry(strLogMessage, strENErrorMessage);
            }
        }

        /// <summary>
        /// DirtyEventイベントを発生させる
        /// </summary>
        protected void FireDirtyEvent()
        {
            // Derived screens call this when an edit changes data, so the host can poll `IsDirty`.
            if (DirtyEvent != null)
            {
                DirtyEvent();
            }
        }
        #endregion 

        #region "Private Method"
        /// <summary>
        /// コンフィグ画面がロードされたとき
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void ConfigUIBase_Load(object sender, EventArgs e)
        {
            // Skipped at design time so the application style is applied only at run time.
            if (this.DesignMode) return;

            AppStyleProcedure.SetStyle(this);
        }

        /// <summary>
        /// ヘルプ画面を表示する
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="hlpevent"></param>
        private void ConfigUIBase_HelpRequested(object sender, HelpEventArgs hlpevent)
        {
            // Help requests from the control (such as F1) take the same path as `ShowHelp`, so
            // they also do nothing until data is bound.
            this.ShowHelp();
        }
        #endregion
    }
}
