/*
 * An action item for connecting that is enabled only when the connect option is on and the cached
 * device status is not online. Status XML arrives through SetDeviceStatus, is deserialized into
 * StatusData and cached, and then base.NotifyChanged is called. Until the first status arrives,
 * OnValidate returns false.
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
    ///     ActionItem class of Connect.
    /// </summary>
    public class ConnectActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        #region Private Fields

        private static readonly string ACTION_ID = EnumActionCommand.Connect.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Connect.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Connect;
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Connect", CultureInfo.InvariantCulture);  // resx側に英語用の文字を記述すればそちらに切り替わる
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Connect;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// This is the last status received, null until SetDeviceStatus succeeds.
        /// </summary>
        private StatusData _status;


        #endregion

        #region Constructor

        /// <summary>
        ///     Constructor of ConnectActionItem.
        /// </summary>
        public ConnectActionItem()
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
            // The base checks run first, and failing any of them disables connect.
            if (!base.OnValidate())
            {
                return false;
            }

            //ソフトフラグ、コメントどちらもNG
            if (!OptionalSettings.Settings.ConnectActionEnabled)
            {
                return false;
            }

            // Without any status, the connection state is unknown, so the action stays disabled.
            if (_status == null)
            {
                return false;
            }
      
            // Connected時、Action Item を Disable
            if (_status.ConnectionState == Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
            {
                // Only the online state disables connect. Offline and any other state leave it
                // enabled.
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

            // CanDeserialize tests whether the root element matches what the StatusData serializer
            // expects.
            var xr = System.Xml.XmlReader.Create(new StringReader(xmlStatus));
            if (!xs.CanDeserialize(xr))
            {
                // Thrown before _status changes, so a rejected XML string keeps the previous
                // status.
                throw ExceptionHelper.CreateArgumentException(Calvetix.BELRARO.CBM20A.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            
            // The as cast yields null if the result is not a StatusData, which disables the
            // action.
            _status = xs.Deserialize(xr) as StatusData;

            // Called after the cache is updated, so listeners see the new status.
            base.NotifyChanged();
        }

        #endregion

    }
}
