/*
 * Defines the Free device action, which the UI can offer only when the last device status says the
 * device is online and unlocked. The constructor passes fixed values to the base class: the action
 * and command IDs, the localized name, the invariant-culture name, the description and a
 * non-checked style. The only state is the StatusData that SetDeviceStatus parses from XML.
 * OnValidate reads that state, so the action stays unavailable until a status has been set. Each
 * successful update ends with NotifyChanged.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog.Action
{
    /// <summary>
    /// Freeを実行するアクションのクラスです。<br />
    /// </summary>
    public class FreeActionItem:DeviceActionItemBase
    {
        /// <summary>
        /// アクションIDの定数
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.Free.ToString();
        /// <summary>
        /// コマンドIDの定数
        /// </summary>
        private static readonly string COMMAND_ID = EnumActionCommand.Free.ToString();
        /// <summary>
        /// アクション名の定数
        /// </summary>
        private static readonly string NAME = Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.Action_Name_Free;
        /// <summary>
        /// アクション名の英語版の定数
        /// </summary>
        private static readonly string EN_NAME = Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.ResourceManager.GetString("Action_Name_Free", System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// アクションの説明文の定数
        /// </summary>
        private static readonly string DESCRIPTION = Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.Action_Desc_Free;
        /// <summary>
        /// ステータス表示のON/OFF識別フラグの定数
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        #region プライベートメンバー変数

        /// <summary>
        /// デバイスステータスを格納するステータスデータクラス
        /// </summary>
        private StatusData _status;

        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public FreeActionItem()
            :base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE,COMMAND_ID)
        {
        }

        #region protectedメソッド

        /// <summary>
        /// アクション要求が発行可能かどうかを決定します。<br />
        /// </summary>
        /// <returns>アクション要求が発行可能ならtrue、不可能ならfalse。</returns>
        /// <remarks>ステータスが入っていて、オンライン状態で、キーロック解除中の場合、発行可能です</remarks>
        protected override bool OnValidate()
        {
            // 基本クラスのチェック結果がfalseの場合
            if (!base.OnValidate())
                return false;

            // ステータス情報がない場合、発行不可能に
            if (_status == null)
                return false;

            // Only eOnline lets the action be issued, and any other connection state blocks it.
            if (_status.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
            {
                // オンライン以外の場合、発行不可能に
                return false;
            }
            // This test runs after the connection test, so a device that is online but key-locked
            // still returns false.
            if (_status.KeyLock == true)
            {
                // キーロック中の場合、発行不可能に
                return false;
            }

            // それ以外の場合は、発行可能
            return true;
        }

        #endregion

        /// <summary>
        /// デバイスステータスをセットする
        /// </summary>
        /// <param name="xmlStatus">デバイスステータスが格納されたStatusData構造体のXML</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            // The serializer is the one shared static StatusData instance, not a new one per call.
            var serializer = StatusData.Serializer;

            // The same reader is used first for CanDeserialize and then for Deserialize.
            var statusReader = System.Xml.XmlReader.Create(new StringReader(xmlStatus));
            // XML whose root does not fit StatusData is rejected here, before _status is touched,
            // so the previous status stays in place.
            if (!serializer.CanDeserialize(statusReader))
            {
                throw ExceptionHelper.CreateArgumentException(
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidStatusXml,
                    true);
            }
            // If the result is not a StatusData, the as-cast leaves _status null, and OnValidate
            // then returns false.
            _status = serializer.Deserialize(statusReader) as StatusData;

            // This is reached only after _status has been replaced, so listeners see the new
            // status.
            NotifyChanged();
        }
    }
}
