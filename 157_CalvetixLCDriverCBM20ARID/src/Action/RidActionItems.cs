using System.Globalization;
using Calvetix.LCDriver.LCBase;

namespace Calvetix.LCDriver.CBM20A.RID.Action
{
    /// <summary>
    /// RIDのアクション実行パッケージの共通部。The action ID and the command sent are the name of
    /// the EnumActionCommand member; name and description come from Action_Name_/Action_Desc_ of
    /// the resources. An action can run once a status was set, the detector is online and its keys
    /// are not locked.
    /// </summary>
    public abstract class RidActionItemBase : DeviceActionItemBase
    {
        private StatusData _status;

        internal RidActionItemBase(EnumActionCommand command)
            : base(command.ToString(),
                   Properties.Resources.ResourceManager.GetString("Action_Name_" + command),
                   Properties.Resources.ResourceManager.GetString("Action_Name_" + command, CultureInfo.InvariantCulture),
                   Properties.Resources.ResourceManager.GetString("Action_Desc_" + command),
                   false, command.ToString())
        {
        }

        /// <summary>
        /// 外部からステータスデータをセットする（XML that the status serializer does not accept
        /// throws and leaves the previous status）
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            System.Xml.XmlReader reader = System.Xml.XmlReader.Create(new System.IO.StringReader(xmlStatus));
            if (!StatusData.Serializer.CanDeserialize(reader))
            {
                throw Calvetix.LCDriver.DataHelper.ExceptionHelper.CreateArgumentException(
                    Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            _status = StatusData.Serializer.Deserialize(reader) as StatusData;
            this.NotifyChanged();
        }

        protected override bool OnValidate()
        {
            if (!base.OnValidate() || _status == null)
            {
                return false;
            }
            return _status.ConnectionState == Calvetix.UniversalControl.Types.EDeviceConnectionStates.eOnline && !_status.KeyLock;
        }
    }

    /// <summary>[ZERO] 検出器のゼロ点調整</summary>
    public class ZeroActionItem : RidActionItemBase
    {
        public ZeroActionItem() : base(EnumActionCommand.Zero) { }
    }

    /// <summary>[BALANCE] 光学バランス調整</summary>
    public class BalanceActionItem : RidActionItemBase
    {
        public BalanceActionItem() : base(EnumActionCommand.Balance) { }
    }

    /// <summary>[PURGE] 参照セルのパージ開始/停止</summary>
    public class RIDPurgeActionItem : RidActionItemBase
    {
        public RIDPurgeActionItem() : base(EnumActionCommand.RIDPurge) { }
    }

    /// <summary>[AUTO PURGE] 参照セルのオートパージ開始/停止</summary>
    public class RIDAutoPurgeActionItem : RidActionItemBase
    {
        public RIDAutoPurgeActionItem() : base(EnumActionCommand.RIDAutoPurge) { }
    }
}
