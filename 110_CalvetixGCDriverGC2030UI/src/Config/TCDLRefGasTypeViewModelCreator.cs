/*
 * Supplies view models for reference gas type data. IsCorresponding accepts only RefGasType
 * instances, GetRelatedIDs asks for no related data, and Create wraps the data in a
 * ViewModelEnumIndicator.
 */
using Calvetix.GCDriver.GC2030Config;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;
using System.Collections.Generic;

namespace Calvetix.GCDriver.GC2030UI.Config
{
    /// <summary>
    /// RefGasConfigViewの、ViewModel生成を管理するクラスです。
    /// </summary>
    public class TCDLRefGasTypeViewModelCreator : IViewModelCreator
    {
        /// <summary>
        ///　コンポーネントが、処理対象に関わるコンポーネントならTrue。
        /// その判定を行います。
        /// </summary>
        /// <param name="data">判定を行うデータ</param>
        /// <returns>対応するViewModelであればTrue</returns>
        public bool IsCorresponding(IIDData data)
        {
            return data is RefGasType;
        }

        /// <summary>
        /// 関連するデータのIDの一覧を返します。
        /// </summary>
        /// <returns></returns>
        public List<string> GetRelatedIDs()
        {
            // Each call returns a new empty list, so no related data is requested and the
            // relatedData passed to Create goes unused.
            List<string> result = new List<string>();

            return result;
        }

        /// <summary>
        /// ViewModelを作成します。
        /// </summary>
        /// <param name="data">ベースとなるデータ</param>
        /// <param name="relatedData">関連するデータ</param>
        /// <returns>候補が作成したViewModelを返します。</returns>
        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            // The parameter is already typed IIDData, so this test passes for any non-null data,
            // and null data yields null.
            if (data is IIDData)
            {
                return new ViewModelEnumIndicator((IIDData)data);
            }
            return null;
        }
    }
}
