/*
 * Reports total lamp energy as an integer. Update parses the L and R energy nodes of the
 * instrument status XML, adds them and rounds the sum to a whole number. If the control or integer
 * property is missing, Update logs a warning and returns. If either node fails to parse, it logs a
 * warning and sets the property to null instead of keeping the old value.
 */
using System;
using System.Xml.Linq;
using Dionex.Chromeleon;
using Dionex.Chromeleon.Symbols;

using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.ChromeleonLCDriver.DeviceControl;
using Calvetix.ChromeleonLCDriver.CMDriver;

namespace Calvetix.ChromeleonLCDriver.CBM20A.Property.DDKProperties
{
    /// <summary>
    /// Total Wave Length Lamp Energy
    /// R側とL側の加算値
    /// </summary>
    public class CMRidWLampEnergyProperty : CMProperty, ICMMonitoringPropery
    {
        /// <summary>
        /// L側のUC⇔DDK間のキー値
        /// </summary>
        public static readonly string UCNodeRidWLampEnergyL = "WLampEnergyL";

        /// <summary>
        /// R側のUC⇔DDK間のキー値
        /// </summary>
        public static readonly string UCNodeRidWLampEnergyR = "WLampEnergyR";

        private readonly IDeviceControl _control;
        private DriverLogger _logger;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="control">DevControlApiData</param>
        /// <param name="ddkKey">CM側で使用するKey名</param>
        /// <param name="property">インスツルメントプロパティ</param>
        /// <param name="logger">ドライバーロガー</param>
        public CMRidWLampEnergyProperty(IDeviceControl control, string ddkKey, IProperty property, DriverLogger logger)
            : base(PropertyType.GeneralStatusType(), ddkKey, property, string.Empty)
        {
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
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0}:Fail to Update value from UC StatusXML[{1}].", this.DDKKey, this.UCKey));
                return;
            }

            // The status is fetched and parsed once, and both nodes are looked up in the same root
            // element; XElement.Parse throws on malformed XML.
            var statusString = this._control.GetInstrumentStatus(false);
            var energyL = 0.0;
            var energyR = 0.0;
            var doc = XElement.Parse(statusString);
            var rtL = CMParseXmlProperty.ParseStatusXmlNode(doc, UCNodeRidWLampEnergyL, this._logger, out energyL);
            var rtR = CMParseXmlProperty.ParseStatusXmlNode(doc, UCNodeRidWLampEnergyR, this._logger, out energyR);
            // Both sides are required: one missing side yields null, not a partial sum.
            if (!rtL || !rtR)
            {
                //パースに失敗したよ
                this._logger.LogMessage(EAuditLevel.Warning, string.Format("{0} is not available now.", this.DDKKey));
                prop.Update(null);
                return;
            }

            // The values go in R first into parameters named L then R; they are only added, so the
            // order does not change the result.
            var energy = CalcLampEnergy(energyR, energyL);
            prop.Update(energy);
        }

        /// <summary>
        /// L側とR側のLampエネルギーを加算し、整数に丸める。
        /// </summary>
        /// <param name="energyL">LampエネルギーL</param>
        /// <param name="energyR">LampエネルギーR</param>
        /// <returns></returns>
        private int CalcLampEnergy(double energyL, double energyR)
        {
            // The addition is done in decimal and then rounded to 0 digits, with midpoints going
            // to the even number: 100.25 + 50.25 = 150.5 becomes 150, while 150.6 becomes 151.
            // Convert.ToInt32 throws OverflowException outside the int range.
            return Convert.ToInt32(Math.Round((decimal)energyL + (decimal)energyR, 0));
        }
        #endregion
    }
}
