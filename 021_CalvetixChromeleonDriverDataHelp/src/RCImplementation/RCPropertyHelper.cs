using System;
using System.Linq;
using System.Collections.Generic;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonDriver.Infrastructure;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;

namespace Calvetix.ChromeleonDriver.DataHelper.RCImplementation
{
    public class RCPropertyHelper
    {
        private static readonly char ID_SEPARATOR = '@';
        private static readonly char TREE_SEPARATOR = '.';

        private static readonly string PROCESS_PREFIX = "process_";

        private readonly DriverLogger _logger;
        /// <summary>
        /// Keyed by the identifier text before '@', such as "config". It is protected, so derived
        /// classes can read or replace it.
        /// </summary>
        protected Dictionary<string, IUCResources> _rcResourceMap;

        public RCPropertyHelper(Dictionary<string, IUCResources> rcResourceMap)
        {
            _logger = new DriverLogger(this, "");
            _rcResourceMap = rcResourceMap;
        }

        public static string CreateName(RCResourceIdentifier identifier, string resourceID)
        {
            return identifier.ToStringExt() + ID_SEPARATOR + resourceID;
        }

        public static string ProcessPrefix
        {
            get
            {
                return PROCESS_PREFIX;
            }
        }

        public static string CreateNameForProcess(RCResourceIdentifier identifier, string resourceID)
        {
            return PROCESS_PREFIX + identifier.ToStringExt() + ID_SEPARATOR + resourceID;
        }

        public static string GetResourceID(string cbmName)
        {
            if (!cbmName.Contains(ID_SEPARATOR))
            {
                return null;
            }

            return cbmName.Split(ID_SEPARATOR)[1];
        }


        public static string GetIdentifier(string rcName)
        {
            if (!rcName.Contains(ID_SEPARATOR))
            {
                return null;
            }

            return rcName.Split(ID_SEPARATOR)[0];
        }

        public IUCKeyIdentification GetTargetDescription(string rcName)
        {
            // rcName must contain '@', or splitResult[1] throws IndexOutOfRangeException.
            var splitResult = rcName.Split(ID_SEPARATOR);
            var rcResourceID = splitResult[0];
            var rcPropertyPath = splitResult[1].Split(TREE_SEPARATOR);

            IUCResources res;
            if (!_rcResourceMap.TryGetValue(rcResourceID, out res))
            {
                return null;
            }

            var rcDescplitionResource = res as IUCResourceDescriptions;
            var count = rcPropertyPath.Length;
            IUCKeyIdentification result = null;

            // The first path segment is resolved directly on the resource. Each loop pass then
            // either returns the current description at the last segment or steps into the next
            // segment by ID.
            var desc = rcDescplitionResource.GetResourceDescription(rcPropertyPath[0]);
            for (int i = 0; i < count; i++)
            {
                if (i == count - 1)
                {
                    result = desc;
                    break;
                }

                var collection = desc as IUCKeyIdentificationCollection;
                if (collection == null)
                {
                    break;
                }

                desc = collection.Entries.FirstOrDefault(x => x.ID == rcPropertyPath[i + 1]);
                if (desc == null)
                {
                    break;
                }

            }

            return result;
        }

        public IUCKeyValue GetRCKeyValue(string rcName)
        {
            var splitResult = rcName.Split(ID_SEPARATOR);
            var rcResourceID = splitResult[0];
            var rcPropertyPath = splitResult[1].Split(TREE_SEPARATOR);

            IUCResources incubatorResources;
            if (!_rcResourceMap.TryGetValue(rcResourceID, out incubatorResources))
            {
                return null;
            }

            if (incubatorResources == null)
            {
                return null;
            }


            IUCKeyValue rcResKeys = null;
            // Only the first path segment is fetched here. GetTargetEntryFromRCName descends into
            // nested segments from this value.
            IUCResourceResult rcRes = incubatorResources.GetResourceProperty(rcPropertyPath[0], out rcResKeys);
            // On any result other than OK, the failure is logged at Abort level with the name and
            // error text, and null is returned in place of whatever was written to the out value.
            if (rcRes.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Abort, "Failed to get CBM property at Get CBMKeyValue. CBM property name:" + rcName
                  + ", Error type:" + rcRes.ResourceResult.ToString()
                  + ", Error string:" + rcRes.ResultString);
                rcResKeys = null;
            }

            return rcResKeys;
        }


        public IUCKeyValue GetTargetEntryFromRCName(IUCKeyValue rcKeyValue, string rcName)
        {
            var splitResult = rcName.Split(ID_SEPARATOR);

            var rcPropertyPath = splitResult[1].Split(TREE_SEPARATOR);
            var len = rcPropertyPath.Length;

            IUCKeyValue entry = null;

            // A name with a single path segment targets the fetched value itself.
            if (len <= 1)
            {
                entry = rcKeyValue;
            }

            var collection = rcKeyValue as IUCKeyValueCollection;
            for (int i = 1; i < len; i++)
            {
                if (collection == null)
                {
                    _logger.LogMessage(EAuditLevel.Abort, "Failed to get target entry. abmName:" + rcName);
                    break;
                }

                if (i == len - 1)
                {
                    entry = collection.Entries.FirstOrDefault(x => x.ID == rcPropertyPath[i]);
                }
                else
                {
                    collection = collection.Entries.FirstOrDefault(x => x.ID == rcPropertyPath[i]) as IUCKeyValueCollection;
                }
            }

            return entry;
        }
    }
}
