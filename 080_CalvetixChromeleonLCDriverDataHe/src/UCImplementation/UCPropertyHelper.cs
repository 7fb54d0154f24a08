/*
 * Builds and parses property names of the form "<identifier>@<path>", where the identifier comes
 * from ToStringExt and path levels are separated by dots. It resolves such names against a map of
 * IUCResources keyed by the text before '@'. GetTargetDescription walks a resource's descriptions
 * down the path. For values, GetUCKeyValue fetches the top-level property named by the first path
 * segment, and GetTargetEntryFromUCName then walks that value's nested collections down to the
 * last segment.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Calvetix.UniversalControl;
using Calvetix.UniversalControl.ResourceInterfaces;
using Calvetix.UniversalControl.KeyValueIdentificationInterfaces;
using Calvetix.UniversalControl.DataInterfaces;
using Calvetix.UniversalControl.KeyValueInterfaces;
using Calvetix.ChromeleonLCDriver.Infrastructure;

namespace Calvetix.ChromeleonLCDriver.DataHelper.UCImplementation
{
    public class UCPropertyHelper
    {
        #region メンバ変数

        private readonly DriverLogger _logger;
        protected Dictionary<string, IUCResources> _ucResourceMap;

        #endregion

        public UCPropertyHelper(Dictionary<string, IUCResources> ucResourceMap)
        {
            _logger = new DriverLogger(this, "");
            // Keeps the caller's dictionary by reference, so entries the caller adds or removes
            // later are visible to lookups here.
            _ucResourceMap = ucResourceMap;
        }
        
        private static readonly char ID_SEPARATOR = '@';
        private static readonly char TREE_SEPARATOR = '.';

        /// <summary>
        /// For example, Config with "Flow" gives "config@Flow".
        /// </summary>
        public static string CreateName(UCResourceIdentifier identifier, string resourceID)
        {
            return identifier.ToStringExt() + ID_SEPARATOR + resourceID;
        }

        private static readonly string PROCESS_PREFIX = "process_";

        public static string ProcessPrefix
        {
            get { return PROCESS_PREFIX; }
        }

        /// <summary>
        /// For example, Config with "Flow" gives "process_config@Flow". GetIdentifier on that name
        /// returns "process_config", prefix included.
        /// </summary>
        public static string CreateNameForProcess(UCResourceIdentifier identifier, string resourceID)
        {
            return PROCESS_PREFIX + identifier.ToStringExt() + ID_SEPARATOR + resourceID;
        }

        /// <summary>
        /// Returns the text between the first and second '@', so "a@b@c" gives "b". Returns null
        /// when the name has no '@'.
        /// </summary>
        public static string GetResourceID(string cbmName)
        {
            if (!cbmName.Contains(ID_SEPARATOR))
            {
                return null;
            }

            return cbmName.Split(ID_SEPARATOR)[1];
        }

        /// <summary>
        /// Returns the text before the first '@', or null when the name has no '@'.
        /// </summary>
        public static string GetIdentifier(string ucName)
        {
            if (!ucName.Contains(ID_SEPARATOR))
            {
                return null;
            }

            return ucName.Split(ID_SEPARATOR)[0];
        }

        /// <summary>
        /// The name must contain '@', or reading targets[1] throws IndexOutOfRangeException.
        /// Returns null when the text before '@' is not a key in the map.
        /// </summary>
        public IUCKeyIdentification GetTargetDescription(string ucName)
        {
            var targets = ucName.Split(ID_SEPARATOR);
            var resourceID = targets[0];
            var ucPropertyPath = targets[1].Split(TREE_SEPARATOR);
            IUCResources resources;
            var ok = _ucResourceMap.TryGetValue(resourceID, out resources);
            if (!ok)
            {
                return null;
            }

            var resourceDescriptions = resources as IUCResourceDescriptions;
            var length = ucPropertyPath.Length;
            IUCKeyIdentification ret = null;
            // The first segment is looked up directly on the resource, and each later segment is
            // looked up among the previous level's entries. For "A.B.C": at i=0, B is found in A's
            // entries; at i=1, C is found in B's entries; at i=2, C is returned.
            var curDescription = resourceDescriptions.GetResourceDescription(ucPropertyPath[0]);
            for (var i = 0; i < length; i++)
            {
                if (i == (length - 1))
                {
                    //最後のつきとめ
                    ret = curDescription;
                }
                else
                {
                    var entries = curDescription as IUCKeyIdentificationCollection;

                    //コレクションでない不整合
                    if (entries == null)
                    {
                        // Leaving the loop here keeps ret null, so a non-collection partway down
                        // the path yields null rather than a partial match.
                        break;
                    }
                    // If several entries share an ID, the first one is used.
                    curDescription = entries.Entries.FirstOrDefault(x => x.ID == ucPropertyPath[i + 1]);
                    if (curDescription == null)
                    {
                        break;
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Uses only the first path segment; deeper levels are resolved afterwards by
        /// GetTargetEntryFromUCName. Returns null for an unknown key, a null map entry, or a result
        /// other than OK, and only the last of these cases is logged.
        /// </summary>
        public IUCKeyValue GetUCKeyValue(string ucName)
        {
            var targets = ucName.Split(ID_SEPARATOR);
            var resourceID = targets[0];
            var ucPropertyPath = targets[1].Split(TREE_SEPARATOR);
            IUCResources resources;
            var ok = _ucResourceMap.TryGetValue(resourceID, out resources);
            if (!ok)
            {
                return null;
            }

            if (resources == null)
            {
                return null;
            }
            IUCKeyValue ret;
            var result = resources.GetResourceProperty(ucPropertyPath[0], out ret);
            if (result.ResourceResult != EResourceResult.OK)
            {
                _logger.LogMessage(EAuditLevel.Error, "Failed to get CBM property at Get CBMKeyValue. CBM property name:" + ucName + ", Error type:" + result.ResourceResult.ToString() + ", Error string:" + result.ResultString);
                ret = null;
            }
            return ret;
        }

        /// <summary>
        /// ucKeyValue must be the value for the first path segment, such as the one GetUCKeyValue
        /// returns, because the walk starts at index 1. A single-segment name returns ucKeyValue
        /// unchanged.
        /// </summary>
        public IUCKeyValue GetTargetEntryFromUCName(IUCKeyValue ucKeyValue,string ucName)
        {
            var targets = ucName.Split(ID_SEPARATOR);
            var resourceID = targets[0];
            var ucPropertyPath = targets[1].Split(TREE_SEPARATOR);

            var length = ucPropertyPath.Length;
            IUCKeyValue ret=null ;
            if( length == 1 )
            {
                ret = ucKeyValue;
            }

            var entry = ucKeyValue as IUCKeyValueCollection;

            for (int i = 1; i < length; i++)
            {
                if( entry == null )
                {
                    _logger.LogMessage( EAuditLevel.Error, string.Format("Failed to get target entry. abmName:{0}",ucName) );
                    break;
                }
                if( i == length - 1 )
                {
                    // When no entry has the final ID, null is returned without anything being
                    // logged.
                    ret = entry.Entries.FirstOrDefault(x => x.ID == ucPropertyPath[i]);
                }
                else
                {
               
                    entry = entry.Entries.FirstOrDefault(x => x.ID == ucPropertyPath[i]) as IUCKeyValueCollection;
                }
            }

            return ret;
        }
    }
}
