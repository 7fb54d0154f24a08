/*
 * Presents a set of configuration child controls as tabs and converts between their individual XML
 * settings and one combined configuration object. The constructor builds one tab per UserControl
 * entry and wires each child's dirty event to the parent set through SetParent. Create gathers
 * every child's XML into a combined data object, and UpdateUI splits a combined XML back out to
 * the children by key. ValidateConfigSettings builds the combined data with Create and validates
 * that.
 */
using System.Collections.Generic;
using System.Windows.Forms;
using Calvetix.GCGenericUI;
using Calvetix.GCUCDriverDomain;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.UI.ConfigInterfaces;

namespace Calvetix.GCUCDriver
{
    /// <summary>
    /// 全ユーザコントロール格納用
    /// </summary>
    public partial class DefaultCombinedConfigUICtrl : UserControl, ICombinedConfigUIControl
    {
        /// <summary>
        /// コンフィグユーザコントロールテーブル
        /// </summary>
        private Dictionary<string, IUCUIConfigBase> _configUItable = new Dictionary<string, IUCUIConfigBase>();

        /// <summary>
        /// コンフィグユーザコントロール作成クラス
        /// </summary>
        private ICombinedConfigData _defaultData = new DefaultCombinedConfigData();

        /// <summary>
        /// 親のUI
        /// </summary>
        private IUIDirtyFlagReceiver _parentUI;


        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultCombinedConfigUICtrl"/> class.
        /// </summary>
        public DefaultCombinedConfigUICtrl()
        {
            this.InitializeComponent();
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="DefaultCombinedConfigUICtrl"/> class. 
        /// </summary>
        /// <param name="configUItable">
        /// コンフィグユーザコントロールテーブル
        /// </param>
        /// <param name="defaultData">
        /// コンフィグユーザコントロール作成クラス
        /// </param>
        public DefaultCombinedConfigUICtrl(Dictionary<string, IUCUIConfigBase> configUItable, ICombinedConfigData defaultData)
        {
            this.InitializeComponent();

            // Removes the designer's placeholder tab so that only tabs for the table entries
            // remain.
            this._tabControl.TabPages.Clear();

            // Replaces the default factory, so every later CreateChanged call goes through the
            // caller's object.
            this._defaultData = defaultData;

            foreach (KeyValuePair<string, IUCUIConfigBase> pair in configUItable)
            {
                // Every entry is stored, including ones that are not UserControls. Those get no
                // tab but are still read by Create and written by UpdateUI.
                this._configUItable.Add(pair.Key, pair.Value);

                UserControl item = pair.Value as UserControl;
                if (item != null)
                {
                    // TabPages.Add(string) appends a page whose text is the key. The page at
                    // TabCount - 1 is therefore the one just created.
                    this._tabControl.TabPages.Add(pair.Key);

                    item.Dock = DockStyle.Fill;
                    
                    // パネルにタブを追加する
                    this._tabControl.TabPages[this._tabControl.TabCount - 1].Controls.Add(item);

                    this._tabControl.TabPages[this._tabControl.TabCount - 1].AutoScroll = true;

                    // コンフィグインターフェースがモデファイステートの場合にイベントを登録する
                    IUCUIConfigModifyState modifyState = pair.Value as IUCUIConfigModifyState;
                    // Such an entry must also implement IUCUIConfigModifyStateEvents, or the
                    // explicit cast throws InvalidCastException.
                    if (modifyState != null)
                    {
                        ((IUCUIConfigModifyStateEvents)modifyState).DirtyEvent += this.dirtyEventUI_DirtyEvent;
                    }
                }
            }
        }


        /// <summary>
        /// Any child that throws from GetConfigSettings aborts the whole call.
        /// </summary>
        public ICombinedConfigData Create()
        {
            Dictionary<string, string> xmlTable = new Dictionary<string, string>();

            // 各ユーザコントロールの設定をXMLから得る
            foreach (KeyValuePair<string, IUCUIConfigBase> pair in this._configUItable)
            {
                string xml;
                pair.Value.GetConfigSettings(out xml);
                xmlTable.Add(pair.Key, xml);
            }

            return this._defaultData.CreateChanged(xmlTable);
        }

        /// <summary>
        /// UI更新
        /// </summary>
        /// <param name="combinedConfigXML">
        /// コンビネンドコンフィグXML
        /// </param>
        public void UpdateUI(string combinedConfigXML)
        {
            // コンビネンドコンフィグから個別のコンフィグを取得する
            ICombinedConfigData data = this._defaultData.CreateChanged(combinedConfigXML);

            foreach (KeyValuePair<string, IUCUIConfigBase> pair in this._configUItable)
            {
                // 個別のXMLを取得
                string xml = data.GetConfigXML(pair.Key);

                // XMLがガベージの場合もあり得るので必要性チェックを行う
                // 個別のXMLを反映してUIを更新
                if (string.IsNullOrEmpty(xml) == false)
                {
                    // Empty or missing XML leaves that child's current settings untouched.
                    pair.Value.SetConfigSettings(xml);
                }
            }
        }

        /// <summary>
        /// リードオンリー設定
        /// </summary>
        /// <param name="isReadonly">
        /// 読み取り専用の場合[true]
        /// </param>
        public void SetReadOnly(bool isReadonly)
        {
            foreach (KeyValuePair<string, IUCUIConfigBase> pair in this._configUItable)
            {
                UserControl item = pair.Value as UserControl;
                if (item != null)
                {
                    // Entries that are not UserControls are unaffected.
                    item.Enabled = !isReadonly;
                }
            }
        }

        /// <summary>
        /// 設定情報をバリデートする
        /// </summary>
        /// <returns>
        /// 検証OKならばTrue
        /// </returns>
        public bool ValidateConfigSettings()
        {
            // コンビネンド情報作成
            ICombinedConfigData data = this.Create();
            if (data == null)
            {
                // Returns false without showing any message.
                return false;
            }

            // コンビネンド情報のチェック開始
            string message;
            bool ret = data.Validate(out message);
            // The message is shown whenever it is non-empty, even when validation returns true.
            if (string.IsNullOrEmpty(message) == false)
            {
                MessageBox.Show(message);
            }

            return ret;
        }
        /// <summary>
        /// 親をセットします。
        /// </summary>
        /// <param name="parentUI">
        /// 親のUI
        /// </param>
        public void SetParent(IUIDirtyFlagReceiver parentUI)
        {
            this._parentUI = parentUI;
        }

        private void dirtyEventUI_DirtyEvent()
        {
            // Dirty notifications raised before SetParent is called are discarded.
            if (this._parentUI == null)
            {
                return;
            }

            this._parentUI.SetDirty();
        }
    }
}
