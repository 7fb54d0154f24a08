/*
 * Turns HS20 status data into view models: IsCorresponding accepts the vial status collection ID
 * and the transport status ID, and Create builds a VialViewModel for the first or a
 * ViewModelVialRow for the second. No related IDs are declared.
 */
using System.Collections.Generic;

using Calvetix.GCKeyValueMetaData;
using Calvetix.GCGenericUI;
using Calvetix.GCDriver.HS20Status;

namespace Calvetix.GCDriver.HS20
{
    /// <summary>
    /// ViewModelCreator for HS20 Status
    /// </summary>
    class HS20VialViewModelCreator : IViewModelCreator
    {
        #region IViewModelCreator メンバ

        /// <summary>
        /// レイアウト上で対応しているかどうか
        /// </summary>
        /// <param name="data">対象のIIDData</param>
        /// <returns>対応している時、true</returns>
        public bool IsCorresponding(IIDData data)
        {
            // These two IDs must stay in step with the branches in Create, or an accepted ID
            // yields a null view model.
            return data.GetID() == HS20StatusData.VIAL_STATUS_COLLECTION_ID
                || data.GetID() == HS20StatusData.TRANSPORT_STATUS_ID;
        }

        /// <summary>
        /// 依存関係のあるIDのリストを取得する
        /// </summary>
        /// <returns></returns>
        public List<string> GetRelatedIDs()
        {
            // The list is empty, so Create never needs relatedData and ignores it.
            return new List<string>() 
            {
            };
        }

        /// <summary>
        /// IViewModelのインスタンスを生成して返す
        /// </summary>
        /// <param name="data">Viewが表示するStatus情報(GetIDが、各ViewModelに対応したメタデータのID</param>
        /// <param name="relatedData"></param>
        /// <returns></returns>
        public IViewModel Create(IIDData data, params IIDData[] relatedData)
        {
            IIDDataCollection viewModelElement = data as IIDDataCollection;
            if (viewModelElement != null && viewModelElement.GetID() == HS20StatusData.VIAL_STATUS_COLLECTION_ID)
            {
                return new VialViewModel(viewModelElement as IIDDataCollection);
            }

            // The transport status ID only matches when the data is an IIDDataStruct; any other
            // type falls through to null.
            IIDDataStruct viewModelRow = data as IIDDataStruct;
            if (viewModelRow != null && viewModelRow.GetID() == HS20StatusData.TRANSPORT_STATUS_ID)
            {
                return new ViewModelVialRow(viewModelRow as IIDDataStruct);
            }

            return null;
        }
        #endregion
    }
}
