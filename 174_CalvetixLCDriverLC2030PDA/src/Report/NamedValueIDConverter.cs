/*
 * Converts a report key to the resource ID used to display it. Only the "SamplingPeriod" key is
 * rewritten, gaining the "_MS" suffix when the method's sampling-rate select mode is positive;
 * every other key is returned unchanged.
 */
using Calvetix.LCDriver.DataHelper;

namespace Calvetix.LCDriver.LC2030.PDA.Report
{
    /// <summary>
    /// Resourceのキー値変換クラス
    /// </summary>
    /// <remarks>
    /// 本クラスでは、
    /// 装置固有のキー値から汎用的なResourceIDへ変換処理する。
    /// </remarks>
    internal class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        private const string SamplingPeriodRCKeyValue = "SamplingPeriod";

        private const string MSStarKeyValue = "_MS";

        private MethodData _method = null;

        public NamedValueIDConverter(MethodData method) { _method = method; }

        #region INamedValueResourceIDConverter メンバ

        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            // サンプリング周期の名称の科学記号を送出するためのキーを返します。
            if (rcKeyValyeID == SamplingPeriodRCKeyValue)
            {
                // A mode of zero or below keeps the plain key; for example, mode 1 turns
                // "SamplingPeriod" into "SamplingPeriod_MS".
                if (0 < _method.SamplingRateSelectMode)
                {
                    return SamplingPeriodRCKeyValue + MSStarKeyValue;
                }
            }
            return rcKeyValyeID;
        }

        #endregion
    }
}
