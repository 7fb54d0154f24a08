/*
 * Builds the list of UC value IDs for a set of logical devices from the "method" resource
 * descriptions exposed by a process interface. The interface must be both a method interface and a
 * resources provider, and its resources must offer descriptions; otherwise an empty list comes
 * back. Only keys whose resource check is OK and that are single keys rather than key collections
 * yield an ID.
 */
using System.Collections.Generic;
using Calvetix.ChromeleonGCDriver.AbstructConfig;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ProcessInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;

namespace Calvetix.ChromeleonGCDriver.PropertyConverter
{

    public class DefaultIDResolverForKeyValue
    {
        public DefaultIDResolverForKeyValue()
        {
        }

        public List<UCValueId> CreateUCValueIDs(UCIFUniqueID uID, List<string> logicalDevcieIDs,IUCProcessIFBase processIF)
        {
            // Serves only as a capability check; the method interface itself is not called here.
            IUCProcessIFMethod processIFMethod = processIF as IUCProcessIFMethod;
            if (processIFMethod == null)
            {
                return new List<UCValueId>();
            }

            IUCResourcesProvider resourcesProvider = processIF as IUCResourcesProvider;
            if (resourcesProvider == null)
            {
                return new List<UCValueId>();
            }

            IUCResources resources;
            resourcesProvider.GetResourceInterface("method", out resources);

            IUCResourceDescriptions resourceDescriptions = resources as IUCResourceDescriptions;
            if (resourceDescriptions == null)
            {
                return new List<UCValueId>();
            }

            List<UCValueId> createdIDs = new List<UCValueId>();

            foreach (string oneLogicalDeviceID in logicalDevcieIDs)
            {
                IUCKeyIdentification[] resourceResult = resourceDescriptions.GetResourceDescriptions(oneLogicalDeviceID);
                if (resourceResult == null)
                {
                    // A device with no descriptions ends the whole call with an empty list,
                    // dropping IDs already built for earlier devices.
                    return new List<UCValueId>();
                }
                foreach (IUCKeyIdentification oneKeyIdentification in resourceResult)
                {

                     IUCResourceResult correctResult = resources.CheckResource(oneKeyIdentification.ID);
                     // Keys whose CheckResource result is anything but OK are skipped.
                     if (correctResult.ResourceResult == EResourceResult.OK)
                     {

                            IUCKeyIdentificationCollection collectionIdentification =
                                          oneKeyIdentification as IUCKeyIdentificationCollection;

                            if (collectionIdentification == null)
                            {
                                // Each ID pairs the given unique ID and key ID with an empty
                                // string list and the logical device it came from.
                                UCValueId createdID = new UCValueId(uID,oneKeyIdentification.ID, new List<string>(), oneLogicalDeviceID);
                                createdIDs.Add(createdID);
                            }
                    }

                }
            }
            return createdIDs;
        }

        private List<UCValueId> CreateMemberIDs(UCIFUniqueID uID, IUCKeyIdentificationCollection collectionIdentification, string logicalDevcieID)
        {
            List<UCValueId> result = new List<UCValueId>();
            // Walks only the direct entries. Nested collections are skipped rather than expanded,
            // so a collection inside a collection yields no IDs.
            foreach (IUCKeyIdentification oneChild in collectionIdentification.Entries)
            {
                IUCKeyIdentificationCollection entryCollectionID = oneChild as IUCKeyIdentificationCollection;
                if (entryCollectionID == null)
                {
                    UCValueId oneResult = new UCValueId(uID, oneChild.ID, new List<string>(), logicalDevcieID);
                    result.Add(oneResult);
                }
            }
            return result;
        }
    }
}
