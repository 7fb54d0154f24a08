/*
 * Offers the oven-off action. It is enabled only while the last stored status shows the device
 * online, not key-locked, not powered down and with the oven on. SetDeviceStatus checks and
 * deserializes the status XML, replaces the stored StatusData and calls NotifyChanged. OnValidate
 * evaluates that stored status after the base class check.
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
    /// クラス。
    /// </summary>
    public class OvenOffActionItem : DeviceActionItemBase
    {
        private static readonly string ACTION_ID = EnumActionCommand.OvenOff.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.OvenOff.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_OvenOff;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_OvenOff", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_OvenOff;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Null until the first accepted status, and OnValidate returns false while it is null.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// OvenOffActionItemクラスのコンストラクタ。
        /// </summary>
        public OvenOffActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// ボタン押下可能がのチェック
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

            // オーブンがONでない
            if (!_status.OvenOn)
                return false;

            // This is the opposite final test to OvenOnActionItem, so for a given OvenOn value
            // exactly one of the two oven items gets past it.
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
            // XML whose root StatusData's serializer cannot read throws here and leaves the
            // previous status in place, so validation keeps using that earlier status.
            if (!serializer.CanDeserialize(r))
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            // A non-StatusData result from Deserialize sets the field to null, which disables the
            // action.
            this._status = serializer.Deserialize(r) as StatusData;
            this.NotifyChanged();
        }

        #endregion
    }
}
