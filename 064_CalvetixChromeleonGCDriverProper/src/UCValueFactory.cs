/*
 * Reads the current values for a list of UC value IDs under a given method XML. It loads the XML
 * into the process interface, reads each key through its "method" resource and converts the key
 * value with the supplied converter. The interface's previous method settings are saved first and
 * restored in the finally block. They are therefore put back after every return, including the
 * early empty-list returns, and after exceptions.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{
    public class UCValueFactory
    {
        private const string RESOURCE_ID = "method";

        public List<IUCValueInternal> CreateByResources(
            UCIFUniqueID uID,
            IUCProcessIFMethod processIF,
            string methodXML,
            List<UCValueId> ucIDCollection,
            IKeyValueToUCValueConverter converter)
        {
            string oldMax;
            // Captures the current settings before they are overwritten; the restore in finally
            // depends on this value.
            processIF.GetMethodSettings(out oldMax);
            try
            {
                processIF.SetMethodSettings(methodXML);
                IUCResourcesProvider provider = processIF as IUCResourcesProvider;
                if (provider == null)
                {
                    return new List<IUCValueInternal>();
                }
                IUCResources resourceInternal;
                provider.GetResourceInterface(RESOURCE_ID, out resourceInternal);
                IUCResourceDescriptions resourceDescriptions = resourceInternal as IUCResourceDescriptions;
                // Missing resources or missing descriptions give an empty list, and the old
                // settings are still restored.
                if (resourceInternal == null || resourceDescriptions == null)
                {
                    return new List<IUCValueInternal>();
                }

               
                List<IUCValueInternal> result = new List<IUCValueInternal>();
                
                foreach (UCValueId oneID in ucIDCollection)
                {

                    IUCKeyIdentificationAccessMode access =
                        oneID.GetKeyIdentification(resourceDescriptions) as IUCKeyIdentificationAccessMode;

                    // Keys with no access mode information or access mode Execute (no value) are skipped.
                    if (access !=null && (access.AccessMode!=eKeyIdentificationAccessModeTypes.Execute))
                    {
                        // The raw key value is read from the resources and turned into a UC value.
                        // The converter may return null, and such IDs are left out of the result.
                        IUCKeyValue value = oneID.GetKeyValue(resourceInternal);
                        IUCValueInternal oneResult = converter.Convert(value,oneID);
                        if (oneResult != null)
                        {
                            result.Add(oneResult);
                        }
                    }
                }

                return result;
            }
            finally
            {
                processIF.SetMethodSettings(oldMax);
            }       
        }
    }
}
