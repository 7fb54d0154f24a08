/*
 * The action item for the version screen. It passes a fixed id, localized and invariant names and
 * a description to its base, and holds the configuration and the latest device status.
 * CreateControl builds an AboutUI around a new view model that wraps this item. SetDeviceStatus
 * parses status XML into StatusData, then raises the base change notification and
 * StatusDataChanged. OnValidate enables the action only after a status has arrived whose
 * connection state is not eNotInitialized. The host subscribes to Close, and RequestClose raises
 * it.
 */
using System;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.GenericInterfaces;
using global::Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.UniversalControl.Types;
using global::Calvetix.BELRARO.DataHelper;
using global::Calvetix.BELRARO.CBM20A.CommonData.Resources;
using global::Calvetix.BELRARO.CBM20A.PDA.Properties;

namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    /// <summary>
    /// バージョンの画面UItem
    /// </summary>
    public class AboutUIUItem : RCGenericItem, IUCGenericItemUI, IUCGenericItemObjectClosedEvent, IUCGenericItemStatus, IAboutUIModel<ConfigData, StatusData>
    {
        #region private field
        /// <summary>
        /// RapidControlIFクラス(CreateControlで生成し、インスタンスを保持)
        /// </summary>
        private AboutUI _aboutUI = null;
        /// <summary>
        /// 画面を閉じるときに呼ばれる
        /// </summary>
        private CloseEventHandler _close;
        /// <summary>
        /// 定数データ
        /// </summary>
        private ConfigData _configData;
        /// <summary>
        /// デバイスから取得した現在の情報
        /// </summary>
        private StatusData _statusData;
        /// <summary>
        /// 内部メニューから呼ばれたか
        /// </summary>
        private bool _isInternalUse;

        /// <summary>
        /// OnStatusUpdatedに通知するEventHandler
        /// </summary>
        private EventHandler _statusDataChangedEventHandler;
        #endregion

        #region private field

        private static readonly string ACTION_ID
            = "AboutUI";
        
        private static readonly string NAME
            = Properties.Resources.Action_Name_About;

        /// <summary>
        /// Reads the same resource key with the invariant culture, so this name does not change
        /// with the current UI culture, unlike NAME.
        /// </summary>
        private static readonly string EN_NAME
            = Properties.Resources.ResourceManager.GetString(
                "Action_Name_About",
                System.Globalization.CultureInfo.InvariantCulture);

        private static readonly string DESCRIPTION
             = Properties.Resources.Action_Desc_About;

        private const bool IS_CHECKED_STYLE
            = false;    // checkedの状態なし
        #endregion
        
        #region ctor
        /// <summary>
        /// コンストラクタ
        /// </summary>
        private AboutUIUItem() :
            base( 
                ACTION_ID,
                NAME,
                EN_NAME,
                DESCRIPTION,
                IS_CHECKED_STYLE)
        {
            // This path leaves _configData null, so ConfigData returns null for an item built this
            // way.
            this._isInternalUse = false;
        }

        /// <summary>
        /// カスタムコンストラクタ
        /// </summary>
        /// <param name="configData">定数データ</param>
        /// <param name="isInternalUse">内部メニューから呼ばれたか</param>
        public AboutUIUItem(ConfigData configData,bool isInternalUse)
            : base(
                ACTION_ID,
                NAME,
                EN_NAME,
                DESCRIPTION,
                IS_CHECKED_STYLE)
        {
            this._configData = configData;
            // The flag is passed to each AboutUI created by CreateControl, deciding whether its OK
            // button is removed.
            this._isInternalUse = isInternalUse;
        }
        #endregion

        #region IUCGenericItemUI メンバ

        /// <summary>
        /// 画面を閉じることができるか
        /// バージョン画面はいつでも閉じることができる
        /// </summary>
        /// <returns></returns>
        public bool CanClose()
        {
            return true;
        }

        /// <summary>
        /// タブページに表示されるタイトル
        /// </summary>
        public string Caption
        {
            get { return global::Calvetix.BELRARO.CBM20A.PDA.Properties.Resources.Caption_AboutUI; }
        }

        /// <summary>
        /// IRCIFインスタンスを生成する
        /// </summary>
        /// <returns></returns>
        public IUCIFBase CreateControl()
        {
            // Each call disposes the previous control, and through its OnDispose that control's
            // view model too, so only the newest control and view model are kept alive.
            if (this._aboutUI != null)
            {
                this._aboutUI.Dispose();
            }

            this._aboutUI = new AboutUI(new AboutUIViewModel(this), this._isInternalUse);

            return this._aboutUI;
        }

        /// <summary>
        /// グループデータビュー画面の表示モード
        /// </summary>
        public EUIMode Mode
        {
            get { return EUIMode.NonModal; }
        }

        /// <summary>
        /// Actionの状態を検証する
        /// </summary>
        /// <returns></returns>
        protected override bool OnValidate()
        {
            //未接続の場合は無効
            if (this._statusData == null)
            {
                // Until the first SetDeviceStatus succeeds, no status exists and the action is
                // invalid.
                return false;
            }
            // A status received while the device reports eNotInitialized also keeps the action
            // disabled.
            if (this._statusData.ConnectionState == EDeviceConnectionStates.eNotInitialized)
            {
                return false;
            }
            
            return true;
            
        }
        #endregion

        #region IUCGenericItemObjectClosedEvent メンバ

        /// <summary>
        /// 画面を閉じる時のイベント
        /// </summary>
        public event CloseEventHandler Close
        {
            add
            {
                this._close += value;
            }
            remove
            {
                this._close -= value;
            }
        }

        /// <summary>
        /// デバイスから取得した現在の情報をセットする
        /// </summary>
        /// <param name="xmlStatus">現在の状態情報(XML)</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // If the XML cannot be read, UpdateStatus throws before the assignment, so _statusData
            // keeps its previous value and neither notification is raised.
            this.UpdateStatus(xmlStatus);

            // 通知
            this.NotifyChanged();
            // Runs after the base notification, and only after _statusData has been replaced, so
            // listeners reading StatusData see the new value.
            this.NotifyStatusDataChenged();

        }
        #endregion

        #region private method
        /// <summary>
        /// デバイスのステータスをシリアライズしたXMLを情報に更新する
        /// </summary>
        /// <param name="xmlStatus">デバイスから取得した現在の情報(XML)</param>
        private void UpdateStatus(string xmlStatus)
        {
            using (System.IO.TextReader reader = new System.IO.StringReader(xmlStatus))
            using (System.Xml.XmlReader xmlReader = System.Xml.XmlReader.Create(reader))
            {

                // Deserializing takes the serializer exposed on StatusData; the CanDeserialize
                // check rejects XML it cannot read before any deserialization is tried.
                var ser = StatusData.Serializer;

                if (!ser.CanDeserialize(xmlReader))
                {
                    throw  ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
                }
                // The `as` cast yields null if the result is not a StatusData, and OnValidate then
                // treats the device as not connected.
                this._statusData = ser.Deserialize(xmlReader) as StatusData;
            }
            
            
        }

        /// <summary>
        /// StatusDataChangedが呼ばれたことを、Actionに通知する
        /// </summary>
        private void NotifyStatusDataChenged()
        {
            if (this._statusDataChangedEventHandler == null)
            {
                return;
            }

            // Subscribers receive this item as sender and empty arguments; with no subscribers the
            // early return above skips the call.
            this._statusDataChangedEventHandler(this, EventArgs.Empty);
        }
        #endregion

        #region LCBase領域
        public ConfigData ConfigData
        {
            get { return this._configData; }
        }

        public StatusData StatusData
        {
            get { return this._statusData; }
        }

        /// <summary>
        /// Raises Close for the host with no arguments; with no subscriber, nothing happens.
        /// </summary>
        public void RequestClose()
        {
            if (this._close == null)
                return;
            this._close();
        }

        /// <summary>
        /// Backs the notification raised at the end of SetDeviceStatus.
        /// </summary>
        public event EventHandler StatusDataChanged
        {
            add
            {
                this._statusDataChangedEventHandler += value;
            }
            remove
            {
                this._statusDataChangedEventHandler -= value;
            }
        }
        #endregion

    }
}
