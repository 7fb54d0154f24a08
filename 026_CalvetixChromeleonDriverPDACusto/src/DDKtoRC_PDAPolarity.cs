/*
 * Converts the DDK polarity value into the RC polarity string. ConvertValues runs the helper's
 * checks, then takes the first item as a double with a watched ID and maps 1 to Polarity_Positive
 * and 0 to Polarity_Reversed; any other value gives the invalid-value result. The two strings come
 * from RCtoDDK_PDAPolarity, so both directions use the same values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.ChromeleonDriver.AbstructInstrument;
using Calvetix.ChromeleonDriver.DataConverter;

namespace Calvetix.ChromeleonDriver.PDA.CustomConverters
{
    /// <summary>
    /// DDK to RC ポラリティのカスタムコンバーター
    /// </summary>
    public class DDKtoRC_PDAPolarity : IPropertyConverter
    {
        public static readonly string ID = "Polarity";
        private static readonly string TargetID = "Polarity";
        private static readonly string RCID = "Polarity";
        /// <summary>
        /// 正極性
        /// </summary>
        public static readonly string Polarity_Positive = RCtoDDK_PDAPolarity.Polarity_Positive;
        /// <summary>
        /// 逆極性
        /// </summary>
        public static readonly string Polarity_Reversed = RCtoDDK_PDAPolarity.Polarity_Reversed;
        /// <summary>
        /// Helper created in DDK-to-RC mode with the single DDK ID "Polarity"; it supplies the
        /// checks and the RC ID formatting.
        /// </summary>
        private RCtoDDK_Base _default;

        /// <summary>
        /// コンストラクタ(デフォルトの生成に必要SystemType参照でエラー発生)
        /// </summary>
        public DDKtoRC_PDAPolarity()
            : this(null, RCtoDDK_PDAPolarity.ID)
        {
        }
        /// <summary>
        /// コンストラクタ
        /// </summary>
        public DDKtoRC_PDAPolarity(ModuleUniqueID deviceUID, string id)
        {
            _default = new RCtoDDK_Base(deviceUID, id, TargetID, isDDKtoRC: true);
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
            // The helper checks the input first, and any error result it builds is returned
            // unchanged.
            if (!_default.CheckConvertValue(targetCollection, out errorResult))
            {
                return errorResult;
            }
            // Only the first item is read; an item that is not a double becomes null here and
            // fails the check below.
            PropertyValue<double> target = targetCollection.FirstOrDefault() as PropertyValue<double>;

            if (target == null || !_default.GetTargetID().Contains(target.ID))
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }

            List<IPropertyValue> result = new List<IPropertyValue>();
            // Exact comparison: 1.0 gives positive and 0.0 gives reversed, while 0.5 or 2 give the
            // invalid-value result and nothing is written.
            if (target.Value == 1)
            {
                result.Add(new PropertyValue<string>(_default.FormatRCNetProperty(RCID), Polarity_Positive));
            }
            else if (target.Value == 0)
            {
                result.Add(new PropertyValue<string>(_default.FormatRCNetProperty(RCID), Polarity_Reversed));
            }
            else
            {
                return RCtoDDK_Base.CreateConvertResult_InvalidValue();
            }
            return new ConvertResult(result);
        }
    }
}
