/*
 * Runs depth-first searches over data trees, where any IIDData that also enumerates IIDData counts
 * as having children, and a matching search over value trees that enumerate IValueAbstruct. The
 * Find overloads return the first match in pre-order. The Available variants cut off every subtree
 * whose root reports IsAvailable false. FindByType collects matches in post-order, while FindAll,
 * FindAllAvailable and GetAllValues flatten only through IIDDataStruct members. The class holds no
 * state, so callers can create a fresh instance per use.
 */
using System.Collections.Generic;

namespace Calvetix.GCKeyValueMetaData
{
    public class DataSearchService
    {
        /// <summary>
        /// Pre-order: a node is compared before its children, and children are tried in enumeration
        /// order, so the first hit wins; with root R whose child A has a child sharing B's ID, A's
        /// child is returned.
        /// </summary>
        public IIDData Find( IIDData data, string id )
        {
            if ( data.GetID() == id )
                return data;
            // A node that doesn't enumerate IIDData ends the search on this branch.
            IEnumerable<IIDData> childs = data as IEnumerable<IIDData>;
            if ( childs == null )
                return null;
            foreach ( var child in childs )
            {
                IIDData founded = Find( child, id );
                if ( founded != null )
                    return founded;
            }
            return null;
        }

        public IIDData FindAvailable(IIDData data, string id)
        {
            // An unavailable node hides its whole subtree, matching descendants included, and
            // can't match itself either.
            if(!data.IsAvailable())
            {
                return null;
            }
            if (data.GetID() == id)
                return data;
            IEnumerable<IIDData> childs = data as IEnumerable<IIDData>;
            if (childs == null)
                return null;
            foreach (var child in childs)
            {
                IIDData founded = FindAvailable(child, id);
                if (founded != null)
                    return founded;
            }
            return null;
        }

        /// <summary>
        /// データ構造にある型指定でのリスト。
        /// 型を使いたい場合に利用する。
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<T> FindByType<T>( IIDData data ) where T:class
        {
            // Post-order: descendants go in before the node itself, so for root R with matching
            // children A and B the result is [A, B, R].
            List<T> rtn = new List<T>();
            IEnumerable<IIDData> childs = data as IEnumerable<IIDData>;
            if(childs != null)
            {
                foreach(var child in childs)
                {
                    List<T> tList = FindByType<T>( child );
                    rtn.AddRange(tList);
                }
            }

            T t = data as T;
            if ( t != null )
                rtn.Add( t );
            return rtn;
        }

        /// <summary>
        /// 指定したデータ配下すべて
        /// 型に関係なく全部。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<IIDData> FindAll( IIDData data )
        {
            List<IIDData> foundDataList = new List<IIDData>();
            // Only IIDDataStruct children are flattened, and the given node is never added; any
            // other child, even a collection, is added whole without looking inside, and a leaf
            // argument gives an empty list.
            IEnumerable<IIDData> childs = data as IEnumerable<IIDData>;
            if ( childs == null )
                return foundDataList;
            foreach ( var child in childs )
            {
                IIDDataStruct structData= child as IIDDataStruct;
                if ( structData != null )
                {
                    FindAll(structData).ForEach((one) => foundDataList.Add( one ));
                    continue;
                }
                foundDataList.Add( child );
            }
            return foundDataList;
        }

        /// <summary>
        /// 指定したデータ配下でAvailableなものすべて
        /// 型に関係なく全部。
        /// </summary>
        /// <param name="data"></param>
        /// <returns></returns>
        public List<IIDData> FindAllAvailable(IIDData data)
        {
            // Nested structs meet this same test when recursed into, while leaf children are
            // tested at the IsAvailable check below.
            if (!data.IsAvailable())
            {
                return new List<IIDData>();
            }

            List<IIDData> foundDataList = new List<IIDData>();
            IEnumerable<IIDData> childs = data as IEnumerable<IIDData>;
            if (childs == null)
                return foundDataList;
            foreach (var child in childs)
            {
                IIDDataStruct structData = child as IIDDataStruct;
                if (structData != null)
                {
                    FindAllAvailable(structData).ForEach((one) => foundDataList.Add(one));
                    continue;
                }
                if (child.IsAvailable())
                    foundDataList.Add(child);
            }
            return foundDataList;
        }

        /// <summary>
        /// The same pre-order search, descending into values that enumerate IValueAbstruct, such as
        /// struct or collection values.
        /// </summary>
        public IValueAbstruct Find( IValueAbstruct data, string id )
        {
            if ( data.GetID() == id )
                return data;
            IEnumerable<IValueAbstruct> childs = data as IEnumerable<IValueAbstruct>;
            if ( childs == null )
                return null;
            foreach ( var child in childs )
            {
                IValueAbstruct founded = Find( child, id );
                if ( founded != null )
                    return founded;
            }
            return null;
        }

        public List<IValueAbstruct> FindValues( IValueAbstruct data, List<string> idList )
        {
            List<IValueAbstruct> foundList = new List<IValueAbstruct>();
            // Each ID costs a full search; misses are dropped, so the result can be shorter than
            // idList, follows its order and repeats a value for repeated IDs.
            foreach(var id in idList)
            {
                IValueAbstruct one = Find(data, id);
                if ( one != null )
                    foundList.Add( one );
            }
            return foundList;
        }

        public IIDMetaData Find( IIDMetaData data, string id )
        {
            if ( data.GetID() == id )
                return data;
            // Children are searched with the IIDData overload, so a match below the root comes
            // back as IIDData.
            IEnumerable<IIDData> childs = data as IEnumerable<IIDData>;
            if ( childs == null )
                return null;
            foreach ( var child in childs )
            {
                IIDData founded = Find( child, id );
                if ( founded != null )
                    return founded;
            }
            return null;
        }

        /// <summary>
        /// ページ構造にある全ての値を返す
        /// </summary>
        /// <returns></returns>
        public List<IValueAbstruct> GetAllValues( IIDDataStruct dataStruct )
        {
            List<IValueAbstruct> rtn = new List<IValueAbstruct>();
            // Nested structs add their members' values but never their own; every other member,
            // collections included, adds GetValue(), with no availability check.
            foreach ( IIDData oneData in dataStruct )
            {
                if(oneData is IIDDataStruct)
                {
                    rtn.AddRange(GetAllValues((IIDDataStruct)oneData));
                }
                else
                {
                    rtn.Add(oneData.GetValue());
                }
            }
            return rtn;
        }
    }
}
