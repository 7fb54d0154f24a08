/*
 * Sets an integer flag to 1 when a solvent bottle's remaining amount is below the alarm fraction
 * of its capacity, and to 0 otherwise. Update reads the remaining amount from an integer status
 * key value. It then reads and parses the MobilePhaseSettings string from the solvent setting
 * resource and takes the entry for the pump. From that entry it uses the capacity of the bottle
 * chosen by the port number. A missing control, property or remaining value logs a warning; a
 * missing direct-control interface or settings string returns silently, leaving the property
 * unchanged.
 */
using Dionex.Chromeleon;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;
using Calvetix.ChromeleonLCDriver.CBM20A.Property;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// 液量減少警告
    /// </summary>
    internal class CMSolventUnderAlarmLevelProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// ConTa液量値、設定値取得用コントロール
        /// </summary>
        private readonly IDeviceControl _control;

        /// <summary>
        /// ロガー
        /// </summary>
        private DriverLogger _logger;

        /// <summary>
        /// DDKプロパティ識別子
        /// </summary>
        private string _ddkID;

        /// <summary>
        /// ポンプ番号
        /// </summary>
        private int _pumpOrder;

        /// <summary>
        /// ポート番号
        /// </summary>
        private int _portOrder;

        /// <summary>
        /// 残量値のUCステータスプロパティ識別子
        /// </summary>
        private string _remainingUCID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddkID">DDKプロパティ識別子</param>
        /// <param name="pumpNum">ポンプ番号</param>
        /// <param name="portNum">ポート番号</param>
        /// <param name="remainingUCID">残量値のUCステータスプロパティ識別子</param>
        /// <param name="control">DevControlApiData</param>
        /// <param name="property">インスツルメントプロパティ</param>
        /// <param name="logger">ドライバーロガー</param>
        public CMSolventUnderAlarmLevelProperty(string ddkID, int pumpNum, int portNum, string remainingUCID, IDeviceControl control, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkID, property, string.Empty)
        {
            this._ddkID = ddkID;
            // Both numbers are one-based: pump 1 reads the first settings entry, and ports 1 to 4
            // map to bottles A to D.
            this._pumpOrder = pumpNum;
            this._portOrder = portNum;
            this._remainingUCID = remainingUCID;
            this._control = control;
            this._logger = logger;
        }

        #region ICMMonitoringProperty メンバー

        /// <summary>
        /// ステータス更新
        /// </summary>
        public void Update()
        {
            var prop = this._property as IIntProperty;
            if (this._control == null || prop == null)
            {
                //プロパティが見つからない場合。
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0}:Fail to Update value.", this._ddkID));
                return;
            }

            // Only an integer key value is accepted; anything else logs the warning and skips the
            // alarm test.
            var remainingValue = this._control.GetStatusKeyValue(this._remainingUCID) as IUCKeyValueInt;
            if (remainingValue == null)
            {
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0}:Fail to Get value from UC StatusXML[{1}].", this._ddkID, this._remainingUCID));
                return;
            }

            var remaining = remainingValue.Value;

            //solvent value
            var devControl = this._control as IDeviceControlDirect;
            // Settings can only be read through the direct interface; without it the flag keeps
            // its previous value.
            if (devControl == null)
            {
                return;
            }

            var propObj = devControl.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings");
            var keyVal = propObj as IUCKeyValueString;
            if (keyVal == null)
            {
                return;
            }

            // The pump number minus one indexes the parsed list, so pump 1 reads the first entry.
            var setting = MobilePhaseSettings.Parse(keyVal.Value)[this._pumpOrder - 1];
            // Capacity stays 0 for a port number outside 1 to 4, which makes the threshold 0.
            var capacity = 0;
            switch (this._portOrder)
            {
                case 1:
                    capacity = setting.CapacityA;
                    break;
                case 2:
                    capacity = setting.CapacityB;
                    break;
                case 3:
                    capacity = setting.CapacityC;
                    break;
                case 4:
                    capacity = setting.CapacityD;
                    break;
            }

            var alarmLevel = setting.AlarmLevel;
            // Example: capacity 2000 and alarm level 10 give a threshold of 200, so remaining 199
            // flags 1 and remaining 200 flags 0. With a threshold of 0, the flag is 1 only for a
            // negative remaining value.
            var remainingER = (capacity * alarmLevel) / 100 > remaining ? 1 : 0;

            prop.Update(remainingER);
        }
        #endregion
    }
}
