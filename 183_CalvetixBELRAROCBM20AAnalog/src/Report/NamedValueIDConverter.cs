/*
 * Converts key-value IDs to resource IDs for reports using the method data. Only SamplingRate
 * depends on the method, and every other ID passes through unchanged.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Analog.Report
{
    /// <summary>
    /// RCKeyValueIDをリソースIDに変換するクラスです。
    /// </summary>
    public class NamedValueIDConverter : INamedValueResourceIDConverter
    {
        /// <summary>
        /// メソッドデータ
        /// </summary>
        private MethodData _method;
        
        /// <summary>
        /// NamedValueIDConverter クラスのインスタンスを初期化します。<br />
        /// </summary>
        /// <param name="method">メソッドデータ</param>
        public NamedValueIDConverter(MethodData method)
        {
            _method = method;
        }

        /// <summary>
        /// RCKeyValueIDをリソースIDに変換します。
        /// </summary>
        /// <param name="rcKeyValyeID">RCKeyValueID</param>
        /// <returns>RCKeyValueIDを変換したIDの文字列</returns>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            switch (rcKeyValyeID)
            {
                case "SamplingRate":
                    // A select mode above zero appends "_MS". For example, mode 1 gives
                    // "SamplingRate_MS", while mode 0 or below returns "SamplingRate" unchanged.
                    return (_method.SamplingRateSelectMode > 0) ? rcKeyValyeID + "_MS" : rcKeyValyeID;
                
                default:
                    // Every other ID is used as the resource ID as it is.
                    return rcKeyValyeID;
            }
        }
    }
}
