using System.Collections.Generic;
using Calvetix.GCDriver.GC2030Definitions;
using Calvetix.GCGenericUI;

namespace Calvetix.GCDriver.GC2030UI.Method
{
    /// <summary>
    /// サンプリング時間用インターフェイス
    /// </summary>
    public interface IViewModelGCZSamplingTime : IViewModelPossibleInt, IViewModelInt, IViewModelUnit
    {
        /// <summary>
        /// 単位データのIDを取得
        /// </summary>
        /// <returns>単位データのID</returns>
        string GetUnitDataId();

        /// <summary>
        /// param:PC操作データ用単位切替コンボボックスViewModel
        /// </summary>
        /// <param name="unitViewModel"></param>
        void SetUnitViewModel(IViewModelPossibleString unitViewModel);

        /// <summary>単位切り替えテーブル</summary>
        List<KeyValuePair<int, string>> CreateFrequencyRangeTable();

        /// <summary>単位</summary>
        string UnitValue { get; set; }

        /// <summary>単位切り替えテーブル</summary>
        List<KeyValuePair<string, string>> GetUnitRangetable();

        /// <summary>Freq項目を有効にするか</summary>
        bool IsFreqEnabled { get; }
    }
}
