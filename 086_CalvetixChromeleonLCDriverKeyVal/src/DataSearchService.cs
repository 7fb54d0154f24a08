/*
 * Searches data trees and value trees by ID and flattens data trees. Any node that enumerates
 * children is descended into. A node is tested before its children, and children are visited in
 * enumeration order.
 */
using System.Collections.Generic;

namespace Calvetix.ChromeleonLCDriver.KeyValueMetaData
{
    /// <summary>
    /// データからIDにより一致するデータの検索機能を提供します
    /// 階層的なデータの場合, 検索したかったデータへの到達経路が分かっている必要がありません
    /// ConternerDataへのキャストが行える場合は, キャストしてGetValue()で該当する下位要素を検索するのが妥当です
    /// </summary>
    public class DataSearchService
    {
        /// <summary>
        /// Pre-order depth-first search that returns the first match, or null. For example, if root
        /// R holds A (which contains X) and then a second X, the X inside A is returned.
        /// </summary>
        public IIDData Find(IIDData data, string id)
        {
            if (data.GetID() == id)
            {
                return data;
            }
            var children = data as IEnumerable<IIDData>;
            if (children == null)
            {
                return null;
            }
            foreach (var one in children)
            {
                var found = Find(one, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

        /// <summary>
        /// Collects the members of the tree, expanding only struct children. Any other child,
        /// including a collection, is added as one item. The starting node is never included, and a
        /// node that cannot be enumerated yields an empty list.
        /// </summary>
        public List<IIDData> FindAll(IIDData data)
        {
            var foundDataList = new List<IIDData>();
            var children = data as IEnumerable<IIDData>;
            if (children == null)
            {
                return foundDataList;
            }
            foreach (var one in children)
            {
                var structData = one as IIDDataStruct;
                if (structData != null)
                {
                    var founds = FindAll(structData);
                    founds.ForEach(one2 => { foundDataList.Add(one2); });
                    continue;
                }
                foundDataList.Add(one);
            }
            return foundDataList;
        }

        /// <summary>
        /// Same pre-order search as the data overload, but over value trees; it returns null when
        /// no node has the ID.
        /// </summary>
        public IValueAbstruct Find(IValueAbstruct data, string id)
        {
            if (data.GetID() == id)
            {
                return data;
            }
            var children = data as IEnumerable<IValueAbstruct>;
            if (children == null)
            {
                return null;
            }
            foreach (var one in children)
            {
                var found = Find(one, id);
                if (found != null)
                {
                    return found;
                }
            }
            return null;
        }

    }
}
