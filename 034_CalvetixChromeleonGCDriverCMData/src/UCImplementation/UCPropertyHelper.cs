using System;
using System.Collections.Generic;
using System.Linq;

using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.ChromeleonGCDriver.AssemblyInfrastructure;

namespace Calvetix.ChromeleonGCDriver.CMDataHelper.UCImplementation
{
    /// <summary>
    /// Class for operating and managing the entries of the resource dictionary of Chromeleon UCs
    /// </summary>
    public class UCPropertyHelper
    {
        /// <summary> user properties id separator</summary>
        private static readonly char ID_SEPARATOR = '@';

        /// <summary> user properties tree separator </summary>
        private static readonly char TREE_SEPARATOR = '.';

        /// <summary>
        /// user property prefix for process timebase
        /// </summary>
        private static readonly string PROCESS_PREFIX = "process_";

        /// <summary>
        /// logger
        /// </summary>
        private readonly DriverLogger _logger;

        /// <summary> Representing the collection of user control resources </summary>
        protected Dictionary<string, IUCResources> _ucResourceMap;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="ucResourceMap">Representing the collection of user control resources</param>
        /// <returns>void</returns>
        public UCPropertyHelper(Dictionary<string, IUCResources> ucResourceMap)
        {
            _logger = DriverLogger.CreateErrorLogger();
            _ucResourceMap = ucResourceMap;
        }


        /// <summary>
        /// Creating user control property name
        /// </summary>
        /// <param name="identifier">UC ID</param>
        /// <param name="resourceID">resource id</param>
        /// <returns>user property name</returns>
        public static string CreateName(UCResourceIdentifier identifier, string resourceID)
        {
            // The result has the form "identifier@resourceID". GetIdentifier and GetResourceID
            // split on the same '@', so resourceID must not contain '@'.
            return identifier.ToStringExt() + ID_SEPARATOR + resourceID;

        }

        /// <summary>
        /// user property prefix for process timebase.
        /// </summary>
        public static string ProcessPrefix 
        {
            get { return UCPropertyHelper.PROCESS_PREFIX; }
        }

        /// <summary>
        /// Creating user control property name for process timebase
        /// </summary>
        /// <param name="identifier">UC ID</param>
        /// <param name="resourceID">resource id</param>
        /// <returns>user property name</returns>
        public static string CreateNameForProcess(UCResourceIdentifier identifier, string resourceID)
        {
            // Adds the "process_" prefix before the identifier. GetIdentifier on the result
            // returns the prefix as part of the identifier, e.g. "process_X".
            return  PROCESS_PREFIX + identifier.ToStringExt() + ID_SEPARATOR + resourceID;
        }

        /// <summary>
        /// Getting resource id from CBM property name
        /// </summary>
        /// <param name="cbmName">cbm property name</param>
        /// <returns>resource name</returns>
        /// <remarks>
        /// if cbmName string separete string with '@' is not one string, cbmName include not resource id
        /// and getting string is not that resource id
        /// </remarks>
        public static string GetResourceID(string cbmName)
        {
            // A null cbmName throws here.
            if (cbmName.Contains(UCPropertyHelper.ID_SEPARATOR) == false)
            { return null; }

            // Only the text between the first and second '@' is returned. For "A@B@C" this gives
            // "B".
            return cbmName.Split(UCPropertyHelper.ID_SEPARATOR)[1];
        }

        /// <summary>
        /// Getting the UC identifier from universal control property name.
        /// </summary>
        /// <param name="ucName">universal control property name.</param>
        /// <returns>identifier</returns>
        ///<remarks>
        /// ucName is string include '@' for connecting identifier and UC property path
        /// </remarks>
        public static string GetIdentifier(string ucName)
        {
            if (ucName.Contains(UCPropertyHelper.ID_SEPARATOR) == false)
            {return null;}
            return ucName.Split(UCPropertyHelper.ID_SEPARATOR)[0];
        }

        /// <summary>
        /// get universal control property description from universal control property name
        /// </summary>
        /// <param name="ucName">universal control property name</param>
        /// <returns>the universal control property</returns>
        /// <remarks>
        /// ucName is string include '@' for connecting identifier and UC property path
        /// </remarks>
        public IUCKeyIdentification GetTargetDescription(string ucName)
        {
            // The name must contain '@'. Without it, data[1] throws IndexOutOfRangeException,
            // because unlike the static helpers this method has no guard.
            string[] data = ucName.Split(UCPropertyHelper.ID_SEPARATOR);
            string identifier = data[0];
            string[] ucPropertyPath = data[1].Split(UCPropertyHelper.TREE_SEPARATOR);
            if ( _ucResourceMap.TryGetValue(identifier, out IUCResources ucResource) == false)
            { return null; }
            // If the resource does not implement IUCResourceDescriptions, description is null and
            // the next call throws.
            IUCResourceDescriptions description = ucResource as IUCResourceDescriptions;


            int pathLength = ucPropertyPath.Length;

            IUCKeyIdentification target = null;
            IUCKeyIdentification entry = description.GetResourceDescription(ucPropertyPath[0]);
            // Walks the path one segment at a time. Only the entry reached at the last segment is
            // returned. A leaf found too early, or a missing child, ends the loop and gives null.
            for (int pathIndex = 0; pathIndex < pathLength; pathIndex++)
            {
                if (pathIndex == pathLength - 1)
                {
                    target = entry;
                    continue;
                }

                if (entry is IUCKeyIdentificationCollection == false)
                {
                    break;
                }
                entry = ((IUCKeyIdentificationCollection)entry).Entries
                            .FirstOrDefault(x => x.ID == ucPropertyPath[pathIndex + 1]);
                if (entry == null)
                {
                    break;
                }
            }

            return target;
        }


        /// <summary>
        /// Getting universal control key value from universal control property name
        /// </summary>
        /// <param name="ucName">Universal control property name</param>
        /// <returns>universal control key value</returns>
        /// <remarks>
        /// ucName is string include '@' for connecting identifier and UC property path
        /// </remarks>
        public IUCKeyValue GetUCKeyValue(string ucName)
        {
            // Needs '@' in the name just as GetTargetDescription does.
            string[] data = ucName.Split(UCPropertyHelper.ID_SEPARATOR);
            string identifier = data[0];
            string[] ucPropertyPath = data[1].Split(UCPropertyHelper.TREE_SEPARATOR);


            if (_ucResourceMap.TryGetValue(identifier, out IUCResources ucResources) == false) { return null; }
            if (ucResources == null) {return null; }

            IUCKeyValue ucKeyValue;

            // Only the first path segment is looked up, so the whole top-level value is returned.
            // Use GetTargetEntryFromUCName to go deeper.
            IUCResourceResult res = ucResources.GetResourceProperty(ucPropertyPath[0], out ucKeyValue);

            if (res.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error,
                    "Failed to get CBM property at Get CBMKeyValue. CBM property name:" + ucName +
                    ", Error type:" + res.ResourceResult.ToString() + ", Error string:" + res.ResultString);
                // On a failed lookup the error is logged and null is returned. The out value is
                // never used.
                ucKeyValue = null;
            }

            return ucKeyValue;
        }


        /// <summary>
        /// Getting IUCKeyValue type target value from ucName
        /// </summary>
        /// <param name="ucKeyValue">base property</param>
        /// <param name="ucName">property name from resource id</param>
        /// <returns>IUCKeyValue type target value</returns>
        public IUCKeyValue GetTargetEntryFromUCName(IUCKeyValue ucKeyValue, string ucName)
        {
            // The identifier part is not used. Only the path after '@' is walked below the given
            // ucKeyValue.
            string[] data = ucName.Split(UCPropertyHelper.ID_SEPARATOR);
            string identifier = data[0];
            string[] ucPropertyPath = data[1].Split(UCPropertyHelper.TREE_SEPARATOR);

            int pathLength = ucPropertyPath.Length;

            IUCKeyValue target = null;
            // With a one-segment path the base value itself is the target.
            if (pathLength == 1)
            { target = ucKeyValue; }

            IUCKeyValueCollection collection = ucKeyValue as IUCKeyValueCollection;
            for (int pathIndex = 1; pathIndex < pathLength; pathIndex++)
            {
                if (collection == null)
                {
                    _logger.LogMessage(EAuditLevel.Error, "Failed to get target entry. abmName:" + ucName);
                    return null;
                }
                if (pathIndex == pathLength - 1)
                {
                    target = collection.Entries.FirstOrDefault(x => x.ID == ucPropertyPath[pathIndex]);
                    continue;
                }

                // A missing or non-collection middle segment sets collection to null. The next
                // pass then logs an error and returns null.
                collection = collection.Entries.FirstOrDefault(x => x.ID == ucPropertyPath[pathIndex]) as IUCKeyValueCollection;
            }

            return target;
        }


    }
}
