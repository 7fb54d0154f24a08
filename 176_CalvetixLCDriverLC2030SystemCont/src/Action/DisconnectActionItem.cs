/*
 * Offers the disconnect action under the same ConnectActionEnabled setting as connect. It requires
 * the base checks to pass and a cached status that is initialized, not offline and not key-locked.
 * Status XML arriving through SetDeviceStatus replaces the cache and calls NotifyChanged.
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
    public class DisconnectActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        private static readonly string ACTION_ID = EnumActionCommand.Disconnect.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Disconnect.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Disconnect;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Disconnect", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Disconnect;
        private static readonly bool IS_CHECKED_STYLE = false;
        private StatusData _status;

        public DisconnectActionItem()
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

            // Only eNotInitialized and eOffline are rejected here, so every other connection state
            // passes on to the key-lock check.
            if (_status.ConnectionState == EDeviceConnectionStates.eNotInitialized)
            {
                return false;
            }

            if (_status.ConnectionState == EDeviceConnectionStates.eOffline)
            {
                return false;
            }

            // Key lock blocks disconnect, while the connect item does not check it.
            if (_status.KeyLock)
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
