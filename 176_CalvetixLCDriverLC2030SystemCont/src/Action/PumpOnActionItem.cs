/*
 * Offers the pump-on action. It is enabled only while the last stored status shows the device
 * online, not key-locked, not powered down and with the pump off. SetDeviceStatus parses the XML
 * with XmlUtil.TryParse, keeps the StatusData and calls NotifyChanged. OnValidate applies its
 * checks to that kept status after the base class check.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.Types;
using System.Globalization;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// ポンプ電源ONクラス。
    /// </summary>
    public class PumpOnActionItem : DeviceActionItemBase
    {
        private static readonly string ACTION_ID = EnumActionCommand.PumpOn.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.PumpOn.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_PumpOn;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_PumpOn", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_PumpOn;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Null before the first valid status and after any failed parse, and OnValidate returns
        /// false while it is null.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// PumpOnActionItemクラスのコンストラクタ。
        /// </summary>
        public PumpOnActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// ボタン押下可能かどうかのチェック。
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

            // ポンプがOFF時有効
            if (_status.PumpOn)
                return false;

            // Reached only when PumpOn is false, the opposite of PumpOffActionItem's final test,
            // so only one of the two pump items can pass on this flag.
            return true;
        }

        #region IUCGenericItem メンバ

        /// <summary>
        /// ステータス情報をセットする。
        /// </summary>
        /// <param name="xmlStatus">ステータスxml文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            object status = null;
            XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out status);
            // Both an unparsable string and a non-StatusData object end as null. Because the
            // assignment comes first, the exception leaves the field null rather than keeping the
            // earlier status.
            this._status = status as StatusData;
            if (this._status == null)
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            this.NotifyChanged();
        }
        #endregion
    }
}
