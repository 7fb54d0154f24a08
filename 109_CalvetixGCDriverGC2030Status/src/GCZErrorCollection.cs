/*
 * Collects GC error entries, each with a hardware flag, a new GUID, a message code, a UTC time and
 * a value, and ages them out. AddError ignores an error already present, UpdateByTTL decrements
 * every entry's lifetime and drops the expired ones, and Create converts the entries into
 * ExtErrorData for callers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.GCDriver.GCDriverExtension;
using Calvetix.GCGenericData;
using Calvetix.GCKeyValueMetaData;

namespace Calvetix.GCDriver.GC2030Status
{
    public class GCZErrorCollection : CollectionData<GCZErrorData>
    {
        static public readonly string ERROR_MESSAGE_ID = "ErrorMessages";

        string _systemName=string.Empty;
        public GCZErrorCollection( string systemName, params IIDData[] entries)
            : base(ERROR_MESSAGE_ID, StatusResource.GCZErrorCollection, 
                new GCZErrorData(systemName), true, true, entries)
        {
            _systemName = systemName;
        }

        private List<GCZErrorData> GetErrorList()
        {
            return this.OfType<GCZErrorData>().ToList();
        }

        /// <summary>
        /// An entry counts as known only when code and hardware flag both match: with code 12
        /// stored as a non-hardware error, AddError(true, 12, ...) still adds a new entry.
        /// </summary>
        public void AddError(bool isHWError, ushort errCode, float errVal, long utcDateTimeFileTime)
        {
            // 既知のエラーだったらなにもしない
            if (GetErrorList().Exists(one => one.MessageID.GetIntValue() == Convert.ToInt32(errCode) && one.IsHWError.GetBoolValue() == isHWError))
            {
                return;
            }

            var newOne = new GCZErrorData(_systemName);
            newOne.IsHWError.UpdateByBoolValue(isHWError);
            newOne.ErrorGUID.UpdateByStringValue(Guid.NewGuid().ToString());
            newOne.MessageID.UpdateByIntValue(Convert.ToInt32(errCode));
            // FromFileTimeUtc reads the value as a Windows file time and throws
            // ArgumentOutOfRangeException for a negative or out-of-range value, before the entry
            // is added.
            var utcDateTime = DateTime.FromFileTimeUtc(utcDateTimeFileTime);
            
            newOne.UTCTime.UpdateByDateTime(utcDateTime);
            newOne.Value.UpdateByDoubleValue(errVal);
            Add(newOne);
        }

        public void UpdateByTTL()
        {
            foreach (var one in GetErrorList())
            {
                // Lifetimes are decremented first, so an entry whose lifetime runs out on this
                // call is removed by the RemoveAll below.
                one.DecrimentTTL();
            }

            RemoveAll(one => one is GCZErrorData && ((GCZErrorData)one).IsAlive()==false);
        }

        public override IIDData CreateChanged(IValueAbstruct value)
        {
            // Any value other than a collection yields null; within a collection, only children
            // whose ID matches a GCZErrorData are converted and the rest are dropped.
            var collection = value as IValueCollection;
            if (collection == null) return null;

            var children = new List<IIDData>();
            var me = new GCZErrorData(_systemName);
            foreach (var changedOne in collection)
            {
                if (changedOne.GetID() != me.GetID()) continue;
                var child = me.CreateChanged(changedOne);
                children.Add(child);
            }
            return new GCZErrorCollection(_systemName, children.ToArray());
        }

        public List<ExtErrorData> Create()
        {
            var retVal = new List<ExtErrorData>();
            foreach (var one in this)
            {
                // Items not implementing IGCZErrorData are skipped rather than failing the
                // conversion.
                var child = one as IGCZErrorData;
                if (child == null) continue;
                retVal.Add(child.Create());
            }
            return retVal;
        }

    }
    internal interface IGCZErrorData
    {
        void DecrimentTTL();
        bool IsAlive();
        ExtErrorData Create();
    }
}
