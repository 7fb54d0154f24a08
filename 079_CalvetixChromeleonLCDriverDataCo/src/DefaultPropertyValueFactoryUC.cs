/*
 * Turns method settings XML into internal property values by loading the XML into the process
 * interface for a while and reading values back through its "method" resource. CreateByResources
 * saves the current settings, loads the given XML, resolves each requested ID, and restores the
 * saved settings in a finally block. A plain ID is read directly from the resource. A dotted ID
 * walks nested key value collections segment by segment, and the leaf gets its full dotted path as
 * its ID. CreateByKeyValue maps double, int, bool and string key values to typed PropertyValue
 * objects, with an optional time.
 */
using System.Collections.Generic;
using System.Linq;
using Calvetix.ChromeleonLCDriver.AbstructInstrument;
using Calvetix.ChromeleonLCDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonLCDriver.DataConverter
{
    /// <summary>
    /// 装置とUCの間の型であるiPropertyValueの作成
    /// </summary>
    public class DefaultPropertyValueFactoryUC : IPropertyValueFactoryUC
    {
        /// <summary>
        /// Resource上で固定のResourceID
        /// </summary>
        private const string RESOURCE_ID = "method";

        /// <summary>
        /// IUCResourceをもとにIPropertyValueInternal型を生成
        /// </summary>
        /// <param name="uID"></param>
        /// <param name="processIF"></param>
        /// <param name="methodXML"></param>
        /// <param name="ucIDCollection"></param>
        /// <returns></returns>
        public List<IPropertyValueInternal> CreateByResources(ModuleUniqueID uID,
            IUCProcessIFMethod processIF,
            string methodXML,
            List<string> ucIDCollection)
        {
            string originalMethod;
            // The current settings are captured first so that the finally block can put them back
            // whatever happens below.
            processIF.GetMethodSettings(out originalMethod);
            try
            {
                // From here on the resource reflects methodXML, so every value read below comes
                // from that XML rather than from the previous settings.
                processIF.SetMethodSettings(methodXML);
                IUCResourcesProvider rp = processIF as IUCResourcesProvider;
                if (rp == null)
                {
                    // Early returns still pass through the finally block, so the original settings
                    // are restored on these paths too.
                    return new List<IPropertyValueInternal>();
                }
                IUCResources resources;
                rp.GetResourceInterface(RESOURCE_ID, out resources);
                IUCResourceDescriptions descriptions = resources as IUCResourceDescriptions;
                // The descriptions cast is used only as a check; a resource without descriptions
                // yields an empty list.
                if (resources == null || descriptions == null)
                {
                    return new List<IPropertyValueInternal>();
                }
                List<IPropertyValueInternal> propertyValues = new List<IPropertyValueInternal>();
                foreach (string idOne in ucIDCollection)
                {
                    IPropertyValueInternal propertyValue = CreatePropertyValueByKeyValue(resources, idOne);
                    // IDs that do not resolve are dropped silently, so the result can be shorter
                    // than ucIDCollection, while the order of the remaining values follows it.
                    if (propertyValue != null)
                    {
                        propertyValues.Add(propertyValue);
                    }
                }

                return propertyValues;
            }
            finally
            {
                processIF.SetMethodSettings(originalMethod);
            } 
        }

        /// <summary>
        /// KeyValueをもとにIPropertyValueInternal型を変換
        /// </summary>
        /// <param name="resources"></param>
        /// <param name="id"></param>
        /// <returns></returns>
        private IPropertyValueInternal CreatePropertyValueByKeyValue(IUCResources resources, string id)
        {
            IUCKeyValue keyValue = null;
            // Example: "Pump.Flow" splits into ["Pump","Flow"]; a single part means a plain
            // top-level key value.
            string[] ids = id.Split('.');
            if (ids.Length == 1)
            {
                resources.GetResourceProperty(ids[0], out keyValue);
                if (keyValue == null)
                {
                    return null;
                }

                // A plain value keeps the key value's own ID, which equals the requested ID here.
                return CreateByKeyValue(keyValue, null);
            }

            IUCKeyValue collectionKeyValue = null;
            resources.GetResourceProperty(ids[0], out collectionKeyValue);
            IUCKeyValueCollection keyValueCollection = collectionKeyValue as IUCKeyValueCollection;
            if (keyValueCollection == null)
            {
                return null;
            }
            // Index 1 is passed because segment 0 has already been resolved to this collection.
            return CreatePropertyValueByKeyValueCollection(keyValueCollection, id, 1);
        }

        /// <summary>
        /// KeyValueCollectionをもとにIPropertyValueInternal型を変換
        /// </summary>
        /// <param name="keyValueCollection"></param>
        /// <param name="id"></param>
        /// <param name="index"></param>
        /// <returns></returns>
        private IPropertyValueInternal CreatePropertyValueByKeyValueCollection(
            IUCKeyValueCollection keyValueCollection, string id, int index)
        {
            string[] idArray = id.Split('.');
            // Example with "Pump.Gradient.A": index 1 finds "Gradient" inside Pump and, since 1 <
            // 2, descends; index 2 finds "A", which is the leaf.
            IUCKeyValue keyValue = keyValueCollection.Entries.FirstOrDefault(m => m.ID == idArray[index]);
            if (keyValue == null)
            {
                return null;
            }
            IPropertyValueInternal propertyValue;
            if (index < idArray.Count() - 1)
            {
                // Every segment before the last must name a collection; otherwise the path cannot
                // be followed and null is returned.
                IUCKeyValueCollection collectionConverter = keyValue as IUCKeyValueCollection;
                if (collectionConverter == null)
                {
                    return null;
                }
                return CreatePropertyValueByKeyValueCollection(collectionConverter, id, index + 1);
            }
            else
            {
                propertyValue = CreateByKeyValue(keyValue, null);
                if (propertyValue == null)
                {
                    return null;
                }
                // The leaf's own ID would be only "A", so it is replaced by the full dotted path
                // to match the requested ID.
                return propertyValue.CreateIDChanged(id);
            }
        }

        /// <summary>
        /// KeyValueをもとにIPropertyValueInternal型を作成
        /// </summary>
        /// <param name="keyValue"></param>
        /// <param name="time"></param>
        /// <returns></returns>
        public IPropertyValueInternal CreateByKeyValue(IUCKeyValue keyValue, double? time)
        {
            string id = keyValue.ID;
            IUCKeyValueDouble keyValueDouble = keyValue as IUCKeyValueDouble;
            if (keyValueDouble != null)
            {
                // When a time is supplied, the time-stamped constructor is used; the same pattern
                // repeats for each type below.
                if (time != null)
                {
                    return new PropertyValue<double>(id, (double)time, keyValueDouble.Value);
                }
                return new PropertyValue<double>(id, keyValueDouble.Value);
            }
            IUCKeyValueInt keyValueInt = keyValue as IUCKeyValueInt;
            if (keyValueInt != null)
            {
                if (time != null)
                {
                    return new PropertyValue<int>(id, (double)time, keyValueInt.Value);
                }
                return new PropertyValue<int>(id, keyValueInt.Value);
            }
            IUCKeyValueBool keyValueBool = keyValue as IUCKeyValueBool;
            if (keyValueBool != null)
            {
                if (time != null)
                {
                    return new PropertyValue<bool>(id, (double)time, keyValueBool.Value);
                }
                return new PropertyValue<bool>(id, keyValueBool.Value);
            }
            IUCKeyValueString keyValueString = keyValue as IUCKeyValueString;
            if (keyValueString != null)
            {
                // A null or empty string is stored as the "BlankText" marker;
                // DefaultPropertyValueInternalToXML.UpdateKeyValue turns that marker back into an
                // empty string.
                string value = string.IsNullOrEmpty(keyValueString.Value) 
                    ?  "BlankText" 
                    : keyValueString.Value;
                if (time != null)
                {
                    return new PropertyValue<string>(id, (double)time, value);
                }
                return new PropertyValue<string>(id, value);
            }

            // Collections and any other key value kinds give null, and callers drop them.
            return null;
        }
    }
}
