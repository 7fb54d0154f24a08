/*
 * An action item enabled only while a system check is running on a connected device and the
 * non-interactive system check option is on. Device status arrives as XML through SetDeviceStatus.
 * The XML is deserialized into StatusData and cached, and then base.NotifyChanged is called.
 * OnValidate reads that cached status, so it returns false until the first status has been set.
 */
#region Using

using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.BELRARO.CBM20A.CommonData;
using static Calvetix.BELRARO.CBM20A.CommonData.OptionalSettings;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.PDA.Properties;
using Calvetix.BELRARO.DataHelper;


#endregion


namespace Calvetix.BELRARO.CBM20A.PDA.Action
{
    /// <summary>
    ///     ActionItem class of CancelSystemCheck.
    /// </summary>
    public class CancelSystemCheckActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        #region Private Fields

        /// <summary>
        /// The action ID is a fixed literal, while the command ID comes from the enum. This keeps
        /// the action ID separate from the command name it sends.
        /// </summary>
        private static readonly string ACTION_ID = "_CancelSystemCheck";
        private static readonly string COMMAND_ID = EnumActionCommand.CancelSystemCheck.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_CancelSystemCheck;
        /// <summary>
        /// Looking the name up with the invariant culture returns the neutral resource text,
        /// independent of the current UI culture.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_CancelSystemCheck", CultureInfo.InvariantCulture);  // resx側に英語用の文字を記述すればそちらに切り替わる
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_CancelSystemCheck;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// This is the last status received. It is null until SetDeviceStatus succeeds, and while
        /// it is null OnValidate reports disabled.
        /// </summary>
        private StatusData _status;


        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor of CancelSystemCheckActionItem.
        /// </summary>
        public CancelSystemCheckActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        #endregion

        #region override methods

        /// <summary>
        ///     Action Enabledの制御
        /// </summary>
        /// <returns>
        ///     Action Enabledの可否
        /// </returns>
        protected override bool OnValidate()
        {
            // The base checks come first, and any one of them failing disables the action.
            if (!base.OnValidate())
            {
                return false;
            }

            //ソフトフラグ、コメントどちらもNG
            if (!OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled)
            {
                return false;
            }

            if (_status == null)
            {
                return false;
            }

            // An offline device can't be cancelled.
            if (_status.ConnectionState == Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOffline)
            {
                return false;
            }

            // Only the Running state enables cancel. Any other run state, including idle, disables
            // it.
            if (_status.SystemCheckRunState != EnumSystemCheckState.Running)
            {
                return false;
            }
			
            return true;
        }


        #endregion
        
        #region IUCGenericItemStatus メンバ

        /// <summary>
        ///     CBM-20A ActionItem 向けステータスXML文字列の設定
        /// </summary>
        /// <param name="xmlStatus">
        ///     ステータスXML文字列
        /// </param>
        public void SetDeviceStatus(string xmlStatus)
        {
            var xs = StatusData.Serializer;

            // CanDeserialize checks whether the reader's root element matches what the StatusData
            // serializer expects.
            var xr = System.Xml.XmlReader.Create(new StringReader(xmlStatus));
            if (!xs.CanDeserialize(xr))
            {
                // Thrown before _status is touched, so invalid XML leaves the previously cached
                // status in place.
                throw ExceptionHelper.CreateArgumentException(Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            
            // The as cast yields null if the result is not a StatusData, which OnValidate then
            // treats as disabled.
            _status = xs.Deserialize(xr) as StatusData;

            // Called only after _status is updated, so anything reacting to the change sees the
            // new status.
            base.NotifyChanged();
        }

        #endregion

    }
}
