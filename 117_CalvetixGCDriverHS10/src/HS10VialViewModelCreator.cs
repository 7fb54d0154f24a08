/*
 * Supplies the view model for the HS10 vial status collection. IsCorresponding picks data by its
 * ID, and Create wraps a matching collection in a VialViewModel.
 */
using System.Collections.Generic;
using Calvetix.GCDriver.HS10Status;
using Calvetix.GCGenericUI;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.HS10
{
    class HS10VialViewModelCreator : IViewModelCreator
    {

        #region IViewModelCreator メンバ

        public bool IsCorresponding(IIDData data)
        {
            return data.GetID() == HS10StatusData.VIAL_STATUS_COLLECTION_ID;
        }
        /// <summary>
        /// HS10では、ParameterDataのViewModel定義用チェッカでは、CBへのサポート状態パラメータを追加する都合上、
        /// 本メソッドは常に空のリストを返す。
        /// </summary>
        /// <returns>常に空のリスト。</returns>
        public List<string> GetRelatedIDs()
        {
            // A new list each call, so callers can't share or change a cached one.
            return new List<string>();
        }

        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            IIDDataCollection collection = data as IIDDataCollection;
            // Create checks both type and ID again; data with the right ID that isn't a collection
            // gets null.
            if ((collection != null) && (collection.GetID() == HS10StatusData.VIAL_STATUS_COLLECTION_ID))
            {
                return new VialViewModel(collection);
            }
            return null;
        }

        #endregion
    }
}
