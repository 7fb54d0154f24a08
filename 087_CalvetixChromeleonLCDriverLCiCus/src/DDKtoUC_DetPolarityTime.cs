using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.DataConverter;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.LCiCustomConverters
{
    /// <summary>
    /// デバイスイベントのPolarity（時間プログラム）を変換するクラス
    /// </summary>
    /// <remarks>
    /// (LCMS)デバイスイベント＞可変：＠Time.Polarity の各値を変換テーブルで変換する
    /// </remarks>
    public class DDKtoUC_DetPolarityTime : IPropertyConverter
    {
        // 変換後のプロパティを保持するための文字列　コンストラクタで必ず初期化する
        private string _resultRcID = string.Empty;
        private readonly string _targetddkID = string.Empty;

        public DDKtoUC_DetPolarityTime(ModuleUniqueID deviceUID, string resultUCID)
        {
            _resultRcID = resultUCID;
            _targetddkID = deviceUID.GetUniqueIDString() + ".@Time.Polarity";
        }

        #region IPropertyConverter メンバー

        public string ConverterID
        {
            get { return _targetddkID; }
        }

        public List<string> GetTargetPropertyIDs()
        {
            return new List<string>() { _targetddkID };
        }

        public ConvertResult ConvertValues(List<IPropertyValueInternal> targetCollection, List<IPropertyValueInternal> relatedValues)
        {
            // Inputs with other IDs are ignored rather than rejected, so no match gives an empty
            // result instead of an error.
            List<IPropertyValueInternal> targets = targetCollection.FindAll(one => one.ID == _targetddkID);
            EnumValueTableFactory factory = new EnumValueTableFactory();
            EnumValueTableIntInt polarityTable = factory.CreateDetPolarityTime();

            List<IPropertyValueInternal> result = new List<IPropertyValueInternal>();
           foreach (IPropertyValueInternal org in targets)
            {
                // Each match is first renamed to _resultRcID and then has its value mapped through
                // the polarity table. This gives one output per matching input, in input order.
                IPropertyValueInternal converted = polarityTable.CreateValueChanged(org.CreateIDChanged(_resultRcID), true);
                result.Add(converted); //変換結果のリストに追加する
            }

            return new ConvertResult(result);  //変換結果を返す
        }

        #endregion
    }
}
