/*
 * Exposes the autosampler purge command as an action whose availability follows the latest device
 * status. SetDeviceStatus parses status XML into the stored StatusData and raises a change
 * notification. OnValidate reads that snapshot and allows the purge only when the base checks pass
 * and the device is online, not in error, unlocked and clear of the masked status bits.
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
    public class PurgeActionItem : DeviceActionItemBase, IUCGenericItemStatus, IUCGenericItem, IUCGenericItemBase, IUCGenericItemObjectChangedEvent
    {
        private static readonly string ACTION_ID = EnumActionCommand.Purge.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Purge.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Purge;
        /// <summary>
        /// The invariant-culture lookup gives the neutral-resource name whatever the UI culture is,
        /// unlike NAME, which follows the current culture.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Purge", System.Globalization.CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Purge;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Null until the first SetDeviceStatus call, so OnValidate fails before any status
        /// arrives.
        /// </summary>
        private StatusData _status;

        public PurgeActionItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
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

            // Any bit of mask 0x2c blocks the purge: CbmStatus1 = 0x04 gives 0x04 & 0x2c = 0x04,
            // so validation fails, while 0x01 passes.
            if ((_status.CbmStatus1 & 0x2c) != 0)
            {
                return false;
            }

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
            // A root element the serializer cannot read throws here, before _status changes, so
            // the previous snapshot stays.
            if (!statusDataSerializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }
            // A result that is not a StatusData becomes null through the as-cast, which makes
            // OnValidate return false.
            _status = statusDataSerializer.Deserialize(reader) as StatusData;
            base.NotifyChanged();
        }
    }
}
