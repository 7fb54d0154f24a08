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
    public class OvenOffActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// The action id and the command id share one enum member name.
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.OvenOff.ToString();

        private static readonly string COMMAND_ID = EnumActionCommand.OvenOff.ToString();

        /// <summary>
        /// @brief Name of Stop heating of Oven Show.
        /// </summary>
        private static readonly string NAME = Resources.Action_Name_OvenOff;

        /// <summary>
        /// @brief Name of Stop heating of Oven Show(English).
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_OvenOff", CultureInfo.InvariantCulture);

        /// <summary>
        /// @brief Feature of Stop heating of Oven.
        /// </summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_OvenOff;

        /// <summary>
        /// Shown as a plain command, not a toggle with a checked state.
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Status of device.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// Create the instance of OvenOffActionItem class.
        /// </summary>
        public OvenOffActionItem()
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

            // Only a failed connection blocks the action; other connection states may still allow
            // it.
            if (_status.ConnectionState == EDeviceConnectionStates.eOffline)
            {
                return false;
            }

            // A key lock on the device blocks switching the oven off, even while it is connected.
            if (_status.KeyLock)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Set status
        /// </summary>
        /// <param name="xmlStatus">Xml data of status</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            // The reader is checked and then deserialized in that order, so it must not be read
            // anywhere in between.
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            if (!serializer.CanDeserialize(reader))
            {
                // Invalid XML throws here and keeps the previously stored status.
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }

            // If the cast fails, the status becomes null and the action is disabled until a valid
            // report arrives.
            _status = serializer.Deserialize(reader) as StatusData;
            // Notification follows the assignment so that revalidation uses the new status.
            NotifyChanged();
        }
    }
}
