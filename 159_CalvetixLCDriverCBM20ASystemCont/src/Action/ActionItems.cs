/*
 * Turns the system controller's status XML into enabled or disabled states for a set of device
 * actions, and separately pulls out system-check progress for a screen. Each action derives from
 * StatusActionItemBase, whose constructor looks up the display name and description in resources
 * keyed by the command name. SetDeviceStatus parses the XML into _status and raises a change
 * notification. OnValidate then combines the base check, the presence of a status and the
 * subclass's OnValidateStatus rule. The subclasses differ only in their command and that rule,
 * while SystemCheckStatusData parses the same XML on its own and copies only its system-check
 * fields.
 */
using System.Globalization;
using System.IO;
using System.Xml;
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.GenericInterfaces;
using Calvetix.UniversalControl.Types;

namespace Calvetix.LCDriver.CBM20A.SystemController.Action
{
    /// <summary>
    /// システムコントローラの状態 (StatusData の XML) を受けて有効・無効を決めるアクション。
    /// 名称と説明は Properties.Resources の Action_Name_xxx / Action_Desc_xxx (xxx はコマンド名) から取り、
    /// 実行するとコマンド名の要求を ControlIF へ送る。
    /// </summary>
    public abstract class StatusActionItemBase : DeviceActionItemBase, IUCGenericItemStatus
    {
        /// <summary>最後に受けた状態 (未受信の間は null で、アクションは無効)</summary>
        protected StatusData _status;

        /// <summary>
        /// For ActOn the keys are Action_Name_ActOn and Action_Desc_ActOn. The name is fetched
        /// twice, in the current resource culture and in the invariant culture, while the
        /// description is only fetched localized. ResourceManager.GetString yields null for a
        /// missing key.
        /// </summary>
        internal StatusActionItemBase(string actionID, EnumActionCommand command)
            : base(actionID,
                  Properties.Resources.ResourceManager.GetString("Action_Name_" + command, Properties.Resources.Culture),
                  Properties.Resources.ResourceManager.GetString("Action_Name_" + command, CultureInfo.InvariantCulture),
                  Properties.Resources.ResourceManager.GetString("Action_Desc_" + command, Properties.Resources.Culture),
                  false, command.ToString())
        {
        }

        protected override bool OnValidate()
        {
            // The order of the && matters: the null test runs before OnValidateStatus, so subclass
            // rules and IsOperable can dereference _status freely. Every action stays disabled
            // until the first status arrives.
            return base.OnValidate() && _status != null && OnValidateStatus();
        }

        /// <summary>装置状態による可否</summary>
        protected abstract bool OnValidateStatus();

        /// <summary>接続中で、操作ロックされていない</summary>
        protected bool IsOperable
        {
            // Dereferences _status without a check, so it is only valid inside OnValidateStatus or
            // after a status has been set.
            get { return _status.ConnectionState == EDeviceConnectionStates.eOnline && !_status.KeyLock; }
        }

        /// <summary>
        /// ステータスXML文字列の設定。ルート要素が違えば例外で、状態は変えない。
        /// </summary>
        public void SetDeviceStatus(string xmlStatus)
        {
            XmlReader reader = XmlReader.Create(new StringReader(xmlStatus));
            // CanDeserialize checks that the reader is at a root element the serializer accepts.
            // On failure the exception is thrown before _status is touched, so the previous status
            // stays in effect.
            if (!StatusData.Serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            _status = StatusData.Serializer.Deserialize(reader) as StatusData;
            // The notification follows the assignment, so whatever listens reads the new status.
            NotifyChanged();
        }
    }

    /// <summary>エラー解除 (接続中なら可)</summary>
    public class ClearErrorActionItem : StatusActionItemBase
    {
        public ClearErrorActionItem() : base(EnumActionCommand.ClearError.ToString(), EnumActionCommand.ClearError) { }

        protected override bool OnValidateStatus()
        {
            // Unlike most actions, the key lock is ignored here; being online is enough.
            return _status.ConnectionState == EDeviceConnectionStates.eOnline;
        }
    }

    /// <summary>ACT ON (接続中で操作ロックされていないとき)</summary>
    public class ActOnActionItem : StatusActionItemBase
    {
        public ActOnActionItem() : base(EnumActionCommand.ActOn.ToString(), EnumActionCommand.ActOn) { }

        protected override bool OnValidateStatus() { return IsOperable; }
    }

    /// <summary>ACT OFF (接続中で操作ロックされていないとき)</summary>
    public class ActOffActionItem : StatusActionItemBase
    {
        public ActOffActionItem() : base(EnumActionCommand.ActOff.ToString(), EnumActionCommand.ActOff) { }

        protected override bool OnValidateStatus() { return IsOperable; }
    }

    /// <summary>LC停止 (接続中で、データシステムの分析に入っていないとき)</summary>
    public class LCStopActionItem : StatusActionItemBase
    {
        public LCStopActionItem() : base(EnumActionCommand.LCStop.ToString(), EnumActionCommand.LCStop) { }

        protected override bool OnValidateStatus()
        {
            // Stopping is refused while SystemIsReadyForRun is true, and a key lock does not block
            // it.
            return _status.ConnectionState == EDeviceConnectionStates.eOnline && !_status.SystemIsReadyForRun;
        }
    }

    /// <summary>オーブン ON (接続中で操作ロックされていないとき)</summary>
    public class OvenOnActionItem : StatusActionItemBase
    {
        public OvenOnActionItem() : base(EnumActionCommand.OvenOn.ToString(), EnumActionCommand.OvenOn) { }

        protected override bool OnValidateStatus() { return IsOperable; }
    }

    /// <summary>オーブン OFF (接続中で操作ロックされていないとき)</summary>
    public class OvenOffActionItem : StatusActionItemBase
    {
        public OvenOffActionItem() : base(EnumActionCommand.OvenOff.ToString(), EnumActionCommand.OvenOff) { }

        protected override bool OnValidateStatus() { return IsOperable; }
    }

    /// <summary>ポンプ ON (接続中で操作ロックされていないとき)</summary>
    public class PumpOnActionItem : StatusActionItemBase
    {
        public PumpOnActionItem() : base(EnumActionCommand.PumpOn.ToString(), EnumActionCommand.PumpOn) { }

        protected override bool OnValidateStatus() { return IsOperable; }
    }

    /// <summary>ポンプ OFF (接続中で操作ロックされていないとき)</summary>
    public class PumpOffActionItem : StatusActionItemBase
    {
        public PumpOffActionItem() : base(EnumActionCommand.PumpOff.ToString(), EnumActionCommand.PumpOff) { }

        protected override bool OnValidateStatus() { return IsOperable; }
    }

    /// <summary>接続 (ソフトフラグが有効で、接続していないとき)</summary>
    public class ConnectActionItem : StatusActionItemBase
    {
        public ConnectActionItem() : base(EnumActionCommand.Connect.ToString(), EnumActionCommand.Connect) { }

        protected override bool OnValidateStatus()
        {
            // Any state other than eOnline counts as not connected, and the key lock is not
            // consulted.
            return OptionalSettings.Settings.ConnectActionEnabled && _status.ConnectionState != EDeviceConnectionStates.eOnline;
        }
    }

    /// <summary>切断 (ソフトフラグが有効で、接続中かつ操作ロックされていないとき)</summary>
    public class DisconnectActionItem : StatusActionItemBase
    {
        public DisconnectActionItem() : base(EnumActionCommand.Disconnect.ToString(), EnumActionCommand.Disconnect) { }

        protected override bool OnValidateStatus()
        {
            return OptionalSettings.Settings.ConnectActionEnabled && IsOperable;
        }
    }

    /// <summary>システムチェック実行 (非対話アクションが有効で、接続中かつ操作ロックされていないとき)</summary>
    public class DoSystemCheckActionItem : StatusActionItemBase
    {
        /// <summary>
        /// The action ID is the literal "_DoSystemCheck" rather than the command name, but the
        /// resource keys still come from the command, as Action_Name_DoSystemCheck.
        /// </summary>
        public DoSystemCheckActionItem() : base("_DoSystemCheck", EnumActionCommand.DoSystemCheck) { }

        protected override bool OnValidateStatus()
        {
            // Requires Idle, so a check that is already running cannot be started again.
            return OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled && IsOperable
                && _status.SystemCheckRunState == EnumSystemCheckState.Idle;
        }
    }

    /// <summary>システムチェック中断 (非対話アクションが有効で、接続中かつシステムチェック実行中)</summary>
    public class CancelSystemCheckActionItem : StatusActionItemBase
    {
        public CancelSystemCheckActionItem() : base("_CancelSystemCheck", EnumActionCommand.CancelSystemCheck) { }

        protected override bool OnValidateStatus()
        {
            // Cancelling needs only Running and online. The key lock does not prevent it, so a
            // check can be stopped even while operation is locked.
            return OptionalSettings.Settings.NonInteractiveSystemCheckActionEnabled && _status.ConnectionState == EDeviceConnectionStates.eOnline
                && _status.SystemCheckRunState == EnumSystemCheckState.Running;
        }
    }

    /// <summary>
    /// システムチェック画面向けの状態。装置状態 XML からシステムチェックの部分を取り出す。
    /// </summary>
    public class SystemCheckStatusData : SystemCheckStatusDataBase
    {
        protected override void OnSetStatusSettings(string statusXml)
        {
            XmlReader reader = XmlReader.Create(new StringReader(statusXml));
            // Uses the same root-element test as SetDeviceStatus but reports the invalid-request
            // message; on failure no field is changed.
            if (!StatusData.Serializer.CanDeserialize(reader))
            {
                throw ExceptionHelper.CreateArgumentException(CommonData.Resources.MessageString.Exception_InvalidRequestXml, true);
            }
            StatusData status = StatusData.Serializer.Deserialize(reader) as StatusData;

            // Only these five values are copied. The last check's date and result are written into
            // the existing SystemCheckSummary object rather than a new one.
            this.SystemCheckTimeTable = status.SystemCheckTimeTable;
            this.SystemCheckProgress = status.SystemCheckProgress;
            this.SystemCheckRunState = status.SystemCheckRunState;
            this.SystemCheckSummary.DateChecked = status.SystemCheckLastDateChecked;
            this.SystemCheckSummary.Result = status.SystemCheckLastResult;
        }
    }
}
