/*
 * Offers the disconnect command and enables it only while the device is online and not key-locked,
 * under the same ConnectActionEnabled option that governs connecting. SetDeviceStatus caches each
 * status XML as StatusData and calls NotifyChanged to re-run OnValidate. A status that fails to
 * deserialize throws and leaves the previous one in effect.
 */
using System.Globalization;
using System.Xml.Serialization;
using System.IO;
using System.Xml;
using Calvetix.BELRARO.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    using Resources = Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources;
    /// <summary>
    /// 切断アクション
    /// </summary>
    public class DisconnectActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// コンポーネントに付与される一意なID
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.Disconnect.ToString();

        /// <summary>
        /// デバイスコントロールコマンド
        /// </summary>
        private static readonly string COMMAND_ID = EnumActionCommand.Disconnect.ToString();

        /// <summary>
        /// 表示名（日本語）
        /// </summary>
        private static readonly string NAME = Resources.Action_Name_Disconnect;

        /// <summary>
        /// 表示名（英語）
        /// </summary>
        private static readonly string EN_NAME = Resources.ResourceManager.GetString("Action_Name_Disconnect", CultureInfo.InvariantCulture);

        /// <summary>
        /// ツールチップ
        /// </summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_Disconnect;

        /// <summary>
        /// チェックマーク表示の有無
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Null until the first status arrives; OnValidate returns false while it is null.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DisconnectActionItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE,COMMAND_ID)
        {
        }

        /// <summary>
        /// 実行可否を判定して、IsEnabledを更新
        /// </summary>
        protected override bool OnValidate()
        {
            //　継承元の条件を判定
            if ( base.OnValidate() == false )
            {
                //　条件を満たさない
                return false;
            }

            // 接続ボタンと接続ボタン許可設定は連動させる（実装元は接続許可設定がなければ接続させない）
            // 非接続アクションが接続アクションに反して非設定であれば表示させない仕様としているが、
            // 実行可能条件を明確にするためここで実行不可処理を挟む
            if(!OptionalSettings.Settings.ConnectActionEnabled)
            {
                // Turning ConnectActionEnabled off therefore disables connect and disconnect
                // together.
                return false;
            }
            
            if ( this._status == null )
            {
                //　まだステータスを受け取っていないので無効
                return false;
            }

            // Only eOffline blocks here, while connect is blocked only by eOnline. For an online
            // or offline device, the two items are never enabled together.
            if ( this._status.ConnectionState == EDeviceConnectionStates.eOffline )
            {
                //　未接続なら実行不可
                return false;
            }
            //キーロック中は、実行できない
            if(this._status.KeyLock)
            {
                //キーロック中であれば実行不可
                return false;
            }
            // Enabled once the device is connected and unlocked; for example, online with KeyLock
            // false returns true.
            return true;
        }

        #region Controller <=> SystemController 用のIFオペレーション

        /// <summary>
        /// 本体 ⇒ SimulatorController用
        /// status.xmlを受け取る
        /// </summary>
        /// <param name="xmlStatus">装置のstatus.xml</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            using (TextReader textReader = new StringReader(xmlStatus))
            {
                using (XmlReader reader = XmlReader.Create(textReader))
                {
                    // On a root mismatch the exception keeps the earlier status and skips
                    // NotifyChanged, so the enabled state is unchanged.
                    if (!serializer.CanDeserialize(reader))
                    {
                        throw ExceptionHelper.CreateArgumentException( Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true );
                    }
                    this._status = (StatusData)serializer.Deserialize(reader);
                }
            }

            this.NotifyChanged();     // OnValidate()を呼び出す
        }

        #endregion
    }
}
