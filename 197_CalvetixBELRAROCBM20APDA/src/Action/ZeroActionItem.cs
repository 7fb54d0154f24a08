/*
 * Zero device action that becomes available only after a device status has been supplied as XML.
 * SetDeviceStatus deserializes that XML into _status and raises a change notification, and
 * OnValidate combines the base checks with that stored status to decide whether the action can
 * run.
 */
namespace Calvetix.BELRARO.CBM20A.PDA.Action {
    using System;
    using System.Globalization;
    using Calvetix.UniversalControl.Types;
    using Calvetix.BELRARO.DataHelper;
    using Calvetix.BELRARO.CBM20A.CommonData.Resources;
    using System.Xml;
    using System.Xml.Serialization;
    using System.IO;
    using Calvetix.BELRARO.CBM20A.LCBase;
    using Calvetix.BELRARO.CBM20A.PDA.Properties;

    public class ZeroActionItem : DeviceActionItemBase {

        private static readonly string ACTION_ID = EnumActionCommand.Zero.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Zero.ToString();
        private static readonly string NAME = Resources.Action_Name_Zero;
        /// <summary>
        /// Looked up with the invariant culture, so the English name stays the same whatever UI
        /// culture is active.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Zero", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Resources.Action_Desc_Zero;
        private static readonly bool IS_CHECKED_STYLE = false;
        
        /// <summary>
        /// Null until SetDeviceStatus succeeds, and while it is null OnValidate reports the action
        /// as invalid.
        /// </summary>
        private StatusData _status;

        public ZeroActionItem() : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID){
            //do nothing
        }
        #region DeviceActionItemBase メンバー

        /// <summary>
        /// Valid only when the base check passes, a status exists, the unit is not offline and keys
        /// are not locked; the first failing check returns false.
        /// </summary>
        protected override bool OnValidate() {
            bool baseValid = base.OnValidate();
            if (!baseValid) {
                return false;
            }

            if (_status == null) {
                return false;
            } else {
                //ユニット状態判定
                if (_status.ConnectionState == EDeviceConnectionStates.eOffline) {
                    return false;
                }
                //キーロック判定
                if (_status.KeyLock) {
                    return false;
                }
            }

            return true;
        }

        #endregion

        public void SetDeviceStatus(string xmlStatus) {
            XmlSerializer ss = StatusData.Serializer;
            XmlReader xmlreader = XmlReader.Create(new StringReader(xmlStatus));

            // CanDeserialize checks the root element against the serializer's type, so a mismatch
            // throws before _status is touched.
            if (!ss.CanDeserialize(xmlreader)) {
                throw ExceptionHelper.CreateArgumentException(MessageString.Exception_InvalidStatusXml, true);
            }

            this._status = ss.Deserialize(xmlreader) as StatusData;

            this.NotifyChanged();
        }
    }
}
