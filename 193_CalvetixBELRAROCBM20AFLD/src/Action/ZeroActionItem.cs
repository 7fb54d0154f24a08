/*
 * Represents the zero-set action as a device action item whose availability follows the latest
 * device status. SetDeviceStatus turns a status XML string into a StatusData object, stores it and
 * then calls NotifyChanged, and OnValidate reads that stored object. The action therefore cannot
 * become valid until at least one status has been delivered.
 */
using System;
using System.Globalization;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.DataHelper;
using System.Xml.Serialization;
using System.Xml;
using System.IO;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;
using Calvetix.BELRARO.CBM20A.FLD.Properties;

namespace Calvetix.BELRARO.CBM20A.FLD.Action
{
    /// <summary>
    /// ゼロセット処理と制御状態のアイテム
    /// </summary>
    public class ZeroActionItem : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>
        /// Both IDs come from the same enum member, so they are the same string, and it is also the
        /// string that ActionRequestHandler.ExecuteAction checks for.
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.Zero.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Zero.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Zero;
        /// <summary>
        /// Looked up with the invariant culture, so this always returns the neutral resource text,
        /// whatever the current UI culture is.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Zero", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Zero;
        private static readonly bool IS_CHECKED_STYLE = false;

        /// <summary>
        /// Replaced as a whole on every successful SetDeviceStatus call.
        /// </summary>
        private StatusData _status = null;

        public ZeroActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {

        }
                
        /// <summary>
        /// The action stays invalid until SetDeviceStatus has stored a status, and again whenever
        /// the device is not online or is key-locked.
        /// </summary>
        protected override bool OnValidate()
        {
            // The base rules are checked first, and the device checks below can only narrow them.
            if (!base.OnValidate())
                return false;

            if (this._status == null)
                return false;

            if (this._status.ConnectionState != EDeviceConnectionStates.eOnline)
                return false;

            if (this._status.KeyLock == true)
                return false;

            return true;
        }

        /// <summary>
        /// Device Status データを更新する
        /// </summary>
        /// <param name="xmlStatus">更新した値</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            // The reader wraps the raw string, and CanDeserialize and Deserialize then share this
            // same reader.
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));

            // A root element that StatusData cannot read throws here, and the previously stored
            // status is kept.
            if (!serializer.CanDeserialize(reader))
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml,true);

            // If the result is not a StatusData, "as" yields null, which leaves the action
            // invalid.
            this._status = serializer.Deserialize(reader) as StatusData;

            // The status is stored before notifying, so anything that reacts to the change already
            // sees the new value.
            base.NotifyChanged();
        }
    }
}
