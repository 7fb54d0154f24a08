using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using System.Globalization;
using Calvetix.UniversalControl.Types;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.SystemController.Properties;
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.SystemController.Action
{
    using Resources = Calvetix.BELRARO.CBM20A.SystemController.Properties.Resources;
    /// <summary>
    /// [Inherit: DeviceActionItemBase] [Impliment: IRCStaus]
    /// </summary>
    public class LCStopActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// The action id and the command id come from the same enum member, so the framework's
        /// action and the command it sends share one name.
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.LCStop.ToString();

        private static readonly string COMMAND_ID = EnumActionCommand.LCStop.ToString();

        /// <summary>
        /// @brief Name of LC Stop Show.
        /// </summary>
        private static readonly string NAME = Resources.Action_Name_LCStop;

        /// <summary>
        /// @brief Name of LC Stop Show (English).
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_LCStop", CultureInfo.InvariantCulture);

        /// <summary>
        /// @brief Feature of LC STOP.
        /// </summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_LCStop;

        /// <summary>
        /// Shown as a plain command, not a toggle with a checked state.
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Status of device.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// Create the instance of LCStopActionItem class.
        /// </summary>
        public LCStopActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// Verified properly.
        /// </summary>
        /// <returns>Whether it is executable.[true: Executable / false: Not executable]</returns>
        protected override bool OnValidate()
        {
            if (!base.OnValidate())
            {
                return false;
            }

            // No status has been received yet, so the action stays unavailable until the first
            // report arrives.
            if (_status == null)
            {
                return false;
            }

            // Only a failed connection blocks the action here; every other connection state falls
            // through to the flag check.
            if (_status.ConnectionState == EDeviceConnectionStates.eOffline)
            {
                return false;
            }

            // Status1 is read as a flag set, so several bits can be set at once and each is tested
            // with a mask.
            var status1 = (CBMStatus1)_status.Status1;
            // CBMStatus1 (191) has no LCSTOP bit: the None mask always matches, so the action is
            // offered whenever the system is not ready for a run.
            if (((status1 & CBMStatus1.None) == CBMStatus1.None) && !_status.SystemIsReadyForRun)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Set status
        /// </summary>
        /// <param name="xmlStatus">Xml data of status</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            // The same reader is used both to check the root element and to deserialize, so the
            // check must come first and nothing may read from it in between.
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            if (!serializer.CanDeserialize(reader))
            {
                // Rejected input throws before the stored status is touched, so the previous
                // status and its validation result stay in place.
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidRequestXml, true);
            }

            // If the cast yields null, the action becomes unavailable again through the null check
            // in OnValidate.
            _status = serializer.Deserialize(reader) as StatusData;
            // Listeners are notified after the new status is stored, so the revalidation they
            // trigger sees the new values.
            NotifyChanged();
        }
    }
}
