/*
 * Shows device method UIs grouped by category (Line1, Line2, Common) in an explorer bar and
 * displays the chosen device's UI in a panel. UpdateUI rebuilds everything: it disposes the
 * previous UI collection, builds a new one through DeviceMethodUIFactory, registers its controls
 * in the panel, fills the bar's groups and items, and selects the first available Line1 UI. Moving
 * to another bar item is cancelled while the currently checked UI fails validation. ValidateUI and
 * NotifyUpdate both bring a failing device UI to the front by updating the collection's selection
 * and the bar's checked item together.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Infragistics.Win.Misc;
using Calvetix.GCDriver.GC2030Method;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// GC装置メソッド設定ユーザーコントロールクラスです。
    /// </summary>
    public partial class DeviceMethodUISelector :
        UserControl, IRootDataUIMethod, IGCRootDataUINotifyUpdate, IRootDataUI
    {
        /// <summary>GC装置選択データ</summary>
        private DeviceMethodSelectorData _deviceMethodUIData;
        /// <summary>デバイスUIコレクション</summary>
        private DeviceMethodUICollection _methodUICollection;
        /// <summary>予想グラフ描画sender</summary>
        private Calvetix.GCUCDriver.IMethodUIExpectedTraceSender _sender;

        /// <summary>
        /// 初期化を実行します。
        /// </summary>
        public DeviceMethodUISelector()
        {
            // The explorer bar's ActiveItemChanging/ActiveItemChanged handlers and HelpRequested
            // are wired inside InitializeComponent, so they respond only after this call.
            this.InitializeComponent();
        }

        #region IGUIUpdate メンバ

        /// <summary>
        /// 画面UIの更新を行います。
        /// 外部公開メソッドです。
        /// </summary>
        /// <param name="viewModel">ViewModel</param>
        public void UpdateUI(IViewModelStruct viewModel)
        {
            // The selector data is taken only when the view model implements the custom-data
            // interface for DeviceMethodSelectorData; otherwise null is stored and also passed to
            // the factory.
            IViewModelStructCustomData<DeviceMethodSelectorData> customData
                = viewModel as IViewModelStructCustomData<DeviceMethodSelectorData>;
            _deviceMethodUIData = (customData != null) ? customData.GetCustomData() : null;

            // There is no collection before the first UpdateUI; on later calls the old
            // collection's controls are removed from the panel's client area and disposed before a
            // new collection replaces them.
            if (_methodUICollection != null)
            {
                _methodUICollection.UnregisterAndDispose(this._pnlDeviceMethodUICollection.ClientArea.Controls);
            }

            // The current _sender is handed to the factory here, so SetExpectedTraceSender must be
            // called before UpdateUI for the new device UIs to receive it; a sender set later only
            // reaches the collection built by the next UpdateUI.
            DeviceMethodUIFactory factory = new DeviceMethodUIFactory();
            _methodUICollection = factory.Create(viewModel, _deviceMethodUIData, _sender);
            _methodUICollection.Register(this._pnlDeviceMethodUICollection.ClientArea.Controls);

            // Groups and items must exist before SelectFirstUI looks them up by category key and
            // device ID.
            this.SetDeviceMethodUI();
            this.SelectFirstUI();

            IGCMethodViewModel methodViewModel
                = viewModel as IGCMethodViewModel;
            if (methodViewModel != null)
            {
                // Registering this control as the notify target lets the view model call
                // NotifyUpdate when it reports an invalid UI.
                methodViewModel.SetNotifyTarget(this);
            }
        }

        /// <summary>
        /// IMethodUIExpectedTraceSenderを設定します。
        /// 外部公開メソッドです。
        /// </summary>
        /// <param name="sender">予想グラフ更新用sender</param>
        public void SetExpectedTraceSender(Calvetix.GCUCDriver.IMethodUIExpectedTraceSender sender)
        {
            this._sender = sender;
        }
        #endregion

        #region イベント

        /// <summary>
        /// 選択されたUIを切り替えます。
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="e">イベント</param>
        private void ExpBarSelect_ItemChanged(object sender, Infragistics.Win.UltraWinExplorerBar.ItemEventArgs e)
        {
            // The group key is the ECategory name used by SetupSelectorUI (for example "Line1"),
            // and the item key is the device ID.
            string category = e.Item.Group.Key; // 具体的な値はSetupSelectorUIを参照
            string deviceUIID = e.Item.Key;
            this.SelectUI(category, deviceUIID);
        }

        /// <summary>
        /// 選択されているUIを切り替えます。
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="e">イベント</param>
        private void ExpBarSelect_ItemChanging(object sender, Infragistics.Win.UltraWinExplorerBar.CancelableItemEventArgs e)
        {
            // With nothing checked yet, for example when SelectFirstUI found no Line1 UI, the
            // change is always allowed.
            if (this._expBarSelect.CheckedItem == null)
            {
                return;
            }
            string categoryId = this._expBarSelect.CheckedItem.Key;
            // The checked item's key is looked up in the collection; a key with no UI there counts
            // as valid.
            bool validationOk = (!this._methodUICollection.Exist(categoryId)) ||
                                 this._methodUICollection.Validate(categoryId);

            // The change is cancelled when the target item has an empty key, or when the current
            // UI is invalid and the target is a different item; re-selecting the checked item is
            // never blocked.
            e.Cancel = string.IsNullOrEmpty(e.Item.Key) ||
                        ((!validationOk) && (e.Item != this._expBarSelect.CheckedItem));
        }
        #endregion

        #region メソッド

        /// <summary>
        /// デバイスのメソッド設定UIをセットアップします。
        /// </summary>
        private void SetDeviceMethodUI()
        {
            // Categories are processed in the order Line1, Line2, Common, so their groups are
            // added to the bar in that order.
            foreach (string deviceid in this._deviceMethodUIData.Line1IdList.Values)
            {
                this.SetupSelectorUI(DeviceMethodSelectorDataElement.ECategory.Line1, deviceid);
            }

            foreach (string deviceid in this._deviceMethodUIData.Line2IdList.Values)
            {
                this.SetupSelectorUI(DeviceMethodSelectorDataElement.ECategory.Line2, deviceid);
            }

            foreach (string deviceid in this._deviceMethodUIData.CommonIdList.Values)
            {
                this.SetupSelectorUI(DeviceMethodSelectorDataElement.ECategory.Common, deviceid);
            }
        }

        /// <summary>
        /// 指定したカテゴリにデバイスを設定します。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <param name="id">デバイスID</param>
        private void SetupSelectorUI(DeviceMethodSelectorDataElement.ECategory category, string id)
        {
            string key = category.ToString();
            string title = GetCategoryDiaplayName(category);

            // The group is added before CreateIfNeed runs, so a category whose devices all return
            // null still gets an empty group.
            if (!this._expBarSelect.Groups.Exists(key))
            {
                this._expBarSelect.Groups.Add(key, title);
            }

            // A null item means this device's UI is not used, so nothing is added to the group.
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarItem item = this._deviceMethodUIData.CreateIfNeed(this._expBarSelect, key, id);
            if (item == null)
            {
                return; // このUIは使われていない
            }

            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group
                = this._expBarSelect.Groups[key];
            group.Items.Add(item);
        }

        /// <summary>
        /// 指定のUIを選択表示します。
        /// </summary>
        /// <param name="categoryId">カテゴリ</param>
        /// <param name="deviceUIID">デバイスUI ID</param>
        private void SelectUI(string categoryId, string deviceUIID)
        {
            // The collection's displayed UI is switched first, then the bar's checked and active
            // items are moved to match.
            this._methodUICollection.Select(deviceUIID);

            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = this._expBarSelect.Groups[categoryId];
            this._expBarSelect.CheckedItem = group.Items[deviceUIID];
            this._expBarSelect.ActiveItem = group.Items[deviceUIID];
        }

        /// <summary>
        /// 起動時の初期表示UIを選択します。
        /// </summary>
        private void SelectFirstUI()
        {
            // Only Line1 is searched; if none of its IDs has a UI in the collection, nothing is
            // selected and the bar's checked item is left unchanged.
            string firstUiId = string.Empty;
            // 第一列から順にチェックしていく
            foreach (string id in this._deviceMethodUIData.Line1IdList.Values)
            {
                if (this._methodUICollection.Exist(id))
                {
                    firstUiId = id;
                    this._methodUICollection.Select(firstUiId);
                    break;
                }
            }

            if (string.IsNullOrEmpty(firstUiId))
                return; // 表示できるUIがない

            string categoryId = DeviceMethodSelectorDataElement.ECategory.Line1.ToString();
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = this._expBarSelect.Groups[categoryId];
            // Only CheckedItem is set here, not ActiveItem.
            this._expBarSelect.CheckedItem = group.Items[firstUiId];
        }

        /// <summary>
        /// ヘルプを要求します。
        /// </summary>
        /// <param name="sender">起動元</param>
        /// <param name="hlpevent">イベント</param>
        private void DeviceMethodUISelector_HelpRequested(object sender, System.Windows.Forms.HelpEventArgs hlpevent)
        {
            // The event counts as handled only when the collection actually showed help.
            hlpevent.Handled = this.ShowHelp();
        }

        #endregion

        #region IValidator メンバ

        /// <summary>
        /// UIの妥当性検証を行います。
        /// </summary>
        /// <returns>妥当性検証の成否</returns>
        public bool ValidateUI()
        {
            // Categories are checked in the order Line1, Line2, Common and the chain stops at the
            // first failure, so if Line1 fails, Line2 and Common are never validated and the
            // failing Line1 UI stays in front.
            bool selectedCountValidatePassed = true;
            selectedCountValidatePassed = this.ValidateUICategory(DeviceMethodSelectorDataElement.ECategory.Line1);
            if (selectedCountValidatePassed)
            {
                selectedCountValidatePassed = this.ValidateUICategory(DeviceMethodSelectorDataElement.ECategory.Line2);
            } 
            if (selectedCountValidatePassed)
            {
                selectedCountValidatePassed = this.ValidateUICategory(DeviceMethodSelectorDataElement.ECategory.Common);
            }
            return selectedCountValidatePassed;
        }

        /// <summary>
        /// カテゴリ内のUIの妥当性検証を行います。
        /// </summary>
        /// <param name="category">カテゴリ</param>
        /// <returns>妥当性検証の成否</returns>
        private bool ValidateUICategory(DeviceMethodSelectorDataElement.ECategory category)
        {
            IList<string> lstCheck;

            // Any category other than Line1 or Line2 is checked against the Common list.
            if (category == DeviceMethodSelectorDataElement.ECategory.Line1)
            {
                lstCheck = this._deviceMethodUIData.Line1IdList.Values;
            }
            else if (category == DeviceMethodSelectorDataElement.ECategory.Line2)
            {
                lstCheck = this._deviceMethodUIData.Line2IdList.Values;
            }
            else
            {
                lstCheck = this._deviceMethodUIData.CommonIdList.Values;
            }

            bool validationOk = true;
            foreach (string id in lstCheck)
            {
                // IDs without a UI in the collection are skipped, and only the first failing ID is
                // selected before the loop stops.
                if (this._methodUICollection.Exist(id))
                {
                    if (!this._methodUICollection.Validate(id))
                    {
                        validationOk = false;
                        // 検証に失敗したUIを前面にする
                        string categoryId = category.ToString();
                        this.SelectUI(categoryId, id);
                        break;
                    }
                }
            }
            return validationOk;
        }
        #endregion

        #region IHelpRequestable メンバ

        /// <summary>
        /// ユーザヘルプを表示します。
        /// 表示中のデバイスのヘルプを表示します。
        /// </summary>
        /// <returns>ヘルプを表示したかどうかの結果</returns>
        public bool ShowHelp()
        {
            // The result is whatever the collection returns, which the HelpRequested handler uses
            // as the Handled flag.
            return this._methodUICollection.ShowHelp();
        }
        #endregion

        #region IGCRootDataUINotifyUpdate メンバ

        /// <summary>
        /// 外部からUIの妥当性の異常を通知されます。<br />
        /// 異常が発生したIDのUIを取得し対象のUIを前面に表示します。
        /// </summary>
        public void NotifyUpdate()
        {
            // SelectErrorUI changes the collection's displayed UI and returns its device ID, which
            // is then mapped to a category so the matching bar item can be checked and activated.
            string errorUIId = this._methodUICollection.SelectErrorUI();
            string categoryUIId = GetCategoryID(errorUIId);
            Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group = this._expBarSelect.Groups[categoryUIId];
            this._expBarSelect.CheckedItem = group.Items[errorUIId];
            this._expBarSelect.ActiveItem = group.Items[errorUIId];
        }

        /// <summary>
        /// デバイスIDからカテゴリIDを取得します。
        /// </summary>
        /// <param name="deviceID">デバイスID</param>
        /// <returns>カテゴリIDを返します。</returns>
        private string GetCategoryID(string deviceID)
        {
            // Line1 is tested before Line2, so an ID listed in both maps to Line1; an ID found in
            // neither list, known or not, maps to Common.
            if (this._deviceMethodUIData.Line1IdList.Values.Contains(deviceID))
            {
                return DeviceMethodSelectorDataElement.ECategory.Line1.ToString();
            }
            if (this._deviceMethodUIData.Line2IdList.Values.Contains(deviceID))
            {
                return DeviceMethodSelectorDataElement.ECategory.Line2.ToString();
            }
            return DeviceMethodSelectorDataElement.ECategory.Common.ToString();
        }
        #endregion

        /// <summary>
        /// Display names come from MethodUIResources; any category other than Line1 or Line2 gets
        /// the Common title.
        /// </summary>
        private string GetCategoryDiaplayName(DeviceMethodSelectorDataElement.ECategory category)
        {
            if (category == DeviceMethodSelectorDataElement.ECategory.Line1)
            {
                return MethodUIResources.ECategory_Line1;
            }
            if (category == DeviceMethodSelectorDataElement.ECategory.Line2)
            {
                return MethodUIResources.ECategory_Line2;
            }
            return MethodUIResources.ECategory_Common;
        }

        /// <summary>
        /// メソッドXMLのセットをUIコレクション内のデバイスに通知します。
        /// </summary>
        public void NotifyMethodXMLSet()
        {
            // Before the first UpdateUI there is no collection, and the call does nothing.
            if (this._methodUICollection != null)
            {
                this._methodUICollection.NotifyMethodXMLSet();
            }
        }
    }
}
