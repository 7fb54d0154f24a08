/*
 * Maps key-value IDs to the resource IDs used to look up display strings for the configuration
 * report.
 */
using System.Resources;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.LCDriver.DataHelper;
using Calvetix.LCDriver.LCBase;
using Calvetix.LCDriver.CBM20A.Pump.Resources;

namespace Calvetix.LCDriver.CBM20A.Pump.Report
{
    /// <summary>
    /// ConfigReportで使う、NamedValueとResourceの対応表を作るコンバーター
    /// </summary>
    public class NamedValueIDConverterConfig : INamedValueResourceIDConverter
    {
        private PumpProperty _property;

        public NamedValueIDConverterConfig(ConfigData config)
        {
            // The pump property is derived from the config once, at construction, and is reused by
            // every call.
            _property = new PumpProperty(config);
        }

        /// <summary>
        /// ComboBoxで表示する文字列をResourceから取る時に使う複製値のResourceIDを作る
        /// </summary>
        /// <param name="rcKeyValyeID">取得したRCのKeyValueのID</param>
        /// <returns>Resourceに問い合わせる時使うID</returns>
        public string ConvertToResourceIdString(string rcKeyValyeID)
        {
            // OperationMode は LPGEQ と LPGE で値が被っているため、Q の場合のみ ID を付加して Resource の設定を変える
            if ((rcKeyValyeID == @"OperationMode") && (_property.IsQuaternaryLPGE()) && (_property.IsQuaternary()))
            {
                return @"OperationMode_QGE";
            }

            // Any ID other than the special OperationMode case, and OperationMode itself when the
            // conditions fail, is used as the resource ID unchanged.
            return rcKeyValyeID;
        }
    }
}
