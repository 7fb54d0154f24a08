/*
 * Decides whether the Zero action may run and holds the device status it decides on.
 * SetDeviceStatus parses a status XML string into _status and then calls NotifyChanged. OnValidate
 * reads that stored status, so the action stays unavailable until a status has been set.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Calvetix.LCDriver.CBM20A.FLD.Properties;
using Calvetix.LCDriver.CommonData.Resources;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.FLD.Action
{
    /// <summary>
    /// Zeroが実行可能かを判定して、Zeroを実行するアクション実行パッケージ
    /// FLD用にパラメータを分離したのでFLDでOverrideしています。
    /// </summary>
    public class ZeroActionItem : DeviceActionItemBase
    {
        #region Constants and fields

        /// <summary>
        /// The action ID and the command ID are both the enum member name "Zero".
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.Zero.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Zero.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Zero;
        /// <summary>
        /// The English name is read with the invariant culture, while NAME uses whatever resource
        /// culture is in effect.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Zero", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Zero;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Holds the last status parsed by SetDeviceStatus. It is null until then, and a null
        /// status makes OnValidate return false.
        /// </summary>
        private StatusData _status;

        #endregion

        #region Constructors

        public ZeroActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        #endregion

        #region Public methods

        /// <summary>
        /// 外部からステータスデータをセットする。
        /// </summary>
        /// <param name="xmlStatus">ステータスデータのXML文字列</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            // The XML root is checked against StatusData before deserializing from the same
            // reader. A mismatch throws an argument exception and leaves the previous status in
            // place.
            if(!serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }
            // The 'as' cast yields null if the result is not a StatusData, and OnValidate treats
            // that as not runnable.
            this._status = serializer.Deserialize(reader) as StatusData;

            NotifyChanged();
        }

        #endregion

        #region Protected methods

        /// <summary>
        /// 実行可能か判断する
        /// </summary>
        protected override bool OnValidate()
        {
            // Zero may run only when the base checks pass, a status exists, the device is online
            // and the key lock is off. The first check that fails returns false.
            if (!base.OnValidate())
            {
                return false;
            }

            if (this._status == null)
            {
                return false;
            }

            if (this._status.ConnectionState != Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline)
            {
                return false;
            }

            if (this._status.KeyLock)
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
