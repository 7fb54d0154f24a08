/*
 * Sets an integer flag to 1 when the remaining rinse liquid falls below the alarm fraction of its
 * capacity, and to 0 otherwise. Update reads the remaining amount as an integer status key value.
 * It then reads the solvent setting resource's MobilePhaseSettings string through the
 * direct-control interface and parses it as rinse solution settings. The entry at the port index
 * supplies the capacity and the alarm level in percent. A missing control, property or remaining
 * value logs a warning, and missing settings log a trace. A missing direct interface or an
 * out-of-range port returns silently; in every such case the property keeps its value.
 */
using System;
using Dionex.Chromeleon;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// 液量減少警告
    /// </summary>
    internal class CMRinseUnderAlarmLevelProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// リンス液体情報値取得用コントロール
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
        /// <param name="portNum">ポート番号</param>
        /// <param name="remainingUCID">残量値のUCステータスプロパティ識別子</param>
        /// <param name="control">DevControlApiData</param>
        /// <param name="property">インスツルメントプロパティ</param>
        /// <param name="logger">ドライバーロガー</param>
        public CMRinseUnderAlarmLevelProperty(string ddkID, int portNum, string remainingUCID, IDeviceControl control, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkID, property, string.Empty)
        {
            this._ddkID = ddkID;
            // The port number is used unchanged as a zero-based index into the parsed settings.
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

            var remainingValue = this._control.GetStatusKeyValue(this._remainingUCID) as IUCKeyValueInt;
            if (remainingValue == null)
            {
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0}:Fail to Get value from UC StatusXML[{1}].", this._ddkID, this._remainingUCID));
                return;
            }

            // The raw integer is compared as it is; no scaling is applied before the alarm test.
            var remaining = remainingValue.Value;

            //solvent value
            var devControl = this._control as IDeviceControlDirect;
            if (devControl == null)
            {
                return;
            }

            // Rinse settings are read from the same SolventSetting resource and
            // MobilePhaseSettings key as the solvent alarm, but parsed with RinseSolutionSettings.
            var propObj = devControl.GetProperty(UCResourceIdentifier.SolventSetting.ToStringExt(), "MobilePhaseSettings");
            var keyVal = propObj as IUCKeyValueString;
            if (keyVal == null)
            {
                this._logger.Trace("Failed to Get Solvent Settigs. Can not set the MobilePhaseSettings");
                return;
            }

            var setting = RinseSolutionSettings.Parse(keyVal.Value);
            // Index guard: with two entries parsed, ports 0 and 1 are checked, and port 2 returns
            // with no update.
            if (setting.Count <= this._portOrder)
            {
                return;
            }

            var parameter = setting[this._portOrder];
            var capacity = parameter.Capacity;
            var alarmLevel = parameter.AlarmLevel;
            // Example: capacity 1000 and alarm level 20 give a threshold of 200. Remaining 150
            // sets 1, while remaining 200 sets 0 because the test is strictly greater.
            var remainingER = (capacity * alarmLevel) / 100 > remaining ? 1 : 0;
            prop.Update(remainingER);
        }
        #endregion
    }
}
