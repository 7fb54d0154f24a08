/*
 * Defines the device action for the Zero command and decides when it may run. Its identifiers and
 * localized texts go to the base constructor. Validation succeeds only after SetDeviceStatus has
 * stored a status that reports the device online with the front-panel key lock off. Each status
 * update replaces the stored snapshot and raises a change notification so the action's
 * availability can be re-evaluated.
 */
using System;
using System.Globalization;
using System.IO;
using System.Xml;
using System.Xml.Serialization;

using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;

using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.UVD.Action
{
    /// <summary>
    /// 自動原点計算を実行するアクションアイテムのクラスです
    /// </summary>
    public class ZeroActionItem : DeviceActionItemBase
    {
        
        #region property

        private StatusData _status;
        /// <summary>
        /// Action ID and command ID both come from the same enum member, so they are always the
        /// same string.
        /// </summary>
        private static readonly string ACTION_ID = EnumActionCommand.Zero.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Zero.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Zero;
        /// <summary>
        /// Reads the same resource with the invariant culture, so it gives the neutral-language
        /// name whatever the current UI culture, unlike NAME.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Zero", CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Zero;
        private static readonly bool IS_CHECKED_STYLE = false;
        #endregion
    
        /// <summary>
        /// 既定のコンストラクタです
        /// </summary>
        public ZeroActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }
        /// <summary>
        /// アクションの実行条件をチェックします
        /// </summary>
        /// <returns>妥当ならtrue　それ以外はfalse</returns>
        protected override bool OnValidate()
        {
            if (!base.OnValidate())
                return false;
            // Until a status has been received, the action stays unavailable.
            if (_status == null)
                return false;

            // デバイスの接続状態が良好
            if (EDeviceConnectionStates.eOnline != _status.ConnectionState)
                return false;
            // FRONTのキー入力がない
            if (_status.KeyLock)
                return false;

            return true;
        }
        /// <summary>
        /// デバイスのステータスを受信します
        /// </summary>
        /// <param name="xmlStatus">デバイスのステータスXML</param>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlSerializer serializer = StatusData.Serializer;
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            // Rejecting XML the status serializer can't read throws before _status is touched, so
            // the previous snapshot survives.
            if (!serializer.CanDeserialize(reader))
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            // A result of another type becomes null here, which makes OnValidate fail.
            _status = serializer.Deserialize(reader) as StatusData;
            NotifyChanged();
        }
    }
}
