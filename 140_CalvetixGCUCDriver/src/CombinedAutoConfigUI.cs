/*
 * Hosts several auto-configuration child controls in one flow panel and presents them as a single
 * combined auto-configuration UI. The table-taking constructor keeps only entries that are also
 * UserControls and shows just the first one, and UsingCombinedConfigUI later makes every stored
 * control visible. The info, validation and connection calls walk the same table. Info and
 * validation ask every child, while the connection call returns only the first child's result.
 * Entries added through AddAutoConfigUI join the table but not the panel.
 */
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.UI.AutoConfigInterfaces;
using System.Collections.Generic;
using System.Windows.Forms;
using System;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.GCUCInformation;
using Calvetix.UniversalControl.Types;
using Calvetix.GCInfrastructureServices;


namespace Calvetix.GCUCDriver
{
    public partial class CombinedAutoConfigUI : UserControl, IUCUIAutoConfigCombined
    {
        private ILogger _logger;
        /// <summary>
        /// Keyed by the caller's identifier strings. Every query method enumerates this table, so
        /// its contents decide what gets combined, validated or shown.
        /// </summary>
        private Dictionary<string, IUCUIAutoConfig> _autoConfigUItable = new Dictionary<string, IUCUIAutoConfig>();

        /// <summary>
        /// Falls back to a fresh DefaultLogger on every read while the field is null, for example
        /// when the second constructor is passed a null logger.
        /// </summary>
        protected ILogger Logger
        {
            get
            {
                if (this._logger == null)
                {
                    return new DefaultLogger();
                }

                return this._logger;
            }
        }

        #region Constructor


        public CombinedAutoConfigUI()
        {
            InitializeComponent();

            this._logger = new DefaultLogger();
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="CombinedAutoConfigUI"/> class.
        /// </summary>
        /// <param name="autoConfigUItable">
        /// 自動コンフィグテーブル
        /// キー：MakerID.Category.ModelName形式の文字列
        /// Value：IUCUIAutoConfigBaseの子を格納
        /// </param>
        public CombinedAutoConfigUI(Dictionary<string,IUCUIAutoConfig> autoConfigUItable, ILogger logger)
        {
            InitializeComponent();

            this._logger = logger;

            // The first control that is added stays visible and every later one is hidden. With
            // three UserControl entries, only the first is visible until UsingCombinedConfigUI
            // runs.
            bool first = true;

            foreach (KeyValuePair<string, IUCUIAutoConfig> pair in autoConfigUItable)
            {
                UserControl ctrl = pair.Value as UserControl;

                // Entries that are not UserControls are dropped entirely, so they are never
                // queried by the info, connection or validation methods.
                if (ctrl != null)
                {
                    this._autoConfigUItable.Add(pair.Key, pair.Value);
                    this._flowLayoutPanel.Controls.Add(ctrl);

                    if(first == false)
                    {
                        ctrl.Visible = false;
                    }
                    else
                    {
                        ctrl.Visible = true;
                        first = false;
                    }
                }
            }
        }

        #endregion

        #region private Method

        /// <summary>
        /// Adds only to the table, not to the flow panel, so the control is not displayed. A
        /// duplicate id throws ArgumentException from Dictionary.Add, and the exit is still logged
        /// by the finally block.
        /// </summary>
        protected void AddAutoConfigUI(string id, IUCUIAutoConfig autoConfigUI)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);
                Logger.LogValue(ELogLevel.Trace, "AutoConfigUI ID", id);
                Logger.LogValue(ELogLevel.Trace, "AutoConfigUI Type", autoConfigUI.GetType().Name);

                this._autoConfigUItable.Add(id, autoConfigUI);
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion

        #region IUCUIAutoConfigCombined メンバー

        /// <summary>
        /// 自動コンフィグ用コンビネンドコントロールUIを使用する場合に使用する
        /// </summary>
        public void UsingCombinedConfigUI()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                //オートコンフィグユーザインターフェースのリストを表示する。
                foreach (KeyValuePair<string, IUCUIAutoConfig> pair in this._autoConfigUItable)
                {
                    UserControl ctrl = pair.Value as UserControl;

                    // Only reachable for entries added through AddAutoConfigUI, because the
                    // constructor stores UserControls only.
                    if (ctrl == null)
                    {
                        Logger.LogMessage(ELogLevel.Warn, "Not a user control.");
                        continue;
                    }

                    // 表示する
                    ctrl.Visible = true;
                }
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion

        #region IUCUIAutoConfigBase メンバー

        /// <summary>
        /// コンビネンド自動コンフィグ情報を取得する
        /// </summary>
        /// <returns>
        /// コンビネンド自動コンフィグ情報 のXML
        /// </returns>
        public void GetAutoConfigInfo(out string xmlAutoConfigInfo)
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                List<CombinedAutoConfigInfoElement> combinedInfoList = new List<CombinedAutoConfigInfoElement>();

                // Each child contributes one element tagged with its table key and a fixed true
                // flag, in enumeration order. An empty table yields XML built from an empty list.
                foreach (KeyValuePair<string,IUCUIAutoConfig> pair in this._autoConfigUItable)
                {
                    string tempAutoConfigInfo;
                    pair.Value.GetAutoConfigInfo(out tempAutoConfigInfo);

                    combinedInfoList.Add(new CombinedAutoConfigInfoElement(pair.Key, true, tempAutoConfigInfo));
                }

                CombinedAutoConfigInfo combinedInfo = new CombinedAutoConfigInfo(combinedInfoList);

                xmlAutoConfigInfo = combinedInfo.GetXML();
            }
            finally
            {
                // Runs even when a child throws. In that case the exception propagates and the out
                // value is never assigned.
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }


        /// <summary>
        /// 接続情報を得る
        /// </summary>
        /// <returns>
        /// 接続情報
        /// </returns>
        public virtual void GetConnectionInfo(out IUCConnectionInfo connectionInfo)
        {
            Logger.LogFunctionEnter(ELogLevel.Debug);

            // A default instance that is returned only when the table is empty.
            connectionInfo = new UCConnectionInfo();

            // 汎用の通信用にデバイスの情報をセットする
            foreach (KeyValuePair<string, IUCUIAutoConfig> pair in this._autoConfigUItable)
            {
                IUCConnectionInfo undefined = null;

                // 自動コンフィグユーザコントロールを自動コンフィグインターフェースにキャストし、取得する
                IUCUIAutoConfig autoConfigUI = pair.Value;
                autoConfigUI.GetConnectionInfo(out undefined);
                connectionInfo = undefined;
                // Stops after the first entry the enumeration yields, so only that child is asked.
                // With two children, the second child's connection info is never requested.
                break;
            }

            // Not in a finally block, so an exception from the child skips this exit log.
            Logger.LogFunctionExit(ELogLevel.Debug);
        }

        /// <summary>
        /// ヘルプを表示する
        /// </summary>
        public virtual void ShowHelp()
        {
            // Logs entry and exit only, and no child's help is invoked.
            Logger.LogFunctionEnter(ELogLevel.Debug);
            Logger.LogFunctionExit(ELogLevel.Debug);
        }

        /// <summary>
        /// 自動コンフィグ情報をバリデートする
        /// </summary>
        /// <returns>
        /// 正常ならば[true]
        /// </returns>
        public bool ValidateAutoConfigInfo()
        {
            try
            {
                Logger.LogFunctionEnter(ELogLevel.Debug);

                foreach (KeyValuePair<string, IUCUIAutoConfig> pair in this._autoConfigUItable)
                {
                    // Stops at the first child that fails, so later children are not validated. An
                    // empty table counts as valid and returns true.
                    if (pair.Value.ValidateAutoConfigInfo() == false)
                    {
                        return false;
                    }
                }

                return true;
            }
            finally
            {
                Logger.LogFunctionExit(ELogLevel.Debug);
            }
        }

        #endregion
    }
}
