/*
 * Collects the ID of every usable method setting that a Universal Control process interface
 * exposes, flattening nested collections into dotted paths. CreatePropertyValueIDs fetches the
 * "method" resource and lists its descriptions. It keeps only those whose CheckResource result is
 * OK and adds plain settings by their own ID. For a collection it calls CreateMemberIDs, which
 * recurses through nested collections and joins each member to its parent's ID with the "{0}.{1}"
 * format. When a needed interface is missing, the result is an empty list rather than null.
 */
namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    using System;
    using System.Collections.Generic;
    using Calvetix.ChromeleonGCDriver.AbstructInstrument;
    using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
    using Calvetix.UniversalControl.ProcessInterfaces;
    using Calvetix.UniversalControl.ResourceInterfaces;
    using System.Diagnostics;

    /// <summary>
    /// Method設定のキー値型のIDからデータモデルのIDを解決するインターフェースです。
    /// </summary>
    [DebuggerStepThrough]
    [CLSCompliant(false)]
    public class DefaultIDResolverForKeyValue : IIDResolverKeyValue
    {
        /// <summary>
        /// CollectionからID変えるためのFormat文字列
        /// </summary>
        private static readonly string _collectionIDFormat = "{0}.{1}";

        /// <summary>
        /// プロパティの値を識別するIDのリストを作成します。
        /// 
        /// スレッド 作成スレッド
        /// イベント発生スレッド Method取得
        /// </summary>
        /// <param name="deviceSettings">デバイス設定。</param>
        /// <param name="processIF">ユニバーサルドライバのプロセスインターフェース。</param>
        /// <returns>プロパティの値を識別するIDのリスト。</returns>
        public List<string> CreatePropertyValueIDs(IDeviceSettings deviceSettings, IUCProcessIFBase processIF)
        {
            // Both casts are needed: without the method interface or the resource provider there
            // is nothing to enumerate, so an empty list is returned.
            IUCProcessIFMethod method = processIF as IUCProcessIFMethod;

            if (method == null)
            {
                return new List<string>();
            }

            IUCResourcesProvider resourcesObject = processIF as IUCResourcesProvider;

            if (resourcesObject == null)
            {
                return new List<string>();
            }

            IUCResources resources;

            // The returned resource interface is not checked here; if it is null, the cast below
            // also yields null and the method ends with an empty list.
            resourcesObject.GetResourceInterface("method", out resources);



            IUCResourceDescriptions description = resources as IUCResourceDescriptions;

            if (description == null)
            {
                return new List<string>();
            }

            // An empty filter string is passed. A null array from the driver ends with an empty
            // list as well.
            IUCKeyIdentification[] identifications = description.GetResourceDescriptions(string.Empty);
            
            if (identifications == null)
            {
                return new List<string>();
            }

            List<string> ucIDCollection = new List<string>();

            //メソッド設定を探索しIDを格納する。
            foreach (IUCKeyIdentification identification in identifications)
            {
                Debug.Assert(identification != null, "Unexpected Value is Returned. Log on 'Driver/DataConverter/DefaultIDVResolverForKeyValue.cs'.");

                // Settings whose resource check is not OK are skipped, together with all of their
                // members.
                IUCResourceResult result = resources.CheckResource(identification.ID);

                if (result.ResourceResult != EResourceResult.OK)
                {
                    continue;
                }

                
                IUCKeyIdentificationCollection collectionIdentification =
                   identification as IUCKeyIdentificationCollection;

                // A plain setting contributes its own ID. A collection contributes only its
                // members: collection "Oven" with member "Temp" gives "Oven.Temp", and "Oven"
                // itself is never added on its own.
                bool isNotCollection = collectionIdentification == null;
                if (isNotCollection)
                {
                    ucIDCollection.Add(identification.ID);
                    continue;
                }

                //Collectionだったときはメンバーを探索してIDを格納する
                CreateMemberIDs(collectionIdentification)
                         .ForEach(subOne =>  ucIDCollection.Add(string.Format(_collectionIDFormat, collectionIdentification.ID, subOne)));
            }
            return ucIDCollection;
           
        }

        /// <summary>
        /// Collectionのメンバーのキー値を列挙します。
        /// </summary>
        /// <param name="collectionIdentification">MethodResouceのCollection</param>
        /// <returns>Collectionのメンバーのキー値を列挙したリスト。</returns>
        private List<String> CreateMemberIDs(IUCKeyIdentificationCollection collectionIdentification)
        {
            // Recursion follows the nesting. For a member collection "Ramp" holding "Rate" inside
            // "Oven", this call returns "Ramp.Rate" and the caller prefixes "Oven." to give
            // "Oven.Ramp.Rate". An empty collection contributes no IDs.
            List<string> memberIDs = new List<string>();

            //Collectionのメンバーを探索する。
            foreach (IUCKeyIdentification identification in collectionIdentification.Entries)
            {
                Debug.Assert(identification != null, "Unexpected Value is Returned. Log on 'Driver/DataConverter/DefaultIDVResolverForKeyValue.cs'.");

                IUCKeyIdentificationCollection subCollectionIdentification =
                    identification as IUCKeyIdentificationCollection;

                bool isNotSubCollection = subCollectionIdentification == null;
                if (isNotSubCollection)
                {
                           memberIDs.Add(identification.ID);
                }
               //下位存在
                else
                {
                    CreateMemberIDs(subCollectionIdentification)
                        .ForEach(subOne =>  memberIDs.Add(string.Format(_collectionIDFormat, subCollectionIdentification.ID,subOne)));
                }
            }

            return memberIDs;
        }
    }
}
