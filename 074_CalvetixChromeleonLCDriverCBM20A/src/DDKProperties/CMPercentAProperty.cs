/*
 * Computes solvent A percentage as 100 minus percents B, C and D, each read from the device status
 * as a double key value by its key name. Update rounds each input and the result to the digits of
 * the property's double type. It clamps any result below 0.1 to zero and writes it to the
 * instrument property. A missing key counts as 0, so with no B, C or D values available the
 * property shows 100.
 */
using System;

using Dionex.Chromeleon;
using Dionex.Chromeleon.Symbols;

using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// %A
    /// </summary>
    public class CMPercentAProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// PercentB
        /// </summary>
        public static readonly string PercentB = "PercentB";

        /// <summary>
        /// PercentC
        /// </summary>
        public static readonly string PercentC = "PercentC";

        /// <summary>
        /// PercentD
        /// </summary>
        public static readonly string PercentD = "PercentD";

        private readonly IDeviceControl _control;
        private DriverLogger _logger;
        /// <summary>
        /// Stays 0 unless the property's value type is ITypeDouble, so rounding then goes to whole
        /// percent.
        /// </summary>
        private int _decimalPlace;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="control"></param>
        /// <param name="ddkKey"></param>
        /// <param name="property"></param>
        /// <param name="logger"></param>
        public CMPercentAProperty(IDeviceControl control, string ddkKey, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkKey, property, string.Empty)
        {
            this._control = control;
            this._logger = logger;
            var type = property.ValueType as ITypeDouble;
            if (type != null)
            {
                this._decimalPlace = type.Digits;
            }
        }

        #region ICMMonitoringProperty メンバー

        /// <summary>
        /// Update
        /// </summary>
        public void Update()
        {
            var prop = this._property as IDoubleProperty;

            if (this._control == null || prop == null)
            {
                //プロパティが見つからない場合。
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0} is not available now.", this.DDKKey));
                return;
            }

            // Each input is rounded before summing. With one digit, B 10.04 and C 10.04 become
            // 10.0 each and A is 80.0, where rounding only the final value would give 79.9.
            decimal percentB = this.GetPercentValue(CMPercentAProperty.PercentB);
            decimal percentC = this.GetPercentValue(CMPercentAProperty.PercentC);
            decimal percentD = this.GetPercentValue(CMPercentAProperty.PercentD);

            var val = 100 - (percentB + percentC + percentD);
            val = Math.Round(val, this._decimalPlace);
            // The threshold is fixed at 0.1: a result of 0.05, or any negative result from inputs
            // that sum past 100, is replaced by 0.
            if (val < (decimal)(1.0 * Math.Pow(10, (0 - 1))))
            {
                //1E-1 未満は0.0を固定値として返す
                val = 0.0m + (decimal)(0 * Math.Pow(10, (0 - 1)));
            }

            prop.Update((double)val);
        }

        private decimal GetPercentValue(string keyValueID)
        {
            // An absent key value, or one that is not a double, is treated as 0 percent instead of
            // failing the update.
            var value = this._control.GetStatusKeyValue(keyValueID) as IUCKeyValueDouble;
            if (value == null)
            {
                return (decimal)0;
            }

            return (decimal)Math.Round(value.Value, this._decimalPlace);
        }
        #endregion
    }
}
