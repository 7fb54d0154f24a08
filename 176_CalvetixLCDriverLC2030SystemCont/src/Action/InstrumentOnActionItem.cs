/*
 * Offers the instrument power-on command as a device action whose enablement depends on the last
 * StatusData parsed by SetDeviceStatus. OnValidate first defers to the base class. It then
 * requires a parsed status that is online, not key-locked and not in standby, with Status6 flags
 * that allow a power command. SetDeviceStatus parses the XML, stores the result and calls
 * NotifyChanged so the item can be validated again.
 */
using Calvetix.LCDriver.CommonData;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LC2030.SystemController.Properties;
using Calvetix.LCDriver.LCBase;
using Calvetix.UniversalControl.Types;
using System.Globalization;
using System.Windows.Forms;

namespace Calvetix.LCDriver.LC2030.SystemController.Action
{
    /// <summary>
    /// クラス。
    /// </summary>
    public class InstrumentOnActionItem : DeviceActionItemBase
    {
        private static readonly string ActionID = EnumActionCommand.InstrumentOn.ToString();
        private static readonly string ActionCommandID = EnumActionCommand.InstrumentOn.ToString();
		private static readonly string ActionName = Properties.Resources.Action_Name_InstrumentOn;
		private static readonly string ActionNameEn = Properties.Resources.ResourceManager.GetString("Action_Name_InstrumentOn", CultureInfo.InvariantCulture);
        private static readonly string ActionDesctiption = Properties.Resources.Action_Desc_InstrumentOn;
        private static readonly bool isCheckStyle = false;
        
        /// <summary>
        /// Null until a valid status is parsed, and set back to null when parsing fails. OnValidate
        /// returns false while it is null.
        /// </summary>
        private StatusData _statusData;

        /// <summary>
        /// InstrumentOnActionItemクラスのコンストラクタ。
        /// </summary>
        public InstrumentOnActionItem()
            : base(ActionID, ActionName, ActionNameEn, ActionDesctiption, isCheckStyle, ActionCommandID)
        {
        }

        /// <summary>
        /// ボタンが有効であるかどうかの検証を行います。
        /// </summary>
        /// <returns></returns>
        protected override bool OnValidate()
        {
            if (!base.OnValidate())
                return false;
            if (_statusData == null)
                return false;
            if (_statusData.ConnectionState != EDeviceConnectionStates.eOnline)
                return false;
            if (_statusData.KeyLock)
            {
                return false;
            }
            // The standby run state disables this action regardless of what the Status6 flags say.
            if (_statusData.RunState == EDeviceRunStates.eRStandby)
            {
                return false;
            }

            if (!EnablePowerCommand(_statusData.Status6))
                return false;

            return true;
        }

        /// <summary>
        /// 電源ON制御が有効かどうかを返します。
        /// </summary>
        /// <param name="status6">ステータス6ビット情報</param>
        /// <returns>電源ON制御が有効かどうか</returns>
        private bool EnablePowerCommand(int status6)
        {
            // Unlike the power-off item, ShutdownSequencing is not tested here, so only
            // Initializing or PowerDown block the command. Example: a word with only
            // ShutdownSequencing set gives zero after the AND, and the method returns true.
            CBMStatus6 status = (CBMStatus6)status6;

            // 電源制御実行中 または スタンバイ中なら 押下不可
            if ((status & (CBMStatus6.Initializing
                | CBMStatus6.PowerDown)) != 0)
            {
                return false;
            }

            return true;
        }


        /// <summary>
        /// ステータス情報をセットする。
        /// </summary>
        /// <param name="xmlStatus"></param>
        public void SetDeviceStatus(string xmlStatus)
        {
            object status = null;
            XmlUtil.TryParse(xmlStatus, StatusData.Serializer, out status);
            // The as-cast turns both a failed parse and a non-StatusData result into null. The
            // field is overwritten before the check, so the old status is already gone when the
            // exception is thrown.
            this._statusData = status as StatusData;
            if (this._statusData == null)
            {
                throw ExceptionHelper.CreateArgumentException(Calvetix.LCDriver.CommonData.Resources.MessageString.Exception_InvalidStatusXml, true);
            }
            this.NotifyChanged();
        }
    }
}
