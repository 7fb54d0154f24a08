/*
 * Supplies unit strings for report items. SamplingRate gets Hz or milliseconds from the method's
 * select mode. Other identifications report their own unit when they implement
 * IUCKeyIdentificationUnit, and an empty string otherwise.
 */
using System.Resources;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.BELRARO.CBM20A.LCBase;
using Calvetix.BELRARO.CBM20A.CommonData;
using Calvetix.BELRARO.CBM20A.CommonData.Resources;

namespace Calvetix.BELRARO.CBM20A.Analog
{
    /// <summary>
    /// Unitを提供するためのクラスです。
    /// </summary>
    public class ReportUnitProvider : IReportUnitProvider
    {
        /// <summary>
        /// メソッド情報
        /// </summary>
        private MethodData _method;

        /// <summary>
        /// サンプリングレートの選択モード（Hz）
        /// </summary>
        private readonly int SELECTMODE_HZ = 0;

        /// <summary>
        /// ReportUnitProvider クラスのインスタンスを初期化します。<br />
        /// </summary>
        /// <param name="method">メソッド情報</param>
        public ReportUnitProvider(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// KeyValueIDのUnit文字列を取得します。
        /// </summary>
        /// <param name="identification">単位を参照するKeyValue</param>
        /// <returns>Unit文字列</returns>
        public string GetUnit(IUCKeyIdentification identification)
        {
            // SamplingRate is matched by exact ID and checked before the general unit lookup, so
            // its own unit is never used.
            if (identification.ID == "SamplingRate")
            {
                // Mode 0 gives the Hz unit. Any other value, for example 1, gives the milliseconds
                // unit.
                return _method.SamplingRateSelectMode == SELECTMODE_HZ ?
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_Hz :
                    Calvetix.BELRARO.CBM20A.CommonData.Resources.UnitString.Unit_MilliSecond;
            }

            var unit = identification as IUCKeyIdentificationUnit;
            // Identifications that lack the unit interface get an empty string, not null.
            return unit == null ? string.Empty : unit.Unit;
        }
    }
}
