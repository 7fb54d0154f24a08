/*
 * Reports a remaining liquid amount as an integer status property. Update reads an integer key
 * value from the device status under the UC key and divides it by 1000. If the control or the
 * integer property is missing, or the key value is absent or not an integer, Update logs a warning
 * with both identifiers and leaves the property unchanged.
 */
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
    /// 液量残量値
    /// </summary>
    internal class CMRemainingProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// ConTa液量(残量値)取得用コントロール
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
        /// UCステータスプロパティ識別子
        /// </summary>
        private string _ucID;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddkID">DDKプロパティ識別子</param>
        /// <param name="ucID">UCステータスプロパティ識別子</param>
        /// <param name="control">DevControlApiData</param>
        /// <param name="property">インスツルメントプロパティ</param>
        /// <param name="logger">ドライバーロガー</param>
        public CMRemainingProperty(string ddkID, string ucID, IDeviceControl control, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkID, property, ucID)
        {
            // Both identifiers are kept for the warning texts; ucID is also handed to the base
            // constructor.
            this._ddkID = ddkID;
            this._ucID = ucID;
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
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0}:Fail to Update value from UC StatusXML[{1}].", this._ddkID, this._ucID));
                return;
            }

            // Only an IUCKeyValueInt result is accepted; any other type takes the same warning
            // path as a missing value.
            var remainingValue = this._control.GetStatusKeyValue(this._ucID) as IUCKeyValueInt;
            if (remainingValue == null)
            {
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0}:Fail to Update value from UC StatusXML[{1}].", this._ddkID, this._ucID));
                return;
            }

            // The raw integer is divided by 1000 as a double, then the int cast truncates toward
            // zero: 12345 becomes 12.345 and then 12, and 999 becomes 0.
            var remaining = ((double)remainingValue.Value) / 1000;
            prop.Update((int)remaining);
        }
        #endregion
    }
}
