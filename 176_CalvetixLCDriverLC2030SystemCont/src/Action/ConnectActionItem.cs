/*
 * Offers the connect action only when the base checks pass, ConnectActionEnabled is set, and the
 * cached status shows a device that is initialized but not online. SetDeviceStatus replaces that
 * cache from status XML and calls NotifyChanged, and a null cache before the first status disables
 * the action.
 */
using System;
using System.Globalization;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public class ConnectActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        private static readonly string ACTION_ID = EnumActionCommand.Connect.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Connect.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Connect;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Connect", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Connect;
        private static readonly bool IS_CHECKED_STYLE = false;

        private StatusData _status;

        public ConnectActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        protected override bool OnValidate()
        {
            if (!base.OnValidate())
            {
                return false;
            }

            if (!CommonData.OptionalSettings.Settings.ConnectActionEnabled)
            {
                return false;
            }

            if (_status == null)
            {
                return false;
            }

            // eNotInitialized and eOnline both disable the action, and any other state enables it.
            // For example, an eOffline status with the setting on gives true.
            if (_status.ConnectionState == EDeviceConnectionStates.eNotInitialized)
            {
                return false;
            }
            if (_status.ConnectionState == EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            return true;
        }

        #region IUCGenericItemStatus メンバー

        /// <summary>
        /// Throws the ExceptionHelper argument exception when StatusData cannot read the XML root.
        /// Otherwise the cache is replaced.
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));

            if (!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }

            _status = serializer.Deserialize(reader) as StatusData;
            NotifyChanged();
        }
        #endregion
    }
}
