/*
 * Decides from the method data whether a report item is printed. The acquisition stop items follow
 * DataAcquisition, and the wavelength items of channels 2 to 4 need a WavelengthMode at least as
 * high as the channel. Each analog output range appears only for certain modes of its own output,
 * and any ID not listed is shown.
 */
using Calvetix.BELRARO.CBM20A.LCBase;

namespace Calvetix.BELRARO.CBM20A.FLD.Report
{
    /// <summary>
    /// レポート項目フィルタクラスです。
    /// </summary>
    public class ReportItemFilter : IReportItemFilter
    {
        /// <summary>
        /// メソッドデータホルダーです。
        /// </summary>
        MethodData _method;

        /// <summary>
        /// ReportItemFilterインスタンスを初期化します。
        /// </summary>
        /// <param name="method">メソッドデータホルダー</param>
        public ReportItemFilter(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// 検査結果を出力するかどうか判断します。
        /// </summary>
        /// <param name="rcKeyValueID">結果ID</param>
        /// <returns>検査結果を出力する場合は、true;　ほかは、false</returns>
        public bool IsThisShownOnReport(string rcKeyValueID)
        {
            switch (rcKeyValueID)
            {
                case "UseAcquisitionStopTime":
                case "AcquisitionStopTime":
                    // Both IDs are shown exactly when data acquisition is on.
                    return _method.DataAcquisition;
                case "ExcitationWavelength2":
                case "EmissionWavelength2":
                    // Channel n items need WavelengthMode >= n; for example, mode 3 shows channels
                    // 2 and 3 but hides 4, and mode 1 hides all three.
                    if (2 > _method.WavelengthMode)
                    {
                        return false;
                    }
                    break;
                case "ExcitationWavelength3":
                case "EmissionWavelength3":
                    if (3 > _method.WavelengthMode)
                    {
                        return false;
                    }
                    break;
                case "ExcitationWavelength4":
                case "EmissionWavelength4":
                    if (4 > _method.WavelengthMode)
                    {
                        return false;
                    }
                    break;
                case "AnalogOutput1Range":
                    // Only modes 1, 3, 5 and 7 show the range; modes such as 0, 2 or 9 hide it.
                    if (1 == _method.AnalogOutput1Mode ||
                        3 == _method.AnalogOutput1Mode  ||
                        5 == _method.AnalogOutput1Mode  ||
                        7 == _method.AnalogOutput1Mode)
                    {
                        // 表示
                    }
                    else
                    {
                        // 非表示の場合
                        return false;
                    }
                    break;
                case "AnalogOutput2Range":
                    // Same set of modes, checked against output 2's own mode.
                    if (1 == _method.AnalogOutput2Mode ||
                          3 == _method.AnalogOutput2Mode ||
                          5 == _method.AnalogOutput2Mode ||
                          7 == _method.AnalogOutput2Mode)
                    {
                        // 表示
                    }
                    else
                    {
                        // 非表示の場合
                        return false;
                    }
                    break;

                default:
                    break;
            }

            // Reached by every ID not hidden above, including IDs this filter does not list.
            return true;
          
        }
    }
}
