/*
 * Flattens a tree of IIDDataStruct, IIDDataCollection and leaf IIDData items into a list of
 * ComparableData keyed by ID, so that two trees can be compared entry by entry. Create starts a
 * recursive walk at the root. Each struct adds its display name to the section path it passes
 * down, and each leaf becomes one entry through CreateParameterData. Each struct element of a
 * collection is folded into a single entry whose value joins all of its fields. The ignore-ID list
 * given to the constructor drops matching leaves and blanks the section name of matching structs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCGenericAuditTrail
{
    /// <summary>
    /// ComparableData 生成クラスです。
    /// </summary>
    internal class ComparableDataFactory
    {
        /// <summary>
        /// Private list of the IDs to skip. It is filled once in the constructor and only read
        /// afterwards.
        /// </summary>
        private List<string> _ignoreIDCollection = new List<string>();

        /// <summary>
        /// 無視する ID リストを指定してインスタンスを作成
        /// </summary>
        /// <param name="ignoreIDCollection"></param>
        public ComparableDataFactory(List<string> ignoreIDCollection)
        {
            if (ignoreIDCollection != null)
            {
                // Items are copied one by one, so later changes to the caller's list have no
                // effect here. A null list means nothing is ignored.
                ignoreIDCollection.ForEach(one =>this._ignoreIDCollection.Add(one));
            }
        }

        /// <summary>
        /// ComparableData のリストを作成します。
        /// </summary>
        /// <returns></returns>
        public List<ComparableData> Create(IIDDataStruct rootData)
        {
            // The root starts with no parent name and with needSectionName true, so its direct
            // leaves are prefixed with the root's own section name.
            List<ComparableData>    ret =   this.CreateParameters(string.Empty, rootData, true);

            return ret;
        }

        /// <summary>
        /// Parameter を作ります。
        /// </summary>
        /// <param name="parentName"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        private ComparableData CreateParameterData(string parentName, IIDData data)
        {
            // 引数のIDは　表示対象外のIDに含まれるていたらスキップ　対象外! 
            if (this._ignoreIDCollection.Contains(data.GetID()))
            {
                return null;
            }

            //表示対象外 なら　スキップ  対象外
            if (data.IsAvailable() == false)
            {
                return null;
            }

            IMetaDataUnit unit      =   data as IMetaDataUnit;
            // ID名 と Unit名 を取得
            
            string id               =   data.GetID();

            // Data that does not implement IMetaDataUnit gets an empty unit, so its display value
            // is the value alone.
            string unitString       =   unit != null? unit.GetUnitString() : string.Empty;
            string name             =   data.GetDisplayName();

            // 表示名 と 親名
            string parameterName    = string.IsNullOrEmpty(parentName) ? name : string.Format(DefaultAuditTrailFormat.NameWithParent, parentName, name);

            // 生値
            IValue value            =   data.GetValue() as IValue;
            // A leaf whose value is not an IValue yields no entry.
            if (value == null)
            {
                return null;
            }

            // 表示用の値
            IMetaDataDisplayValue displayValue = data as IMetaDataDisplayValue;
            
            // A data-specific display formatter takes precedence over the value's own display
            // string.
            string parameterValue   =   displayValue != null? displayValue.GetDisplayValue(value) : value.GetDisplayString();

            ComparableData dataClass = new ComparableData(id, parameterName, parameterValue, unitString);

            return dataClass;
        }

        /// <summary>
        /// Parameter を作ります。
        /// </summary>
        /// <param name="parentFullName"></param>
        /// <param name="structValue"></param>
        /// <param name="needSectionName"></param>
        /// <returns></returns>
        private List<ComparableData> CreateParameters(string parentFullName, IIDDataStruct structValue, bool needSectionName)
        {
            // 表示対象外なら作らない
            if (structValue.IsAvailable() == false)
            {
                return new List<ComparableData>();
            }

            // 表示名を作成
            string sectionName = this.CreateSectionName(parentFullName, structValue);

            List<ComparableData> comparableDataCollection = new List<ComparableData>();

            foreach (IIDData item in structValue)
            {
                if (item == null)
                {
                    continue;
                }
                // Struct の場合は再帰
                IIDDataStruct   itemAsStruct    =   item as IIDDataStruct;
                if (itemAsStruct != null)
                {
                    // Nested structs always get needSectionName true, so their leaves carry the
                    // full path. For example, parent section "A" and struct "B" give section "A -
                    // B".
                    List<ComparableData> collection = CreateParameters(sectionName, itemAsStruct, true);
                    collection.ForEach(one => comparableDataCollection.Add(one));
                    continue;
                }

                // Collection の場合は Index を採番
                IIDDataCollection itemAsCollection  = item as IIDDataCollection;
                if (itemAsCollection != null)
                {
                    // index counts only struct elements, so non-struct elements are skipped
                    // without using up a number.
                    int index   = 0;
                    foreach (IIDData one in itemAsCollection)
                    {
                        IIDDataStruct   oneAsStruct = one as IIDDataStruct;
                        if (oneAsStruct != null)
                        {
                            // The element is built with no parent path and needSectionName false,
                            // so fields lying directly in the element use their bare display name
                            // in the joined text.
                            List<ComparableData>   valueString =   this.CreateParameters("", oneAsStruct, false);

                            // まずは値同士をつなげる
                            StringBuilder sberror = new StringBuilder();
                            for (int ii = 0; ii < valueString.Count(); ii++)
                            {
                                string clmName = valueString[ii].GetDisplayName();
                                string val = valueString[ii].GetDisplayValue();
                                string fieldText = string.Format(DefaultAuditTrailFormat.CollectionValue, clmName, val);
                                sberror.Append(fieldText);

                                // The separator goes only between fields, never after the last
                                // one.
                                if (ii < (valueString.Count() - 1))
                                {
                                    sberror.Append(DefaultAuditTrailFormat.CollectionSeparator);
                                }
                            }

                            // IDs depend on position. A collection "C" with two struct elements
                            // gives "C:0" and "C:1", so after the first element is removed the old
                            // "C:0" is compared against what was "C:1".
                            string id         =  itemAsCollection.GetID() + ":" + index.ToString();
                            string namePar    =  string.Format(DefaultAuditTrailFormat.NameWithParent, sectionName, itemAsCollection.GetDisplayName());
                            string nameSum    =  string.Format(DefaultAuditTrailFormat.CollectionName, namePar, index.ToString());

                            string view       =  sberror.ToString();

                            // Parameter インスタンスを生成します
                            ComparableData data = new ComparableData(id, nameSum, view, string.Empty);

                            index++;

                            comparableDataCollection.Add(data);
                        }
                       
                    }
                    continue;
                }
                // sectionName は Collection 以外なら、この後使わない
                string parentSectionName = needSectionName ? sectionName : string.Empty;
                ComparableData p  =  CreateParameterData(parentSectionName, item);

                if (p != null)
                {
                    comparableDataCollection.Add(p);
                }

            }
            return comparableDataCollection;
        }

        /// <summary>
        /// 表示用のセクション名を作成します。
        /// 無視する ID なら null を戻します。
        /// </summary>
        /// <param name="parentFullName"></param>
        /// <param name="value"></param>
        /// <returns></returns>
        private string CreateSectionName(string parentFullName, IIDData value)
        {
            // 無視する ID なら null
            if (this._ignoreIDCollection.Contains(value.GetID()))
            {
                // Traversal still continues under a null section name. Leaves of this struct use
                // null as their parent and show only their own name, and nested structs see no
                // parent path, because string.IsNullOrEmpty treats null as empty.
                return null;
            }

            // 表示名がない時は ID を採用
            string displayName = value.GetDisplayName();
            // With no display name the ID is used, so an unnamed struct with ID "S1" under "Root"
            // becomes "Root - S1".
            string name = string.IsNullOrEmpty(displayName) ? value.GetID() : displayName;

            StringBuilder sb = new StringBuilder();

            if (!string.IsNullOrEmpty(parentFullName))
            {
                sb.Append(parentFullName);
                sb.Append(" - ");
            }

            sb.Append(name);

            return sb.ToString();
        }
    }
}
