/*
 * Recomputes derived values in a data tree: each node implementing IMetaDataDependentGetValue, the
 * target itself included, gets its related values from the target's value tree and is updated with
 * the computed result.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public class GetValueResolver
    {
        private DataSearchService _service = new DataSearchService();
        public void Resolve(IIDData targetData)
        {
            //単体
            IValueAbstruct originalValue = targetData.GetValue();
            //a. IMetaDataDependentGetValue対象を取得
            List<IMetaDataDependentGetValue> dependentGetValueDataSet = _service.FindByType<IMetaDataDependentGetValue>( targetData );
            // FindByType returns descendants before ancestors, so the target itself is handled
            // last.
            foreach ( var oneIDData in dependentGetValueDataSet )
            {
                IIDData idData = oneIDData as IIDData;
                if ( idData == null ) continue;
                //b. 関連パラメータ を取得し、関連依存を解決する
                //関連データ取得
                List<IValueAbstruct> relatedValueList = new List<IValueAbstruct>();
                foreach ( var relatedID in oneIDData.GetRelatedIDs() )
                {
                    // Every lookup goes through the value read once before the loop.
                    IValueAbstruct relatedValue = _service.Find( originalValue, relatedID );
                    if ( relatedValue != null )
                        relatedValueList.Add( relatedValue );
                }
                //依存解決
                IValueAbstruct resolved = oneIDData.GetValue( relatedValueList );
                // A null result leaves that node unchanged.
                if (resolved != null)
                    idData.Update( resolved );
            }


        }

        


    }
}
