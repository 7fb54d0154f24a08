/*
 * Reads property values out of a method XML through the process interface's "method" resources.
 * CreateByResources loads the given XML into the process interface and resolves each dotted ID
 * down a tree of key-value collections. Each leaf it reaches becomes a typed PropertyValue, and
 * the previous method settings are put back afterwards. IDs that cannot be resolved, or whose leaf
 * has an unhandled type, are left out of the result and not reported.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonGCDriver.AbstructInstrument;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.DataConverter
{
    public class DefaultPropertyValueFactoryUC:IPropertyValueFactoryUC
    {
        /// <summary>
        /// Name of the resource interface requested from the process interface; MethodConverter
        /// asks for the same name.
        /// </summary>
        private const string RESOURCE_ID = "method";

        /// <param name="ucIDCollection">{module}.{key1}.{key2}.{keyN}</param>
        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID, IUCProcessIFMethod processIF, string methodXML, List<string> ucIDCollection)
        {
            // The current settings are saved before they are replaced, so the finally block can
            // restore them on every exit, including the early empty returns and exceptions.
            string backupMethodXML;
            processIF.GetMethodSettings(out backupMethodXML);

            try
            {
                processIF.SetMethodSettings(methodXML);

                var resourceProvider = processIF as IUCResourcesProvider;
                if (resourceProvider == null)
                {
                    return new List<IPropertyValueInternal>();
                }

                IUCResources iucResources;
                resourceProvider.GetResourceInterface(RESOURCE_ID, out iucResources);
                var resourceDescriptions = iucResources as IUCResourceDescriptions;
                // The description interface only has to be present here; when either cast fails
                // the result is an empty list, not null.
                if (iucResources == null || resourceDescriptions == null)
                {
                    return new List<IPropertyValueInternal>();
                }

                var result = new List<IPropertyValueInternal>();
                // The result follows the order of ucIDCollection, minus IDs that resolve to null;
                // duplicate IDs yield duplicate values.
                foreach (var id in ucIDCollection)
                {
                    var converted = CreatePropertyValueByKeyValue(iucResources, id);
                    if (converted != null)
                    {
                        result.Add(converted);
                    }
                }

                return result;
            }
            finally
            {
                processIF.SetMethodSettings(backupMethodXML);
            }
        }


        /// <summary>
        /// Resolves one dotted ID against the resources. A single-segment ID is read as a top-level
        /// resource property and keeps the key-value's own ID. For a longer ID the first segment
        /// must name a collection, and the remaining segments are walked by
        /// CreatePropertyValueByKeyValueCollection.
        /// </summary>
        private IPropertyValueInternal CreatePropertyValueByKeyValue(IUCResources resources, string id)
        {
            IUCKeyValue iucKV = null;
            var ids = id.Split(new char[] { '.' });
            if (ids.Length == 1)
            {
                resources.GetResourceProperty(ids[0],out iucKV);
                if (iucKV == null)
                {
                    return null;
                }
                return this.CreateByKeyValue(iucKV, null);
            }

            IUCKeyValue kv = null;
            resources.GetResourceProperty(ids[0],out kv);
            IUCKeyValueCollection keyValueCollection = kv as IUCKeyValueCollection;
            if (keyValueCollection == null)
            {
                return null;
            }

            return CreatePropertyValueByKeyValueCollection(keyValueCollection, id, 1);
        }

        /// <summary>
        /// Walks one level per call, starting at index 1 of the split ID. Example: for
        /// "Oven.Temp.Init", "Temp" is looked up in the Oven collection and, not being last, must
        /// itself be a collection; the next call finds "Init" there as the leaf. Any missing entry
        /// or non-collection on the way gives null.
        /// </summary>
        private IPropertyValueInternal CreatePropertyValueByKeyValueCollection(
            IUCKeyValueCollection keyValueCollection, 
            string id, int index)
        {
            var idArray = id.Split(new char[] { '.' });

            var item = keyValueCollection.Entries.FirstOrDefault(m => m.ID == idArray[index]);
            if (item == null)
            {
                return null;
            }

            if (index < idArray.Count() - 1) //末尾でなければ
            {
                var onIndexKeyValueCollection = item as IUCKeyValueCollection;
                if (onIndexKeyValueCollection == null)
                {
                    return null;
                }

                return CreatePropertyValueByKeyValueCollection(onIndexKeyValueCollection, id, index + 1);
            }
            else
            {
                var converted = CreateByKeyValue(item, null);
                if (converted == null)
                {
                    return null;
                }

                // The leaf value is re-keyed with the full dotted ID, so it is identified by
                // "Oven.Temp.Init" rather than by the leaf's own ID "Init".
                return converted.CreateIDChanged(id);
            }
        }


        /// <summary>
        /// Checks types in the order double, int, bool, string and builds the matching
        /// PropertyValue, with a time when one is given; any other key-value type returns null.
        /// </summary>
        public IPropertyValueInternal CreateByKeyValue(IUCKeyValue keyValue, double? time)
        {
            var pvID = keyValue.ID;
            var double_kv = keyValue as IUCKeyValueDouble;
            if (double_kv != null)
            {
                if (time.HasValue)
                {
                    return new PropertyValue<double>(pvID, time.Value, double_kv.Value);
                }
                return new PropertyValue<double>(pvID,double_kv.Value);
            }

            var int_kv = keyValue as IUCKeyValueInt;
            if (int_kv != null)
            {
                if (time.HasValue)
                {
                    return new PropertyValue<int>(pvID, time.Value, int_kv.Value);
                }
                return new PropertyValue<int>(pvID, int_kv.Value);
            }

            var bool_kv = keyValue as IUCKeyValueBool;
            if (bool_kv != null)
            {
                if (time.HasValue)
                {
                    return new PropertyValue<bool>(pvID, time.Value, bool_kv.Value);
                }
                return new PropertyValue<bool>(pvID, bool_kv.Value);
            }

            var string_kv = keyValue as IUCKeyValueString;
            if (string_kv != null)
            {
                // Null or empty strings are stored as the literal "BlankText", so a string value
                // created here is never empty.
                var value = string.IsNullOrEmpty(string_kv.Value) ? "BlankText" : string_kv.Value;
                if (time.HasValue)
                {
                    return new PropertyValue<string>(pvID, time.Value, value);
                }
                return new PropertyValue<string>(pvID,value);
            }

            return null;
        }
    }
}
