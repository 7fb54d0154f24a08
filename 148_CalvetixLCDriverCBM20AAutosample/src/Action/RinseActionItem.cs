/*
 * Exposes the autosampler rinse command as an action enabled by the current device status. Status
 * arrives as XML through SetDeviceStatus, is stored as a StatusData snapshot and is followed by a
 * change notification. OnValidate checks that snapshot after the base checks and refuses the rinse
 * when the snapshot is missing, offline, in error, key-locked or has any masked status bit set.
 */
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

namespace Calvetix.LCDriver.CBM20A.Autosampler.Action
{
    public class RinseActionItem : DeviceActionItemBase, IUCGenericItemStatus, IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent
    {
        private static readonly string ACTION_ID = EnumActionCommand.Rinse.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Rinse.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Rinse;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Rinse", System.Globalization.CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Rinse;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Stays null until SetDeviceStatus first stores a status, and a null snapshot always fails
        /// validation.
        /// </summary>
        private StatusData _status;

        public RinseActionItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        protected override bool OnValidate()
        {
            if (!base.OnValidate())
            {
                return false;
            }

            if (_status == null)
            {
                return false;
            }

            if (_status.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            if (_status.ErrorState == EDeviceErrorStates.eError)
            {
                return false;
            }

            if (_status.KeyLock)
            {
                return false;
            }

            // 2084 is 0x824 (bits 0x800, 0x20 and 0x04); unlike the purge mask 0x2c it leaves out
            // 0x08 and adds 0x800, so CbmStatus1 = 0x08 still allows a rinse.
            if ((_status.CbmStatus1 & 2084) != 0)
            {
                return false;
            }

            // Bit 0x08 of Status on its own is enough to block the action.
            if ((_status.Status & 0x08) == 0x08)
            {
                return false;
            }

            if ((_status.Status & 6) != 0)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// システム→アクションのデバイスの状態を更新するメソッド
        /// </summary>
        /// <param name="xmlStatus"> Xml形式の状態 </param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer statusDataSerializer = StatusData.Serializer;
            var reader = XmlReader.Create(new StringReader(xmlStatus));
            // Unreadable XML throws before the stored status is replaced, leaving the old snapshot
            // in place.
            if (!statusDataSerializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }
            _status = statusDataSerializer.Deserialize(reader) as StatusData;
            // The notification comes after the store, so anything reading the item during it sees
            // the new status.
            base.NotifyChanged();
        }
    }
}
