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
    public class PumpOnActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// The action id and the command id share one enum member name.
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.PumpOn.ToString();

        private static readonly string COMMAND_ID = EnumActionCommand.PumpOn.ToString();

        /// <summary>
        /// @brief Name of Power on of Pump Show.
        /// </summary>
        private static readonly string NAME = Resources.Action_Name_PumpOn;

        /// <summary>
        /// @brief Name of Power on of Pump Show (English).
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_PumpOn", CultureInfo.InvariantCulture);

        /// <summary>
        /// @brief Feature of Power on of Pump.
        /// </summary>
        private static readonly string DESCRIPTION = Resources.Action_Desc_PumpOn;

        /// <summary>
        /// Shown as a plain command, not a toggle with a checked state.
        /// </summary>
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Status of device.
        /// </summary>
        private StatusData _status;

        /// <summary>
        /// Create the instance of PumpOnActionItem class.
        /// </summary>
        public PumpOnActionItem()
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

            // Without a status report the action is never offered.
            if (_status == null)
            {
                return false;
            }

            // Only a failed connection blocks the action; other connection states pass this check.
            if (_status.ConnectionState == EDeviceConnectionStates.eOffline)
            {
                return false;
            }

            // A key lock on the device blocks powering the pump on.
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
            // The reader is checked and deserialized in that order, so it must stay unread in
            // between.
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            if (!serializer.CanDeserialize(reader))
            {
                // Invalid XML throws and leaves the earlier status unchanged.
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }

            // If the cast fails, the status becomes null and the action is disabled until a valid
            // report arrives.
            _status = serializer.Deserialize(reader) as StatusData;
            // Notification comes after storing the status, so revalidation uses the new values.
            NotifyChanged();
        }
    }
}
