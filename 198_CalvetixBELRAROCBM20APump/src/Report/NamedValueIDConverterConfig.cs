/*
 * Adjusts report resource IDs for the pump. The key "OperationMode" becomes "OperationMode_QGE"
 * when the configuration is in LPGE mode and its first module is an LC30AD with an FCV15AL valve.
 * Every other key is returned unchanged.
 */
using Calvetix.BELRARO.DataHelper;

namespace Calvetix.BELRARO.CBM20A.Pump.Report
{
    public class NamedValueIDConverterConfig : INamedValueResourceIDConverter
    {
        /// <summary>
        /// ポンププロパティ
        /// </summary>
        private PumpProperty _property;

        /// <summary>
        /// コンストラクタ。
        /// </summary>
        /// <param name="config">コンフィグデータ</param>
        public NamedValueIDConverterConfig(ConfigData config)
        {
            this._property = new Calvetix.BELRARO.CBM20A.Pump.PumpProperty(config);
        }

        /// <summary>
        /// NamedValueを表示する際の構文に変換する
        /// </summary>
        /// <param name="rcKeyValyeID">IDString</param>
        /// <returns>
        /// string：NamedValueを表示する際の構文
        /// </returns>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            // The LPGE check runs first and returns false for a null configuration, so
            // IsQuaternary, which expects a configuration, is not reached in that case.
            if (rcKeyValyeID == "OperationMode" &&
                this._property.IsQuaternaryLPGE() &&
                this._property.IsQuaternary())
            {
                return "OperationMode_QGE";
            }

            return rcKeyValyeID;
        }
    }
}
