/*
 * Defines the ZERO FREE direct action. The base class receives fixed IDs and texts.
 * SetDeviceStatus replaces the stored status with one parsed from XML, and OnValidate reads that
 * stored status to decide whether the action can run.
 */
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.Analog.Action
{
    /// <summary>
    /// ZERO FREE Actionクラスです（ゼロ点補正の取消し）。Same rules as ZeroActionItem.
    /// </summary>
    public class FreeActionItem : DeviceActionItemBase
    {
        private static readonly string ACTION_ID = EnumActionCommand.Free.ToString();
        private static readonly string COMMAND_ID = EnumActionCommand.Free.ToString();
        private static readonly string NAME = Properties.Resources.Action_Name_Free;
        /// <summary>
        /// Read with InvariantCulture so the English name is the neutral-resource text, while NAME
        /// follows the current UI culture.
        /// </summary>
        private static readonly string EN_NAME = Properties.Resources.ResourceManager.GetString("Action_Name_Free", System.Globalization.CultureInfo.InvariantCulture);
        private static readonly string DESCRIPTION = Properties.Resources.Action_Desc_Free;
        private static readonly bool IS_CHECKED_STYLE = false;

        private StatusData _status;

        public FreeActionItem()
            : base(ACTION_ID, NAME, EN_NAME, DESCRIPTION, IS_CHECKED_STYLE, COMMAND_ID)
        {
        }

        /// <summary>
        /// Executable only with a status received, the device online and the keys not locked.
        /// </summary>
        protected override bool OnValidate()
        {
            // The base check runs first, and the null test short-circuits before _status is
            // dereferenced.
            if (!base.OnValidate() || _status == null)
            {
                return false;
            }
            return _status.ConnectionState == Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline && !_status.KeyLock;
        }

        /// <summary>
        /// デバイス状態情報をセットする（XML that the status serializer does not accept throws and
        /// leaves the previous status）
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            // A single reader serves both calls: CanDeserialize checks the root element against
            // StatusData's ADStatus root, and Deserialize then reads the document.
            System.Xml.XmlReader xmlR = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlStatus));
            if (!StatusData.Serializer.CanDeserialize(xmlR))
            {
                throw Calvetix.LCDriver.DataHelper.ExceptionHelper.CreateArgumentException(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            _status = StatusData.Serializer.Deserialize(xmlR) as StatusData;
            // Raised only after the new status is stored, so listeners see it; a rejected XML
            // throws before this and notifies nobody.
            this.NotifyChanged();
        }
    }
}
