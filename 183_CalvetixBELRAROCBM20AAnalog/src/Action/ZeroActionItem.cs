/*
 * Defines the Zero device action, which is built like the Free action but bound to the Zero
 * command. The base class gets fixed values: the ID, the localized and invariant names, the
 * description and a non-checked style. SetDeviceStatus parses StatusData XML into the only field.
 * OnValidate then uses that field to allow the action only while the device is online and not
 * key-locked. A new item is therefore unavailable until its first status arrives.
 */
using System;
using System.IO;
using System.Xml.Serialization;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog.Action
{
    /// <summary>
    /// Zeroを実行するアクションのクラスです。<br />
    /// </summary>
    public class ZeroActionItem:DeviceActionItemBase
    {
        /// <summary>
        /// アクションIDの定数
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.Zero.ToString();
        /// <summary>
        /// コマンドIDの定数
        /// </summary>
        private static readonly string COMMAND_ID = EnumActionCommand.Zero.ToString();
        /// <summary>
        /// アクション名の定数
        /// </summary>
        private static readonly string NAME = Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.Action_Name_Zero;
        /// <summary>
        /// アクション名の英語版の定数
        /// </summary>
        private static readonly string EN_NAME = Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.ResourceManager.GetString("Action_Name_Zero", System.Globalization.CultureInfo.InvariantCulture);
        /// <summary>
        /// アクションの説明文の定数
        /// </summary>
        private static readonly string DESCRIPTION = Calvetix.BELRARO.CBM20A.Analog.Properties.Resources.Action_Desc_Zero;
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
        public ZeroActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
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

            // Any connection state other than eOnline makes the Zero action unavailable.
            if (_status.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
            {
                // オンライン以外の場合、発行不可能に
                return false;
            }
            // Key lock is checked only for an online device, and a locked device returns false
            // even when connected.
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
            // This uses the shared static StatusData serializer.
            var serializer = StatusData.Serializer;

            // CanDeserialize examines this reader, and the same reader then feeds Deserialize.
            var statusReader = System.Xml.XmlReader.Create(new StringReader(xmlStatus));
            // A root element that does not match StatusData throws before any state changes, so
            // the old _status is kept.
            if (!serializer.CanDeserialize(statusReader))
            {
                throw ExceptionHelper.CreateArgumentException(
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidStatusXml,
                    true);
            }
            // A non-StatusData result leaves _status null through the as-cast, which disables the
            // action.
            _status = serializer.Deserialize(statusReader) as StatusData;

            // The change notice is sent only after a successful parse.
            NotifyChanged();
        }
    }
}
