/*
 * Converts the DDK step value into the RC sampling-rate setting. After the shared helper's checks,
 * the first item must be a double with the watched ID; a value within 0.01 of 0.5 maps to code 0,
 * and any other value is converted to an int. Unlike the sibling converters, it has only the
 * constructor that takes a device ID and a converter ID.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
    /// DDK to RC サンプリングレートのカスタムコンバーター
    /// </summary>
    public class DDKtoRC_PDAStep : IPropertyConverter
    {
        public static readonly string ID = "Step";
        static readonly string TargetID = RCtoDDK_PDAStep.DDK_ID;
        static readonly string RCID = RCtoDDK_PDAStep.TargetID;
        /// <summary>
        /// Helper that holds the single watched DDK ID and formats the RC ID.
        /// </summary>
        RCtoDDK_Base _default;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DDKtoRC_PDAStep(ModuleUniqueID deviceUID, string id)
        {
            // The targets are DDK IDs, so isDDKtoRC is true.
            _default = new RCtoDDK_Base(deviceUID, id, TargetID, isDDKtoRC: true); //ddkベースのIDを受け取るのでtrueにする
        }

        /// <summary>
        /// DDK -> RC 値変換器ID
        /// </summary>
        public string ConverterID
        {
            get
            {
                return _default.ID;
            }
        }

        /// <summary>
        /// 制御対象のDDK側データ項目IDを取得する
        /// </summary>
        /// <returns>ID</returns>
        public List<string> GetTargetPropertyIDs()
        {
            return _default.GetTargetID();
        }

        /// <summary>
        /// DDKからRCへ変換する
        /// </summary>
        /// <param name="targetCollection">変換対象PropertyValue</param>
        /// <returns>変換結果</returns>
        public ConvertResult ConvertValues(List<IPropertyValue> targetCollection)
        {
            ConvertResult errorResult = null;
            // The helper checks the input first, and its error result is returned unchanged.
            if (!_default.CheckConvertValue(targetCollection, out errorResult))
            {
                return errorResult;
            }
            // Only the first item is read; an item that is not a double becomes null and is
            // rejected.
            PropertyValue<double> target = targetCollection.FirstOrDefault() as PropertyValue<double>;
            if (target == null || !_default.GetTargetID().Contains(target.ID))
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            List<IPropertyValue> result = new List<IPropertyValue>();
            // Values strictly between 0.49 and 0.51 count as 0.5, so 0.499999 maps to code 0.
            decimal step = Convert.ToDecimal(target.Value);
            //doubleの誤差を避けるためdecimalで比較する
            if (Math.Abs(step - 0.5m) < 0.01m)
            {
                result.Add(new PropertyValue<int>(_default.FormatRCNetProperty(RCID), 0)); //0:0.5Hz
            }
            else
            {
                // Convert.ToInt32 on a decimal rounds to the nearest integer with ties to even, so
                // 2.4 gives 2, 2.5 gives 2 and 3.5 gives 4.
                result.Add(new PropertyValue<int>(_default.FormatRCNetProperty(RCID), Convert.ToInt32(step)));
            }
            return new ConvertResult(result);
        }
    }
}
