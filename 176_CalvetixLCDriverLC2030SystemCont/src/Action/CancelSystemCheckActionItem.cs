/*
 * Enables the cancel-system-check action only while the device's system check is running. That
 * requires the base checks and the NonInteractiveSystemCheckActionEnabled setting to pass, and a
 * cached status showing the device online and not powered down. Status XML arriving through
 * SetDeviceStatus replaces the cache and calls NotifyChanged.
 */
using System;
using System.Globalization;
using System.Runtime.InteropServices;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.DataHelper;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using System.Xml;
using System.Xml.Serialization;
using System.IO;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public class CancelSystemCheckActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// ACTION_ID adds a leading underscore to the command name, so the item identifier differs
        /// from the COMMAND_ID string passed to the base.
        /// </summary>
        private static readonly string ACTION_ID = "_" + EnumActionCommand.CancelSystemCheck.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.CancelSystemCheck.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_CancelSystemCheck;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_CancelSystemCheck", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_CancelSystemCheck;
        private static readonly bool IS_CHECKED_STYLE = false;
        private StatusData _status;

        public CancelSystemCheckActionItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// A null status, which is the case before the first SetDeviceStatus, disables the action.
        /// The final check requires SystemCheckRunState to be exactly Running.
        /// </summary>
        protected override bool OnValidate()
        {
            if (!base.OnValidate())
            {
                return false;
            }

            if (!OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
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

            if (StatusUIData.IsSystemPowerDown(_status.Status6))
            {
                return false;
            }

            return _status.SystemCheckRunState == EnumSystemCheckState.Running;                        
        }

        #region IUCGenericItemStatus メンバー

        /// <summary>
        /// Throws the ExceptionHelper argument exception when StatusData cannot read the XML root.
        /// A valid string replaces _status as a whole.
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
