/*
 * Collects the UI getters that supply related values for a method store, each paired with the UC
 * key-value IDs it reads, and merges their output into one list. Callers register pairs with Add.
 * MethodConverter.Store then calls CreatePropertyValue through the IRelatedValueFactory interface.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 関連するプロパティバリューを構築する方法に関する実装です。
    /// </summary>
    public class RelatedValueFactory : IRelatedValueFactory
    {
        /// <summary>
        /// デバイス識別子
        /// </summary>
        private ModuleUniqueID _moduleUniqueID;
        
        /// <summary>
        /// 関連するオブジェクトのコレクション
        /// </summary>
        private List<KeyValuePair<MethodUIValueGetter, List<string>>> _relatedUIIDs = new List<KeyValuePair<MethodUIValueGetter, List<string>>>();
        
        /// <summary>
        /// コンストラクタです。
        /// </summary>
        /// <param name="moduleUniqueID">デバイスID。</param>
        public RelatedValueFactory(ModuleUniqueID moduleUniqueID)
        {
            _moduleUniqueID = moduleUniqueID;
        }

        /// <summary>
        /// デバイス識別子を取得します。
        /// </summary>
        public ModuleUniqueID GetModuleUniqueID()
        {
            return _moduleUniqueID;
        }

        /// <summary>
        /// 関連するオブジェクトのコレクションを追加します。
        /// </summary>
        public void Add(MethodUIValueGetter relatedUI, List<string> ucKeyValueIDs)
        {
            // Pairs are kept in call order and duplicates are allowed. The ID list is stored by
            // reference, so later changes by the caller show up in the next CreatePropertyValue.
            _relatedUIIDs.Add(new KeyValuePair<MethodUIValueGetter, List<string>>(relatedUI, ucKeyValueIDs));
        }

        /// <summary>
        /// プロパティバリューを構築します。
        /// </summary>
        public List<IPropertyValueInternal> CreatePropertyValue(IPropertyValueFactoryUC propertyValueFactory)
        {
            List<IPropertyValueInternal> t_List = new List<IPropertyValueInternal>();

            foreach (KeyValuePair<MethodUIValueGetter, List<string>> one in _relatedUIIDs)
            {
                // Each getter receives the ID list it was paired with in Add, and its values are
                // appended in registration order.
                List<IPropertyValueInternal> values = one.Key.CreatePropertyValue(one.Value, propertyValueFactory);
                // A getter whose UI settings are null or empty returns null and contributes
                // nothing.
                if (values == null)
                {
                    continue;
                }

                foreach (IPropertyValueInternal two in values)
                {
                    t_List.Add(two);
                }
            }

            // Never null: with no pairs, or only null results, the list is empty.
            return t_List;
        }
    }
}
