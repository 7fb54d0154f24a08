/*
 * Offers the LC stop action, which is enabled only while the device reports an LC stop in progress
 * and is not yet ready for a run. SetDeviceStatus deserializes the status XML directly with
 * StatusData's serializer and calls NotifyChanged. OnValidate then reads that stored status after
 * the base class check.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using System.Globalization;
using System.IO;
using System.Xml;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// クラス。
    /// </summary>
    public class LCStopActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        private static readonly string ACTION_ID = EnumActionCommand.LCStop.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.LCStop.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_LCStop;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_LCStop", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_LCStop;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Holds the last deserialized status. It is null before the first call, and OnValidate
        /// returns false while it is null.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// LCStopActionItemクラスのコンストラクタ。
        /// </summary>
        public LCStopActionItem()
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

            // Unlike the oven and pump items, this item does not check key lock, so LC stop can be
            // enabled while the keys are locked.
            if (_status == null)
                return false;

            // 机制中は不可
            if (_status.ConnectionState != EDeviceConnectionStates.eOnline)
                return false;

            // 電源OFF状態では無効
            if (StatusUIData.IsSystemPowerDown(_status.Status6))
                return false;

            // LCStop状態中かつReadyでない状態
            if ((_status.Status1 & (int)EnumOperation.LCStop) == (int)EnumOperation.LCStop && !_status.SystemIsReadyForRun)
                return true;

            // Reached when Status1 lacks some bit of EnumOperation.LCStop or when the system
            // already reports ready for run. The mask test needs every bit of the mask, so a
            // Status1 holding only part of it compares unequal and ends here.
            return false;
        }

        /// <summary>
        /// ステータス情報をセットする。
        /// </summary>
        /// <param name="xmlStatus">ステータスxml文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            System.Xml.Serialization.XmlSerializer serializer = StatusData.Serializer;
            XmlReader r = XmlReader.Create(new StringReader(xmlStatus));
            // CanDeserialize tests whether the reader's root element is one StatusData's
            // serializer can read. On a mismatch it throws before the field is touched, so the
            // previous status is kept.
            if (!serializer.CanDeserialize(r))
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }
            // If deserialization yields something other than StatusData, the field becomes null
            // and OnValidate returns false.
            this._status = serializer.Deserialize(r) as StatusData;
            this.NotifyChanged();
        }
    }
}
