/*
 * Decides whether a member is enabled, using the values of its related IDs when it declares them
 * and its own availability otherwise.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public class DependentMetadataService
    {
        public bool IsAvailable( IIDData targetData, IIDDataStruct allData )
        {
            IMetaDataDependentValidate iValid = targetData as IMetaDataDependentValidate;
            if ( iValid == null )
                return targetData.IsAvailable();
            List<string> dependsID = iValid.GetRelatedIDs();
            List<IValueAbstruct> relatedValueList = new List<IValueAbstruct>();//Dependsの値リストを取得
            DataSearchService searchService = new DataSearchService();
            foreach ( var oneID in dependsID )
            {
                // IDs not found anywhere in allData are skipped, so IsEnabled can get fewer values
                // than IDs, still in GetRelatedIDs order.
                IIDData relatedData = searchService.Find( allData, oneID );
                if ( relatedData == null )
                    continue;
                IValueAbstruct value = relatedData.GetValue();
                relatedValueList.Add( value );
            }
            return iValid.IsEnabled( relatedValueList );
        }

    }
}
