/*
 * Enables the non-interactive system-check action only for an idle, healthy, online device. Status
 * XML from SetDeviceStatus is cached, and OnValidate reads that cache after the base check and the
 * NonInteractiveSystemCheckActionEnabled setting.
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
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.LCDriver.CommonData;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public class DoSystemCheckActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        #region 定数
        /// <summary>
        /// The underscore-prefixed ACTION_ID keeps the item identifier distinct from the COMMAND_ID
        /// string sent to the base.
        /// </summary>
        private static readonly string ACTION_ID = "_" + EnumActionCommand.DoSystemCheck.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.DoSystemCheck.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_DoSystemCheck;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_DoSystemCheck", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_DoSystemCheck;
        private static readonly bool IS_CHECKED_STYLE = false; 
        #endregion

        private StatusData _status;

        public DoSystemCheckActionItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// Every condition must hold: a status is cached, with no error or busy flag, zero
        /// ErrorStatus and NotReadyStatus, online, no key lock and not powered down. For example,
        /// an online device with NotReadyStatus 1 gives false.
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

            if (_status.IsError)
            {
                return false;
            }

            if (_status.IsBusy)
            {
                return false;
            }

            if (_status.ErrorStatus != 0)
            {
                return false;
            }

            if (_status.NotReadyStatus != 0)
            {
                return false;
            }

            if (_status.ConnectionState != EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            if (_status.KeyLock)
            {
                return false;
            }

            if (StatusUIData.IsSystemPowerDown(_status.Status6))
            {
                return false;
            }

            return true;
        }

        #region IUCGenericItemStatus メンバー

        /// <summary>
        /// Throws the ExceptionHelper argument exception when StatusData cannot read the XML root.
        /// A valid string replaces _status and calls NotifyChanged.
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
