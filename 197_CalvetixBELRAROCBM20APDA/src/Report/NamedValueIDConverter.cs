/*
 * Maps a report key ID to its resource ID, adding "_MS" to SamplingRate when the method's
 * SamplingRateSelectMode is above 0 and returning every other ID unchanged.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.PDA.Report
{
    /// <summary>
    /// 置換キーのNamedValueIDと、ReportResources.xml内共通表記と異なる部分を差し替え処理を行う
    /// </summary>
    class NamedValueIDConverter : Calvetix.BELRARO.DataHelper.INamedValueResourceIDConverter
    {
        /// <summary>
        /// The method's select mode is read on each call.
        /// </summary>
        private MethodData _method;
        public NamedValueIDConverter(MethodData method)
        {
            _method = method;
        }

        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            //置き換え処理
            switch (rcKeyValyeID)
            {
                case "SamplingRate":        // RC.net内で既に定義済みなので_MSを入れて区別する
                    // A mode of 0 or less keeps the plain SamplingRate ID, while mode 1 gives
                    // SamplingRate_MS.
                    if (_method.SamplingRateSelectMode > 0)
                    {
                        return rcKeyValyeID + "_MS";
                    }
                    break;

                default:
                    break;
            }

            return rcKeyValyeID;
        }
    }
}
