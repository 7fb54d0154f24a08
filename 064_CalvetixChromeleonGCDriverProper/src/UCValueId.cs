/*
 * Identifies a UC key value by interface ID, key, logical device and an ordered list of parent
 * keys, the first being the top-level resource name. It compares IDs field by field and matches a
 * bare key and parent path. It resolves itself against live resources or resource descriptions by
 * walking from the top-level entry down through nested collections. Its dotted UID string has the
 * same shape as the DDK ID's, so converters name both ends alike.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

using Calvetix.ChromeleonGCDriver.AbstructConfig;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    //==================================================================
    /// <summary>
    /// KeyValueにつけるID
    /// これはリソースから値を取得するか UC 的。
    /// </summary>
    public class UCValueId
    {
        private UCIFUniqueID _ifID;
        private string _key = string.Empty;
        private string _logicalDeviceID = string.Empty;
        /// <summary>
        /// The outermost parent comes first. After construction the list never contains null or
        /// empty entries.
        /// </summary>
        private List<string> _parentkeys = new List<string>();

        //------------------------------------------------------------------
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="ifID"></param>
        /// <param name="key"></param>
        /// <param name="parentkeys"></param>
        /// <param name="logicalDeviceName"></param>
        public UCValueId(UCIFUniqueID ifID, string key, List<string> parentkeys, string logicalDeviceName)
        { 
            _ifID = ifID;
            _key = key;
            _logicalDeviceID = logicalDeviceName;
            _parentkeys.AddRange(parentkeys);
            // Copying guards against later changes to the caller's list. Stripping empties means
            // {""} and {} give the same ID, so a DDK ID with no parent becomes a UC ID with no
            // parents.
            _parentkeys.RemoveAll((one)=>{ return string.IsNullOrEmpty(one);});
        }

        //------------------------------------------------------------------
        public string GetLogicalDeviceID()
        { return _logicalDeviceID; }

        //------------------------------------------------------------------
        public string GetParent(int index)
        {
            // An index past the end gives an empty string, for example GetParent(0) on a top-level
            // key.
            if (index >= _parentkeys.Count()) return string.Empty;

            return _parentkeys[index];
        }

        //------------------------------------------------------------------
        /// <summary>
        /// IDの一致確認
        /// </summary>
        /// <param name="otherID"></param>
        /// <returns></returns>
        public bool AreSame(UCValueId otherID)
        {
            // Parent paths must have the same length and match element by element, in order; then
            // interface ID, key and device must match.
            if (_parentkeys.Count() != otherID._parentkeys.Count()) return false;

            //parentが一致していること
            for (int index = 0; index < _parentkeys.Count(); index++)
            {
                if (_parentkeys[index] != otherID._parentkeys[index])
                    return false;
            }
            //残りのIDが一致していること
            return _ifID.AreSame(otherID._ifID) && _key == otherID._key && _logicalDeviceID == otherID._logicalDeviceID;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ドライバからのアクセス用に使用するKeyとparentを確認できるIF
        /// </summary>
        /// <param name="ucKey"></param>
        /// <param name="ucParentKeys"></param>
        /// <returns></returns>
        public bool IsThis(string ucKey, List<string> ucParentKeys)
        {
            // Unlike AreSame, only the key and parent path are checked; interface ID and logical
            // device are ignored.
            if (ucParentKeys.Count() != _parentkeys.Count()) return false;

            //parentが一致していること
            for (int index = 0; index < _parentkeys.Count(); index++)
            {
                if (_parentkeys[index] != ucParentKeys[index])
                    return false;
            }
            //残りのキーが一致していること
            return _key == ucKey;
        }

        //------------------------------------------------------------------
        public string Key { get { return _key; } }

        public List<string> Parent
        { 
            get
            {
                // Returns a copy, so callers cannot change the stored path.
                List<string> parent = new List<string>();
                parent.AddRange(_parentkeys);
                return parent;
            }
        }

        public UCIFUniqueID UCIFId
        { get { return _ifID; } }

        //------------------------------------------------------------------
        /// <summary>
        /// Resource経由で、UC型変数を取る。
        /// </summary>
        /// <param name="resources"></param>
        /// <returns></returns>
        public IUCKeyValue GetKeyValue(IUCResources resources)
        {
            // Example: parents ["Oven","Zone"] with key "Temp" fetch "Oven" from the resources,
            // then walk "Zone" and "Temp" through nested collection entries by ID. A top-level key
            // is fetched directly.
            string firstKey = 0 < _parentkeys.Count() ? _parentkeys.First() : _key;

            //CollectionにAccessするには先頭の名前が必要。
            IUCKeyValue parentvalue;
            // Any result other than OK gives null. So does any step that is not a collection or
            // has no entry with the wanted ID.
            if (resources.GetResourceProperty(firstKey, out parentvalue).ResourceResult != EResourceResult.OK)
                return null;

            if (_parentkeys.Count() < 1)
                return parentvalue;

            //ここまで来たら、親のコレクションから値を走査する必要アリ
            IUCKeyValueCollection collection = parentvalue as IUCKeyValueCollection;
            if (collection == null)
                return null;

            // The first parent is already resolved, so the walk starts at index 1 and ends with
            // the key itself.
            List<string> keys = new List<string>();
            for (int index = 1; index < _parentkeys.Count(); index++)
            { keys.Add(_parentkeys[index]); }
            keys.Add(_key);

            IUCKeyValue convertedValue = collection;
            foreach (var oneChild in keys)
            {
                var collectionCandidate = convertedValue as IUCKeyValueCollection;
                if (collectionCandidate == null) return null;

                // Entries are matched by exact ID, and the first match wins.
                convertedValue = collectionCandidate.Entries.FirstOrDefault((one) => { return one.ID == oneChild; });
                if (convertedValue == null) return null;
            }

            return convertedValue;
        }

        //------------------------------------------------------------------
        /// <summary>
        /// ResDescを使って、IUCKeyIdentificationを取る。
        /// </summary>
        /// <param name="descriptions"></param>
        /// <returns></returns>
        public IUCKeyIdentification GetKeyIdentification(IUCResourceDescriptions descriptions)
        {
            // Follows the same walk as GetKeyValue, but over resource descriptions. There is no
            // result code, so a missing top entry shows only as null. For a top-level key,
            // whatever GetResourceDescription returns is passed through.
            string firstKey = 0 < _parentkeys.Count() ? _parentkeys.First() : _key;

            //CollectionにAccessするには先頭の名前が必要。
            IUCKeyIdentification parent = descriptions.GetResourceDescription(firstKey);

            if (_parentkeys.Count() < 1)
                return parent;

            //ここまで来たら、親のコレクションから値を走査する必要アリ
            IUCKeyIdentificationCollection collection = parent as IUCKeyIdentificationCollection;
            if (collection == null)
                return null;

            List<string> keys = new List<string>();
            for (int index = 1; index < _parentkeys.Count(); index++)
            { keys.Add(_parentkeys[index]); }
            keys.Add(_key);

            IUCKeyIdentification convertedValue = collection;
            foreach (var oneChild in keys)
            {
                var collectionCandidate = convertedValue as IUCKeyIdentificationCollection;
                // A non-collection step or a missing entry gives null.
                if (collectionCandidate == null) return null;

                convertedValue = collectionCandidate.Entries.FirstOrDefault((one) => { return one.ID == oneChild; });
                if (convertedValue == null) return null;
            }
            return convertedValue;
        }

        internal string GetUIDString()
        {
            // Example: device "GC1", parents ["Oven","Zone"] and key "Temp" give
            // "GC1.Oven.Zone.Temp"; with no parents the result is "GC1.Temp". This matches the DDK
            // form for up to one parent.
            StringBuilder builder = new StringBuilder(_logicalDeviceID);
            builder.Append(".");

            _parentkeys.ForEach((one)=>{
                builder.Append(one + ".");
            });
            builder.Append(_key);
            return builder.ToString();
        }
    }
}
