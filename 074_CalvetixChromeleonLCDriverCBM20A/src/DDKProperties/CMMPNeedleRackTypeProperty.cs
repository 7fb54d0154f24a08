/*
 * Publishes the display type of one needle rack tray as a string status. Each Update call reads a
 * key-value string from the device's needle stroke settings resource and parses it into a rack
 * list. It then writes the entry at the stored tray index into the instrument property. If the
 * control has no direct-control interface, the value is not a string, the tray index is past the
 * list, or the property is not a string property, Update returns without changing the property and
 * without logging.
 */
using System;
using Dionex.Chromeleon;
using Dionex.Chromeleon.Symbols;
using Calvetix.UniversalControl.KeyValueInterfaces;

using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.CBM20A.CustomConverters;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Needle Rack Type
    /// </summary>
    internal class CMMPNeedleRackTypeProperty : CMProperty, ICMMonitoringPropery
    {
        private readonly IDeviceControl _control;
        private DriverLogger _logger;
        /// <summary>
        /// Used as a zero-based index into the parsed rack list, so tray 0 reads the first rack
        /// entry.
        /// </summary>
        private int _trayNum;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ddkID">CM側で使用するKey名</param>
        /// <param name="trayNum">トレイ番号</param>
        /// <param name="control">DevControlApiData</param>
        /// <param name="property">インスツルメントプロパティ</param>
        /// <param name="logger">ドライバーロガー</param>
        public CMMPNeedleRackTypeProperty(string ddkID, int trayNum, IDeviceControl control, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkID, property, string.Empty)
        {
            this._trayNum = trayNum;
            this._control = control;
            this._logger = logger;
        }

        #region ICMMonitoringProperty メンバー

        /// <summary>
        /// ステータス更新
        /// </summary>
        public void Update()
        {
            // Only a control that also implements IDeviceControlDirect can read a named resource
            // property; any other control leaves the status untouched.
            var devControl = this._control as IDeviceControlDirect;
            if (devControl == null)
            {
                return;
            }

            // The rack list is read from the sampler's needle stroke settings resource under the
            // key RackInfo, as the rack needle property reads it.
            var propObj = devControl.GetProperty(UCResourceIdentifier.NeedleStrokeSettings.ToStringExt(), "RackInfo");
            var keyVal = propObj as IUCKeyValueString;
            // A missing value, or one that is not a key-value string, gives nothing to parse, so
            // the previous status stays in place.
            if (keyVal == null)
            {
                return;
            }

            var rackInfo = MPRackInfo.Parse(keyVal.Value);
            // Index guard: with 2 racks parsed, trays 0 and 1 are read, and tray 2 or higher
            // returns with no update.
            if (rackInfo.Count <= this._trayNum)
            {
                return;
            }

            // The display type is text, so only a string property can receive it.
            var typeProp = this._property as IStringProperty;
            if (typeProp == null)
            {
                return;
            }

            typeProp.Update(rackInfo[this._trayNum].GetDisplayType());
        }

        #endregion
    }
}
