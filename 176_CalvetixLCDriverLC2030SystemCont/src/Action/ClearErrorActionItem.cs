/*
 * Declares the clear-error device action by passing its identifiers, localized and
 * invariant-culture names, and description to DeviceActionItemBase.
 */
using System;
using System.Globalization;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.LCDriver.LC2030.SystemController.Properties;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    public class ClearErrorActionItem : DeviceActionItemBase
    {
        /// <summary>
        /// The action and command identifiers are the same string here, unlike the system-check
        /// items, which prefix the action identifier with an underscore.
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.ClearError.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.ClearError.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_ClearError;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_ClearError", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_ClearError;
        private static readonly bool IS_CHECKED_STYLE = false;

        public ClearErrorActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }
    }
}
