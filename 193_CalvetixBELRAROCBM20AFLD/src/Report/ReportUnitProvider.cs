/*
 * Picks the unit text shown next to a parameter in a report. The IDs SamplingRate and Response get
 * their unit from the current MethodData settings held since construction. Every other ID uses the
 * unit carried by its identification, or an empty string when it carries none.
 */
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.BELRARO.CBM20A.FLD.Report
{
    /// <summary>
    /// 装置向けレポート単位取得クラス。
    /// </summary>
    public class ReportUnitProvider : Calvetix.BELRARO.CBM20A.LCBase.IReportUnitProvider
    {
        /// <summary>
        /// Read at each GetUnit call rather than copied at construction, so the units match the
        /// method's settings at the time of the call.
        /// </summary>
        private MethodData _method;

        private readonly int SELECTMODE_HZ;
        private readonly int NO_FILTER;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        public ReportUnitProvider(MethodData method)
        {
            _method = method;

        }

        /// <summary>
        /// 識別単位情報から、Unit文字列を取得します。
        /// </summary>
        /// <param name="identification">識別単位情報</param>
        /// <returns>単位文字列。</returns>
        public string GetUnit(Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentification identification)
        {
            if (identification.ID == "SamplingRate")
            {
                // Any select mode other than SELECTMODE_HZ is reported in milliseconds.
                if (_method.SamplingRateSelectMode != SELECTMODE_HZ)
                {
                    return Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_MilliSecond;
                }
                else
                {
                    return Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Hz;
                }
            }
            //Response
            else if (identification.ID == "Response")
            {
                // When Response equals NO_FILTER no unit is shown; any other value is given in
                // seconds.
                if (_method.Response != NO_FILTER)
                {
                    return Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Second;
                }
                else
                {
                    return string.Empty;
                }
            }

            // An identification that does not implement the unit interface has no unit, so it
            // yields an empty string rather than null.
            var unit = identification as Calvetix.UniversalControl.KeyValueIdentificationInterfaces.IUCKeyIdentificationUnit;
            if (unit == null)
            {
                return string.Empty;
            }


            return unit.Unit;
        }
    }
}
