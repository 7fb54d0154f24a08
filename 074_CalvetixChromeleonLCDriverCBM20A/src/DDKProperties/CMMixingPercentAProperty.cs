/*
 * Derives one pump's solvent A percentage as 100 minus the B, C and D mixing percentages found in
 * the instrument status XML. Update first checks that a control and a double property exist.
 * GetPercentValue then fetches the full status, selects the ModuleStatus element at the pump's
 * one-based position and parses the three percent nodes. The result is rounded to the digits
 * declared by the property's double type, and anything below 0.1 is forced to zero. A failure at
 * any step logs an error naming the pump by letter and leaves the property unchanged.
 */
using System;
using System.Linq;
using Calvetix.ChromeleonLCDriver.CBM20A.Configuration;
using Calvetix.ChromeleonLCDriver.CMDriver;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.InstrumentDomain;
using Dionex.Chromeleon.Symbols;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// %A
    /// </summary>
    public class CMMixingPercentAProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// PercentB
        /// </summary>
        public static readonly string MixingPercentBNodeID = "MixingPercentB";

        /// <summary>
        /// PercentC
        /// </summary>
        public static readonly string MixingPercentCNodeID = "MixingPercentC";

        /// <summary>
        /// PercentD
        /// </summary>
        public static readonly string MixingPercentDNodeID = "MixingPercentD";

        private readonly IDeviceControl _control;
        private DriverLogger _logger;
        /// <summary>
        /// Stays 0 when the property's value type is not ITypeDouble, so the result is then rounded
        /// to a whole percent.
        /// </summary>
        private int _decimalPlace;
        /// <summary>
        /// One-based pump position; GetPercentValue subtracts 1 to pick the matching ModuleStatus
        /// element.
        /// </summary>
        private int _pumpOrder;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="control"></param>
        /// <param name="ddkKey"></param>
        /// <param name="pumpOrder"></param>
        /// <param name="property"></param>
        /// <param name="logger"></param>
        public CMMixingPercentAProperty(IDeviceControl control, string ddkKey, int pumpOrder, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkKey, property, string.Empty)
        {
            this._control = control;
            this._logger = logger;
            this._pumpOrder = pumpOrder;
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

            decimal percentA;
            if (!GetPercentValue(out percentA))
            {
                // The pump number is turned into a letter only for the error text.
                string order = AlphaNumConverter.NumToAlpha(this._pumpOrder);
                this._logger.LogMessage(EAuditLevel.Error, string.Format("Failed to get the Pump{0}_MixicingPercentA value.", order));
                return;
            }

            prop.Update((double)percentA);
        }

        private bool GetPercentValue(out decimal percentA)
        {
            // The out value starts at 100 but is only meaningful when the method returns true.
            percentA = 100.0M;

            // The whole instrument status comes back as one XML string; XElement.Parse throws
            // XmlException on malformed text, so that case leaves Update as an exception rather
            // than a false result.
            var status = this._control.GetInstrumentStatus(false);
            var doc = System.Xml.Linq.XElement.Parse(status);
            if (doc == null)
            {
                //XMLパース失敗
                return false;
            }

            var modulesStatus = doc.Elements("ModuleStatus");
            // ElementAt counts from zero over the root's ModuleStatus children, so pump 1 reads
            // the first one; it throws ArgumentOutOfRangeException when there are fewer
            // ModuleStatus elements than the pump number.
            if (modulesStatus == null || !modulesStatus.ElementAt(this._pumpOrder - 1).HasElements)
            {
                //ModuleStatus が無い。あるいはない中身の場合
                return false;
            }

            var pump = modulesStatus.ElementAt(this._pumpOrder - 1);
            double tempPercentB;
            // All three nodes must parse, and the first failure ends the method with false, so no
            // partial sum is ever published.
            if (!CMParseXmlProperty.ParseStatusXmlNode(pump, MixingPercentBNodeID, this._logger, out tempPercentB))
            {
                //パースに失敗したよ
                return false;
            }

            double tempPercentC;
            if (!CMParseXmlProperty.ParseStatusXmlNode(pump, MixingPercentCNodeID, this._logger, out tempPercentC))
            {
                //パースに失敗したよ
                return false;
            }

            double tempPercentD;
            if (!CMParseXmlProperty.ParseStatusXmlNode(pump, MixingPercentDNodeID, this._logger, out tempPercentD))
            {
                //パースに失敗したよ
                return false;
            }

            // Example: B 30.25, C 20 and D 0 give 49.75; with 1 decimal place, Math.Round on a
            // double rounds the exact midpoint to even, giving 49.8.
            var averSum = 100.0 - tempPercentB - tempPercentC - tempPercentD;
            percentA = (decimal)Math.Round(averSum, this._decimalPlace);
            // The threshold is fixed at 10^-1 = 0.1 whatever _decimalPlace is, so 0.05 or a small
            // negative left by floating-point drift becomes 0.
            if (percentA < (decimal)(1.0 * Math.Pow(10, (0 - 1))))
            {
                //1E-1 未満は0.0を固定値として返す
                percentA = 0.0m + (decimal)(0 * Math.Pow(10, (0 - 1)));
            }

            return true;
        }

        #endregion
    }
}
