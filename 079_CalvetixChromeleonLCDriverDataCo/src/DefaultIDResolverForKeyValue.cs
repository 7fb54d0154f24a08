/*
 * Lists the property IDs that a process interface's "method" resource exposes by walking its key
 * identification tree. An empty list is returned when the interface is not a method interface, is
 * not a resource provider, offers no resource descriptions, or returns no identifications. Each
 * root identification that CheckResource accepts contributes either its own ID or, if it is a
 * collection, one dotted path per leaf, which CreateMemberIDs builds recursively.
 */
using System;
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 装置IDの解決のDefault実装クラスのKeyValue版
    /// </summary>
    public class DefaultIDResolverForKeyValue : IIDResolverKeyValue
    {
        /// <summary>Collection要素IDのフォーマット</summary>
        private static readonly string COLLECTION_ID_FORMAT = "{0}.{1}";

        /// <summary>
        /// KeyValueでの、IDを生成
        /// </summary>
        /// <param name="deviceSettings"></param>
        /// <param name="processIF"></param>
        /// <returns></returns>
        public List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF)
        {
            if (!(processIF is IUCProcessIFMethod))  
            {//WAの場合はメソッドがないのでスルーで大丈夫
                return new List<string>();
            }
            IUCResourcesProvider rp = processIF as IUCResourcesProvider;
            if (rp == null)
            {//IUCResourcesProviderでないと、Resourceが取得できないのでスルー
                return new List<string>();
            }
            IUCResources resource;
            // The call's result is not checked. A null resource instead makes the as-cast below
            // yield null, which ends the call with an empty list.
            rp.GetResourceInterface("method", out resource);//methodは固定
            IUCResourceDescriptions descriptions = resource as IUCResourceDescriptions;
            if (descriptions == null)
            {//説明がもとまらないのでスルー
                return new List<string>();
            }
            IUCKeyIdentification[] rootIdentifications = descriptions.GetResourceDescriptions(String.Empty);
            if (rootIdentifications == null)
            {
                return new List<string>();
            }

            List<string> ucIDCollection = new List<string>();

            foreach (IUCKeyIdentification rootOne in rootIdentifications)
            {
                // Roots that CheckResource does not report as OK are skipped entirely, so none of
                // their members are listed.
                if (resource.CheckResource(rootOne.ID).ResourceResult != EResourceResult.OK)
                {//対象外のResourceであればスルー
                    continue;
                }

                IUCKeyIdentificationCollection collectionIdentification = rootOne as IUCKeyIdentificationCollection;
                if (collectionIdentification != null)
                {//コレクションの場合
                    // Example: collection "Pump" with entry "Flow" and sub-collection "Gradient"
                    // holding "A" yields "Pump.Flow" and "Pump.Gradient.A".
                    CreateMemberIDs(collectionIdentification).ForEach(subOne =>
                        ucIDCollection.Add(string.Format(COLLECTION_ID_FORMAT, collectionIdentification.ID, subOne)));
                    continue;
                }
                //KeyValueCollectionの子階層があるかどうかの判定はSetの処理で行われる
                ucIDCollection.Add(rootOne.ID);
            }
            return ucIDCollection;
        }

        /// <summary>
        /// Collection下のIDを作成
        /// </summary>
        /// <param name="collectionIdentification"></param>
        /// <returns></returns>
        private List<string> CreateMemberIDs(IUCKeyIdentificationCollection collectionIdentification)
        {
            List<string> memberIDs = new List<string>();
            // Recursion follows the nesting depth. A collection without entries contributes
            // nothing, so it produces no ID at all rather than its own ID.
            foreach (var insideOne in collectionIdentification.Entries)
            {
                IUCKeyIdentificationCollection subCollectionIdentification = insideOne as IUCKeyIdentificationCollection;
                if (subCollectionIdentification != null)
                {//コレクションの場合
                    CreateMemberIDs(subCollectionIdentification).ForEach(subOne =>
                        memberIDs.Add(string.Format(COLLECTION_ID_FORMAT, subCollectionIdentification.ID, subOne)));
                    continue;
                }
                //KeyValueCollectionの子階層があるかどうかの判定はSetの処理で行われる
                memberIDs.Add(insideOne.ID);
            }

            return memberIDs;
        }
    }

}
