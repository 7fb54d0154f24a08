/*
 * Maps report value IDs to resource IDs: both analog output mode IDs share one resource,
 * SamplingRate gets a suffixed key when the method's SamplingRateSelectMode is above 0, Lamp and
 * UseTemperatureControl are renamed, and every other ID passes through unchanged.
 */
using System.Text.RegularExpressions;

using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.FLD.Report
{
    /// <summary>
    /// レスポースIDとリソースIDの変換クラスです。
    /// </summary>
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        /// <summary>
        /// メソッドデータホルダーです。
        /// </summary>
        MethodData _method;

        /// <summary>
        /// The pattern is not anchored, so it matches any ID that contains AnalogOutput1Mode or
        /// AnalogOutput2Mode.
        /// </summary>
        private readonly Regex ANALOG_OUTPUT_MODE = new Regex("AnalogOutput[12]Mode");

        /// <summary>
        /// IDConverterインスタンスを初期化します。
        /// </summary>
        /// <param name="method">メソッドデータホルダー</param>
        public NamedValueIDConverter(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// レスポースIDをリソースIDに変換します。
        /// </summary>
        /// <param name="rcKeyValyeID">レスポースID</param>
        /// <returns>リソースID</returns>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            if (ANALOG_OUTPUT_MODE.IsMatch(rcKeyValyeID))
            {
                return "AnalogOutputMode";
            }

            // _method is read only for this ID; for example, SamplingRate with mode 1 becomes
            // SamplingRate_MS, and with mode 0 it stays SamplingRate.
            if (rcKeyValyeID == "SamplingRate" &&
                0 < _method.SamplingRateSelectMode)
            {
                return rcKeyValyeID + "_MS";
            }

            if (rcKeyValyeID == "Lamp")
            {
                return "LampOn";
            }

            if (rcKeyValyeID == "UseTemperatureControl")
            {
                return "UseTemperatureControl_Method";
            }

            return rcKeyValyeID;
        }
    }
}
