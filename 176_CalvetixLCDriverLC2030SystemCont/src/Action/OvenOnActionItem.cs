/*
 * Offers the oven-on action. It is enabled only while the last stored status shows the device
 * online, not key-locked, not powered down and with the oven off. SetDeviceStatus checks the XML
 * root with StatusData's serializer, deserializes and stores the result, and calls NotifyChanged.
 * OnValidate then tests that stored status after the base class check.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.Types;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// オーブン電源ON動作クラス。
    /// </summary>
    public class OvenOnActionItem : DeviceActionItemBase
    {
        private static readonly string ACTION_ID = EnumActionCommand.OvenOn.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.OvenOn.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_OvenOn;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_OvenOn", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_OvenOn;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Null until an accepted status has been deserialized, and OnValidate returns false while
        /// it is null.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// OvenOnActionItemクラスのコンストラクタ。
        /// </summary>
        public OvenOnActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// ボタン押下可能がのチェック。
        /// </summary>
        /// <returns>押下可能かどうか。</returns>
        protected override bool OnValidate()
        {
            if (!base.OnValidate())
                return false;

            if (_status == null)
                return false;

            // 机制中は不可
            if (_status.ConnectionState != EDeviceConnectionStates.eOnline)
                return false;

            // キーロック中のため、不可
            if (_status.KeyLock)
                return false;

            // 電源OFF状態では無効
            if (StatusUIData.IsSystemPowerDown(_status.Status6))
                return false;

            // オーブンがOFF時有効
            if (_status.OvenOn)
                return false;

            // Reached only when OvenOn is false, which is the opposite of OvenOffActionItem's
            // final test, so the two oven items are never both enabled by this flag.
            return true;
        }

        #region IUCGenericItem メンバ

        /// <summary>
        /// ステータス情報をセットする。
        /// </summary>
        /// <param name="xmlStatus">ステータスxml文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            System.Xml.Serialization.XmlSerializer serializer = StatusData.Serializer;
            XmlReader r = XmlReader.Create(new StringReader(xmlStatus));
            // When the root element does not match, the method throws before assigning, so the
            // item keeps validating against the previous status.
            if (!serializer.CanDeserialize(r))
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            // A deserialized object that is not a StatusData leaves the field null, and the action
            // is then disabled.
            this._status = serializer.Deserialize(r) as StatusData;
            this.NotifyChanged();
        }

        #endregion
    }
}
