/*
 * An action item that only carries its identity, names and description for the clear-error command
 * to the base class. It keeps no status and has no validation override, so its enabled state comes
 * entirely from DeviceActionItemBase.
 */
#region Using

using System;
using System.Globalization;
using System.Text;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.PDA.Action;
using Calvetix.BELRARO.CBM20A.PDA.Properties;

#endregion


namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    /// <summary>
    ///     ActionItem class of ClearError.
    /// </summary>
    public class ClearErrorActionItem : DeviceActionItemBase
    {
        #region Private Fields

        /// <summary>
        /// The action ID and command ID are both the same enum name, unlike the system check items,
        /// which use separate literal action IDs.
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.ClearError.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.ClearError.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_ClearError;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_ClearError", CultureInfo.InvariantCulture);  // resx側に英語用の文字を記述すればそちらに切り替わる
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_ClearError;
        private static readonly bool IS_CHECKED_STYLE = false;

        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor of ClearErrorActionItem.
        /// </summary>
        public ClearErrorActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        #endregion
        
    }
}
